/*
 * Describes a provider label's highlight box and offset; its text, activity and interactable state
 * come unchanged from the base element.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ProviderAccessibility")]
public class ProviderAccessibility : UAP_BaseElement_3D
{
    private ProviderAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/18f);
    }

    public override float GetPixelWidth()
    {
        // Width is taken from the screen height, not the width: 640 by about 107 at a height of
        // 1920.
        return (Screen.height/3f);
    }

    // Var functions
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(34, 12);
    }
}
