/*
 * Shows this button only while the Gauge screen is the navigation target, posting
 * Show_Account_Button or Hide_Account_Button on each transition. It also hides the button when
 * Connecting is posted and shows it again on Test_Finished. A click or the accessibility hook
 * posts Account_Page_Transition and then navigates to the Account screen.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Prime31.ZestKit;
using UnityEngine.EventSystems;

public class AccountButton : ButtonBase, IPointerClickHandler{
	// Use this for initialization
	void OnEnable () {
        MessageKit.addObserver(Events.Connecting, disable);
        MessageKit.addObserver(Events.Test_Finished, enable);
        NavigationManager.AddTransitionCallback(onTransition);
    }

    private void onTransition(string prev, string next, object context)
    {
        if (next == "Gauge")
        {
            enable();
            MessageKit.post(Events.Show_Account_Button);
        }
        else
        {
            // Any other target, including Account itself, hides the button.
            disable();
            MessageKit.post(Events.Hide_Account_Button);
        }

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        TransitionToAccountPage();
    }

    void OnDisable()
    {
        MessageKit.removeObserver(Events.Connecting, disable);
        MessageKit.removeObserver(Events.Test_Finished, enable);
        NavigationManager.RemoveTransitionCallback(onTransition);
    }

    public void AccessibilityHook()
    {
        TransitionToAccountPage();
    }

    /**
     * Requirement #1018, #1019
     */
    private void TransitionToAccountPage()
    {
        MessageKit.post(Events.Account_Page_Transition);
        NavigationManager.TransitionTo("Account");
    }
}
