/*
 * Share button that appears once a test result is saved. It subscribes to the persistence
 * manager's OnSaved, waiting for ResultPersistenceCreated if no manager exists yet. A save hands
 * the result to the ShareButton and sets a flag that Update turns into showing this button and
 * posting Hide_Menu_Items. Connecting or Cancel_Test hide it at once and post Show_Menu_items.
 */
using Jalvevan.Store;
using Prime31.MessageKit;
using Jalvevan;
using Jalvevan.Store.DataModel;

public class GaugeShareButton : ButtonBase
{
    public ShareButton shareButton;
    private bool showButton = false;

    void OnEnable()
    {
        MessageKit.addObserver(Events.Connecting, disable);
        MessageKit.addObserver(Events.Cancel_Test, disable);
        
        if(shareButton == null)
        {
            shareButton = GetComponent<ShareButton>();
        }
        
        if(GlobalTestConfiguration.Instance.GetResultPersistenceManager() == null)
        {
            GlobalTestConfiguration.Instance.ResultPersistenceCreated += onPersistenceCreated;
        } else
        {
            subscribeToSaved();
        }
    }
    
    /// <summary>
    /// This public disable hides the base one for the observers above, while the float overload it
    /// calls still reaches the base method.
    /// </summary>
    public void disable()
    {
        disable(0.0001f);
        MessageKit.post(Events.Show_Menu_items);
    }

    private void onPersistenceCreated(ResultPersistenceManager mngr)
    {
        subscribeToSaved();
    }

    private void subscribeToSaved()
    {
        GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved += onSaved;
    }

    private void unSubscribeToSaved()
    {
        if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null)
            GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved -= onSaved;
    }
    
    private void onSaved(JalvevanResult res)
    {
        // Without a ShareButton the result is dropped and the button stays hidden.
        if (shareButton != null)
        {
            shareButton.SetResult(res);
            showButton = true;
        }
    }

    void Awake()
    {
        disable(0.0001f);
    }

    void Update()
    {
        if (showButton)
        {
            showButton = false;
            enable();
            MessageKit.post(Events.Hide_Menu_Items);
        }
    }

    void OnDisable()
    {
        // Both subscriptions are undone, whichever path OnEnable took.
        GlobalTestConfiguration.Instance.ResultPersistenceCreated -= onPersistenceCreated;
        unSubscribeToSaved();
        MessageKit.removeObserver(Events.Connecting, disable);
        MessageKit.removeObserver(Events.Cancel_Test, disable);
    }
}
