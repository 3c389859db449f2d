/*
 * Speaks the automatic server selection control as a button that can be hidden through showButton.
 * The flag gates IsElementActive up front and is also returned by IsInteractable. Clearing it
 * therefore removes the button from navigation regardless of the manager's disabled-interactable
 * setting. It starts true, and EnableButton and DisableButton are its only writers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/SelectServerAutomaticallyButtonAccessibility")]
public class SelectServerAutomaticallyButtonAccessibility : UAP_BaseElement_3D
{
    bool showButton = true;

    private SelectServerAutomaticallyButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    void EnableButton()
    {
        showButton = true;
    }

    void DisableButton()
    {
        showButton = false;
    }

    public override bool IsElementActive()
    {
        // Returning here first keeps a hidden button out even when disabled interactables are
        // spoken.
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
        return LocalizationText.GetText("Acc Select Server Automatically");
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/18f);
    }

    public override float GetPixelWidth()
    {
        // A narrow box: an eighth of the screen width by an eighteenth of its height, 135 by about
        // 107 at 1080 by 1920.
        return (Screen.width/8f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(-84, 10);
    }

    public override bool IsInteractable()
    {
        return showButton;
    }
}
