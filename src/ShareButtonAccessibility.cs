/*
 * Speaks the share control on the results screen as a button that appears only while the share
 * view is shown. The share message sets showButton and selects this element, and the result list
 * message clears it. showButton gates IsElementActive first and is also returned by
 * IsInteractable. The button therefore stays hidden until the share message arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/ShareButtonAccessibility")]
public class ShareButtonAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// Starts false, so the button is unreachable until a share message is received.
    /// </summary>
    bool showButton = false;

    private ShareButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    void OnEnable()
    {
        Prime31.MessageKit.MessageKit.addObserver((int)EndgameScreenManager.EMessageIDs.ShowShare, EnableButton);
        Prime31.MessageKit.MessageKit.addObserver((int)EndgameScreenManager.EMessageIDs.ShowResultList, DisableButton);
    }

    void OnDisable()
    {
        Prime31.MessageKit.MessageKit.removeObserver((int)EndgameScreenManager.EMessageIDs.ShowShare, EnableButton);
        Prime31.MessageKit.MessageKit.removeObserver((int)EndgameScreenManager.EMessageIDs.ShowResultList, DisableButton);
    }

    void EnableButton()
    {
        showButton = true;
        // showButton is set first, so any activity check made during SelectItem already sees the
        // button as shown.
        SelectItem(false);
    }

    void DisableButton()
    {
        showButton = false;
    }

    public override bool IsElementActive()
    {
        if(!showButton)
        {
            return false;
        }

        if (!base.IsElementActive())
        {
            return false;
        }

        // Check if our reference element is active
        if (m_ReferenceElement != null)
        {
            if (!m_ReferenceElement.gameObject.activeInHierarchy)
            {
                return false;
            }
        }

        // Check for disabled interactables
        if(!UAP_AccessibilityManager.GetSpeakDisabledInteractables())
        {
            if(!IsInteractable())
            {
                return false;
            }
        }

        return true;
    }

    protected override string GetMainText()
    {
        return LocalizationText.GetText("Acc Share Result");
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        // Square, 120 on each side at a screen height of 1920.
        return (Screen.height/16f);
    }

    public override bool IsInteractable()
    {
        return showButton;
    }
}
