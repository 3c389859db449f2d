/*
 * Presents the share control on the result detail screen as a button that speaks a localized share
 * caption. IsInteractable is fixed at true, so the button stays in navigation whenever the base
 * check passes. Its reference element, if one is set, must also be active in the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/ResultDetailShareButtonAccessibility")]
public class ResultDetailShareButtonAccessibility : UAP_BaseElement_3D
{
    private ResultDetailShareButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    public override bool IsElementActive()
    {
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
        return LocalizationText.GetText("Share Result");
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        // Both sides use the screen height, giving a square box of 120 at a height of 1920.
        return (Screen.height/16f);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
