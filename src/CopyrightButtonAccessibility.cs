using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/CopyrightButtonAccessibility")]
public class CopyrightButtonAccessibility : UAP_BaseElement_3D
{
    bool showButton = false;

    CopyrightButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    /// <summary>
    /// Visibility depends only on the base check and on any reference object being active. The
    /// interactable step passes because IsInteractable returns true.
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
        return LocalizationText.GetText("Acc Copyright");
    }

    public override float GetPixelHeight()
    {
        return Screen.height / 16f;
    }
    public override float GetPixelWidth()
    {
        // On a 1080-pixel-high screen the box is about 583.8 pixels wide and 67.5 high.
        return Screen.height / 1.85f;
    }
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }
    public override Vector2 GetHighlightPositionDelta()
    {
        //0x 12y is about where the center of the text is vertically 
        return new Vector2(0, 12);
    }
    public override bool IsInteractable()
    {
        return true;
    }
}
