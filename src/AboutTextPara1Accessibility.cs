/*
 * Reads the first about paragraph as a non-interactive label element. It passes the localized
 * paragraph to the accessibility plugin, with a focus box scaled to the screen and shifted down
 * onto the paragraph.
 */
using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/AboutTextPara1Accessibility")]
public class AboutTextPara1Accessibility : UAP_BaseElement_3D
{

    AboutTextPara1Accessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
    }

    public override bool IsElementActive()
    {
        if (!base.IsElementActive())
            return false;

        if (m_ReferenceElement != null)
        {            
            if (!m_ReferenceElement.gameObject.activeInHierarchy)
                return false;
        }

        // When the manager skips disabled interactables, this label must also pass IsInteractable,
        // which it inherits unchanged.
        if (!UAP_AccessibilityManager.GetSpeakDisabledInteractables())
        {
            if (!IsInteractable())
                return false;
        }

        return true;
    }

    public override float GetPixelHeight()
    {
        // On a 1920x1080 screen the box is 240 pixels high and 1536 wide.
        return Screen.height / 4.5f;
    }
    public override float GetPixelWidth()
    {
        return Screen.width / 1.25f;
    }
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }
    public override Vector2 GetHighlightPositionDelta()
    {
        //0x -50y is about where the text is vertically 
        return new Vector2(0, -50);
    }

    override protected string GetMainText()
    {
        return LocalizationText.GetText("Jalvevan by Ralretix is the definitive way to measure your internet performance. With billions of tests to date, Jalvevan is the dominant global leader in internet performance testing and metrics.");
    }
}
