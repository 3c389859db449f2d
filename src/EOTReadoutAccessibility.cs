/*
 * Speaks the end-of-test results as one label. It can take focus only between the show and hide
 * events for the end-of-test header. When highlighted it reads ping, download and upload values
 * from three TextMeshPro fields, or says the results are unavailable while a test is running. Four
 * MessageKit observers, registered in OnEnable and removed in OnDisable, keep the two flags
 * current.
 */
using UnityEngine;
using Prime31.MessageKit;
using TMPro;
using Jalvevan;

[AddComponentMenu("Accessibility/UI/Custom/EOTReadoutAccessibility")]
public class EOTReadoutAccessibility : UAP_BaseElement_3D
{
    private const int JALVEVAN_PHASE1_START = AnimEvent.ANIM_GO_START;
    private const int JALVEVAN_RESTART = AnimEvent.ANIM_GAUGE_END;
    private const int END_OF_TEST_ENTER = AccessibilityEvent.SHOW_EOT_HEADER;
    private const int END_OF_TEST_EXIT = AccessibilityEvent.HIDE_EOT_HEADER;

    /// <summary>
    /// Set by the header show event and cleared by the hide event; IsElementActive checks it first.
    /// </summary>
    bool showLabel = false;
    /// <summary>
    /// Chooses between reading the values and the unavailable message, so numbers from a previous
    /// run are not spoken during a new one.
    /// </summary>
    bool testIsRunning = false;

    /// <summary>
    /// These three fields must be assigned in the inspector; they are read only when a highlight
    /// happens with no test running.
    /// </summary>
    public TextMeshPro PingValue;
    public TextMeshPro DownloadValue;
    public TextMeshPro UploadValue;

    EOTReadoutAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
    }

    void OnEnable()
    {
        MessageKit.addObserver(END_OF_TEST_ENTER, EnableLabel);
        MessageKit.addObserver(END_OF_TEST_EXIT, DisableLabel);
        // The running flag is set when Go is tapped and cleared when the test finishes (code 5,
        // also posted on cancel and error). Meanwhile, the results are reported as unavailable.
        MessageKit.addObserver(JALVEVAN_PHASE1_START, SetTestIsRunning);
        MessageKit.addObserver(JALVEVAN_RESTART, SetTestIsNotRunning);
    }

    void OnDisable()
    {
        MessageKit.removeObserver(END_OF_TEST_ENTER, EnableLabel);
        MessageKit.removeObserver(END_OF_TEST_EXIT, DisableLabel);
        MessageKit.removeObserver(JALVEVAN_PHASE1_START, SetTestIsRunning);
        MessageKit.removeObserver(JALVEVAN_RESTART, SetTestIsNotRunning);
    }

    void EnableLabel()
    {
        showLabel = true;
    }

    void DisableLabel()
    {
        showLabel = false;
    }

    void SetTestIsRunning()
    {
        testIsRunning = true;
    }

    void SetTestIsNotRunning()
    {
        testIsRunning = false;
    }

    public override bool IsElementActive()
    {
        if (!showLabel)
            return false;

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
        return Screen.height / 7f;
    }
    public override float GetPixelWidth()
    {
        // On a 1920x1080 screen the box is about 1477 pixels wide and 154 high.
        return Screen.width / 1.3f;
    }
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }
    public override Vector2 GetHighlightPositionDelta()
    {
        //13x -30y is about where the two lines of text are horizontally and vertically
        return new Vector2(13, -30);
    }

    public void AccessibilityHighlighted(bool highlighted, UAP_BaseElement.EHighlightSource source)
    {
        // Losing the highlight does nothing; speech happens only when the highlight is gained.
        if (highlighted)
        {
            if (testIsRunning)
            {
                // Passing EInterrupt.All lets this announcement cut in on pending speech.
                UAP_AccessibilityManager.Say(LocalizationText.GetText("Acc Results Unavailable"), true, true, UAP_AudioQueue.EInterrupt.All);
            }
            else
            {
                string pingLabel = LocalizationText.GetText("Acc EOT Ping");
                string pingUnit = LocalizationText.GetText("Acc EOT Ping Unit");
                string downLabel = LocalizationText.GetText("Acc EOT Download");
                string downUnit = LocalizationText.GetText("Acc EOT Download Unit");
                string upLabel = LocalizationText.GetText("Acc EOT Upload");
                string upUnit = LocalizationText.GetText("Acc EOT Upload Unit");

                // Each part is a label, a value and a unit separated by spaces. The first two
                // parts end with a space so all three join into one sentence; for example, label
                // "Ping", value "12" and unit "ms" give "Ping 12 ms ".
                string pingString = pingLabel + " " + PingValue.text + " " + pingUnit + " ";
                string downString = downLabel + " " + DownloadValue.text + " " + downUnit + " ";
                string upString = upLabel + " " + UploadValue.text + " " + upUnit;
                string highlightString = pingString + downString + upString;

                UAP_AccessibilityManager.Say(highlightString, true, true, UAP_AudioQueue.EInterrupt.All);
            }
        }
    }
}
