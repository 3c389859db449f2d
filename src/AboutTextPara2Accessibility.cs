/*
 * Reads the second about paragraph as a label element, with the localized paragraph as its spoken
 * text. Its focus box is scaled to the screen and moved down to the second paragraph.
 */
using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/AboutTextPara2Accessibility")]
public class AboutTextPara2Accessibility : UAP_BaseElement_3D
{

    AboutTextPara2Accessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
    }

    /// <summary>
    /// The gating matches the first paragraph: the base check, an active reference object if one is
    /// set, and the interactable check when disabled interactables are not spoken.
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

    public override float GetPixelHeight()
    {
        // The box is taller than the first paragraph's, 360 by 1536 pixels on a 1920x1080 screen.
        return Screen.height / 3f;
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
        //0x -112y is about where the para 2 text is vertically 
        return new Vector2(0, -112);
    }

    override protected string GetMainText()
    {
        return LocalizationText.GetText("Jalvevan's mission is to help build a better and faster internet. The proven technology behind Jalvevan is purpose-built for accurate and unbiased internet performance testing, which empowers people all over the world to gauge and troubleshoot the speed of their internet connections.");
    }

}
