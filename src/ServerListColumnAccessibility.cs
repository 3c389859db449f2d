/*
 * Speaks the server list header as a label inviting manual server selection. Every instance speaks
 * the same text with the same size and offset, whatever its columnIndex. IsInteractable is fixed
 * at true, so the disabled-interactable check never drops this label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ServerListColumnAccessibility")]
public class ServerListColumnAccessibility : UAP_BaseElement_3D
{
    public int columnIndex;

    private ServerListColumnAccessibility()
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
        return LocalizationText.GetText("Acc Select Server Manually");
    }

    public override float GetPixelHeight()
    {
        // A thin strip: a fortieth of the screen height, 48 at 1920, and a twelfth of the width,
        // 90 at 1080.
        return (Screen.height/40f);
    }

    public override float GetPixelWidth()
    {
        return (Screen.width/12f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        // A constant offset, applied because ShouldUseHighlightPositionDelta returns true.
        return new Vector2(205, -8);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
