/*
 * Speaks the upload result panel as one label with the speed, its unit and the data used. It
 * follows the same pattern as the download panel but reads its own two labels. Values are read at
 * each call, so the text follows the labels' current content.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultDetailUploadAccessibility")]
public class ResultDetailUploadAccessibility : UAP_BaseElement_3D
{
    public TextMeshProUGUI UploadValue;
    public TextMeshProUGUI DataUsedValue;

    private ResultDetailUploadAccessibility()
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
        // Uses the megabits-per-second unit text. A comma and space separate the speed from the
        // data used.
        string uploadString = LocalizationText.GetText("Upload Speed") +
            " " + UploadValue.text + LocalizationText.GetText("Acc Megabits Per Second") + ", ";
        string dataUsedString = LocalizationText.GetText("Data Used:") + " " + DataUsedValue.text;


        return uploadString + dataUsedString;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/9f);
    }

    public override float GetPixelWidth()
    {
        // About 831 at 1080 wide. The height is a ninth of the screen height, about 213 at 1920.
        return (Screen.width/1.3f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(5, -30);
    }
}
