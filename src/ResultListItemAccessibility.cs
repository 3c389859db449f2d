/*
 * Speaks one row of the result history list as a button and hands scroll requests to its list
 * view. The row's cell texts arrive in subItemTexts, which this class never fills. GetMainText
 * joins those texts with localized captions and units into one sentence. listView must be assigned
 * before ScrollIfNeeded is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/ResultListItemAccessibility")]
public class ResultListItemAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// Read by index: 0 follows the result-from caption, 1 is ping, 2 download and 3 upload. It
    /// must hold at least four entries, or GetMainText throws IndexOutOfRangeException.
    /// </summary>
    public string[] subItemTexts;
    public EndgameResultList.ListView listView;

    private ResultListItemAccessibility()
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
        string pingString = LocalizationText.GetText("Acc EOT Ping");
        string pingUnitString = LocalizationText.GetText("Acc EOT Ping Unit");
        string downloadString = LocalizationText.GetText("Acc EOT Download");
        string downloadUnitString = LocalizationText.GetText("Acc Megabits Per Second");
        string uploadString = LocalizationText.GetText("Acc EOT Upload");
        // Uses the same megabits unit key as download.
        string uploadUnitString = LocalizationText.GetText("Acc Megabits Per Second");

        // Example: with cells A, 12, 50 and 10, the sentence reads result-from A, ping 12 with its
        // unit, download 50 with its unit and a comma, then upload 10 with its unit.
        string resultFromString = LocalizationText.GetText("Acc Result from") + " " + subItemTexts[0] + ", ";
        string pingResultString = pingString + " " + subItemTexts[1] + " " + pingUnitString + " ";
        string downloadResultString=  downloadString + " " + subItemTexts[2] + " "
            + downloadUnitString + ", ";
        string uploadResultString = uploadString + " " + subItemTexts[3] + " "
            + uploadUnitString;

        return resultFromString + pingResultString + downloadResultString + uploadResultString;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/12.5f);
    }

    public override float GetPixelWidth()
    {
        return (Screen.width/1.25f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(246, -59);
    }

    public override void ScrollIfNeeded(bool up = false)
    {
        // The up flag passes straight to the list view.
        listView.AccIncrementVerticalScrollBarValue(up);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
