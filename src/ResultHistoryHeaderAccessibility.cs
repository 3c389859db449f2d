/*
 * Speaks the result history heading as a label, using the same localized caption as the result
 * history button. Unlike that button, it keeps the inherited IsInteractable. So when the manager
 * does not speak disabled interactables, the base class decides whether this heading is reachable.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultHistoryHeaderAccessibility")]
public class ResultHistoryHeaderAccessibility : UAP_BaseElement_3D
{
    private ResultHistoryHeaderAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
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
        return LocalizationText.GetText("RESULT HISTORY");
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        // Both sides scale with the screen height: 480 by 120 at a height of 1920.
        return (Screen.height/4f);
    }

    // Var functions
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(0, 10);
    }
}
