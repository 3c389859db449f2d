/*
 * Speaks the download result panel as one label: the measured speed with its unit, then the data
 * used. Text is read from two UI labels at each call of GetMainText. The item is active only when
 * the base check, the reference element and the inherited interactable check allow it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultDetailDownloadAccessibility")]
public class ResultDetailDownloadAccessibility : UAP_BaseElement_3D
{
    public TextMeshProUGUI DownloadValue;
    public TextMeshProUGUI DataUsedValue;

    private ResultDetailDownloadAccessibility()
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
        // The order is caption, space, value, unit, then a comma and space before the data-used
        // part. The unit text follows the value with no space of its own.
        string downloadString = LocalizationText.GetText("Download Speed") +
            " " + DownloadValue.text + LocalizationText.GetText("Acc Megabits Per Second") + ", ";
        string dataUsedString = LocalizationText.GetText("Data Used:") + " " + DataUsedValue.text;

        return downloadString + dataUsedString;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/9f);
    }

    public override float GetPixelWidth()
    {
        // Roughly 77 percent of the screen width, about 831 at 1080.
        return (Screen.width/1.3f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(5, 130);
    }
}
