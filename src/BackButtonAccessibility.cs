/*
 * Drives one back button whose spoken label and visibility follow MessageKit events. Starting a
 * test turns it into a cancel control, entering a menu or server selection turns it into a back
 * control, and the matching end or exit events hide it again. Configure handlers set the text and
 * then call Enable, which shows the button and selects it once; Disable only clears the flags.
 * Interacting while in server selection posts the server-selection exit event, which this object
 * also observes, so the button then hides itself.
 */
using UnityEngine;
using Prime31.MessageKit;
using Jalvevan;

[AddComponentMenu("Accessibility/UI/Custom/BackButtonAccessibility")]
public class BackButtonAccessibility : UAP_BaseElement_3D
{
    private const int JALVEVAN_START = AccessibilityEvent.TEST_STARTED_ACC;
    private const int JALVEVAN_END = AccessibilityEvent.TEST_ENDED_ACC;
    private const int JALVEVAN_CHAMELEON_SHOW_MENU = AccessibilityEvent.ENTER_MENU;
    private const int JALVEVAN_CHAMELEON_HIDE_MENU = AccessibilityEvent.EXIT_MENU;
    private const int SERVER_SELECTION_ENTER = AccessibilityEvent.ENTER_SERVER_SELECTION;
    private const int SERVER_SELECTION_EXIT = AccessibilityEvent.EXIT_SERVER_SELECTION;

    /// <summary>
    /// showButton gates IsElementActive, and isEnabled guards Enable so repeated configure events
    /// only swap the text.
    /// </summary>
    bool showButton = false;
    /// <summary>
    /// This flag is set only on entering server selection and cleared only in OnInteract.
    /// </summary>
    bool isInServerSelection = false;
    bool isEnabled = false;

    /// <summary>
    /// The text stays empty until the first configure event, so the main text is blank before then.
    /// </summary>
    string accText = "";

    BackButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    void OnEnable()
    {
        MessageKit.addObserver(JALVEVAN_START, ConfigureForJalveVan);
        MessageKit.addObserver(JALVEVAN_END, Disable);
        MessageKit.addObserver(JALVEVAN_CHAMELEON_SHOW_MENU, ConfigureForMenu);
        MessageKit.addObserver(JALVEVAN_CHAMELEON_HIDE_MENU, Disable);
        MessageKit.addObserver(SERVER_SELECTION_ENTER, ConfigureForServerSelection);
        MessageKit.addObserver(SERVER_SELECTION_EXIT, Disable);
    }

    void ConfigureForJalveVan()
    {        
        accText = LocalizationText.GetText("Acc cancel Jalvevan"); 
        Enable();
    }

    void ConfigureForMenu()
    {        
        accText = LocalizationText.GetText("Back");
        Enable();
    }

    void ConfigureForServerSelection()
    {
        isInServerSelection = true;
        ConfigureForMenu();
    }

    void Enable()
    {
        // Because of this guard, a menu event that arrives while the button is already enabled
        // changes accText to the back label but does not select the button again.
        if (!isEnabled)
        {
            isEnabled = true;
            showButton = true;
            
            //need to add this call or focus won't leave when the back button 
            //is disabled if it's put in the AccessibleUIGroupRoot in the inspector
            SelectItem(true);
        }
    }

    void Disable()
    {
        isEnabled = false;
        showButton = false;
    }
    
    protected override void OnInteract()
    {
        base.OnInteract();

        // The flag is cleared before posting, so each interaction sends the exit event only once.
        if (isInServerSelection)
        {
            isInServerSelection = false;
            MessageKit.post(SERVER_SELECTION_EXIT);
        }
    }

    public override bool IsElementActive()
    {
        if (!showButton)
            return false;

        if (!base.IsElementActive())
            return false;

        if (m_ReferenceElement != null)
        {            
            if (!m_ReferenceElement.gameObject.activeInHierarchy)
                return false;
        }

        if (!UAP_AccessibilityManager.GetSpeakDisabledInteractables())
        {
            if (!IsInteractable())
                return false;
        }

        return true;
    }

    override protected string GetMainText()
    {
        return this.accText;
    }

    public override float GetPixelHeight()
    {
        return Screen.height / 16f;
    }
    public override float GetPixelWidth()
    {
        // Width also uses Screen.height, which makes the box square: 67.5 by 67.5 pixels on a
        // 1080-pixel-high screen.
        return Screen.height / 16f;
    }

    void OnDisable()
    {
        MessageKit.removeObserver(JALVEVAN_START, ConfigureForJalveVan);
        MessageKit.removeObserver(JALVEVAN_END, Disable);
        MessageKit.removeObserver(JALVEVAN_CHAMELEON_SHOW_MENU, ConfigureForMenu);
        MessageKit.removeObserver(SERVER_SELECTION_ENTER, ConfigureForServerSelection);
        MessageKit.removeObserver(JALVEVAN_CHAMELEON_HIDE_MENU, Disable);
        MessageKit.removeObserver(SERVER_SELECTION_EXIT, Disable);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
