/*
 * Exposes an about button to the accessibility plugin as a 3D button element. Its spoken text is
 * the localized about label, and its focus box is sized from the screen height and shifted toward
 * the label text.
 */
using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/AboutJalvevanButtonAccessibility")]
public class AboutJalvevanButtonAccessibility : UAP_BaseElement_3D
{
    bool showButton = false;

    AboutJalvevanButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    /// <summary>
    /// The element can take focus only when the base check passes and any reference object is
    /// active in the hierarchy. The interactable step cannot fail here because IsInteractable
    /// returns true.
    /// </summary>
    public override bool IsElementActive()
    {        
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
        return LocalizationText.GetText("ABOUT JALVEVAN");
    }

    public override float GetPixelHeight()
    {
        // Both dimensions use Screen.height, so on a 1080-pixel-high screen the box is 67.5 by 600
        // pixels whatever the screen width.
        return Screen.height / 16f;
    }
    public override float GetPixelWidth()
    {
        return Screen.height / 1.8f;
    }
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }
    public override Vector2 GetHighlightPositionDelta()
    {
        //120x 12y is about where the center of the text is
        return new Vector2(120, 12);
    }
    public override bool IsInteractable()
    {
        return true;
    }
}
