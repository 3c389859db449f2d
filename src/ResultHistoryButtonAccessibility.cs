/*
 * Presents the result history control as a button that speaks the result history caption.
 * IsInteractable always returns true, so activity depends only on the base check and on the
 * reference element being active in the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/ResultHistoryButtonAccessibility")]
public class ResultHistoryButtonAccessibility : UAP_BaseElement_3D
{
    bool showButton = false;

    private ResultHistoryButtonAccessibility()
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
        return LocalizationText.GetText("RESULT HISTORY");
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        // Wide and short: at a screen height of 1920 the box is about 1067 by 120, since both
        // sides come from the height.
        return (Screen.height/1.8f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        // A constant offset, used because ShouldUseHighlightPositionDelta returns true.
        return new Vector2(120, 12);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
