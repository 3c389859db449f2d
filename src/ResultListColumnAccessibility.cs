/*
 * Turns a column header of the result list into a sort button whose spoken text names the column.
 * One component sits on each header, and its columnIndex selects both the caption and the
 * highlight offset. Indices 0 to 3 map to date, ping, download and upload. IsInteractable is fixed
 * at true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultListColumnAccessibility")]
public class ResultListColumnAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// Expected to be in the range 0 to 3; other values fall through to the defaults used below.
    /// </summary>
    public int columnIndex;

    private ResultListColumnAccessibility()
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
        // Stays empty for an index outside 0 to 3. That yields the sort caption followed by a
        // space and nothing else.
        string caption = "";

        switch(columnIndex)
        {
            case 0:
                caption = LocalizationText.GetText("Date");
                break;
            case 1:
                caption = LocalizationText.GetText("Acc EOT Ping");
                break;
            case 2:
                caption = LocalizationText.GetText("Download Speed");
                break;
            case 3:
                caption = LocalizationText.GetText("Upload Speed");
                break;
        }

        return LocalizationText.GetText("Sort By:") + " " + caption;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/12.5f);
    }

    public override float GetPixelWidth()
    {
        // Each header is a sixth of the screen width, 180 at 1080.
        return (Screen.width/6f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        // All headers share a vertical offset of -26 and differ only horizontally. Indices 2 and
        // 3, and any unknown index, get 55.
        switch(columnIndex)
        {
            case 0:
                return new Vector2(82, -26);
            case 1:
                return new Vector2(27, -26);
            case 2:
                return new Vector2(55, -26);
            case 3:
                return new Vector2(55, -26);
        }

        return new Vector2(55, -26);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
