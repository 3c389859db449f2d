/*
 * Reads the highest and average speed figures from two TextMeshPro labels and speaks them as one
 * label. GetMainText builds the sentence at each call, so it always reflects the labels' current
 * text. Activity follows the base check, the reference element and the inherited interactable
 * check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/HighestAvgSpeedAccessibility")]
public class HighestAvgSpeedAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// Both text fields must be assigned before GetMainText runs, or it throws.
    /// </summary>
    public TextMeshPro HighestValue;
    public TextMeshPro AverageValue;

    private HighestAvgSpeedAccessibility()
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
        // Each localized caption is joined to its value with no space. The highest value takes the
        // download unit text, and a trailing space separates it from the average part.
        string highestString = LocalizationText.GetText("HIGHEST SPEED") + HighestValue.text + LocalizationText.GetText("Acc EOT Download Unit") + " ";
        string averageString = LocalizationText.GetText("AVG SPEED") +  AverageValue.text + LocalizationText.GetText("Acc EOT Upload Unit");

        return highestString + averageString;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/7f);
    }

    public override float GetPixelWidth()
    {
        // Width follows the screen width: at 1080 pixels wide this is about 617.
        return (Screen.width/1.75f);
    }

    // Var functions
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(65, -5);
    }
}
