/*
 * Shows the live figure, unit label and stage icon for a running test. Runner handlers, attached
 * when Test_Started delivers the runner, store the stage type, the latest reading and whether a
 * non-latency stage has ended. Update reads these each frame: it runs the fades when the stage
 * type changes, announces the stage for accessibility and writes the figure, counting it down
 * after a stage ends.
 */
using Prime31.MessageKit;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;
using TMPro;
using UnityEngine;
using Jalvevan.Util;
using Prime31.ZestKit;

public class SpeedUpdater : MonoBehaviour {
    
    public TextMeshPro Numbers;
    public float FadeDuration = 0.1f;
    public TextMeshPro Label;
    public SpriteRenderer[] Icons;

    /// <summary>
    /// These fields are written by the runner handlers and read in Update.
    /// </summary>
    private volatile float lastValue = 0f;
    private volatile StageType stageType = StageType.StageTypeUnknown;
    /// <summary>
    /// Stage whose fades have already run; Update compares it with stageType, so each change
    /// animates once.
    /// </summary>
    private volatile StageType stageTypeAnimated = StageType.StageTypeUnknown;

    private bool finishedStage = false;

    void OnEnable () {
		MessageKit<TestRunner>.addObserver(Events.Test_Started, addHandlers);
	}

	private void addHandlers(TestRunner runner)
	{
        runner.addStartHandler(startedHandler);

        runner.addProgressHandler(progressHandler);

        runner.addEndHandler(endedHandler);
    }

    // Use this for initialization
    void Start () {
        // Everything starts transparent until the first stage fades it in.
        Numbers.alpha = 0;
        Label.alpha = 0;
        foreach (SpriteRenderer icon in Icons)
        {
            UnityEngine.Color color = icon.color;
            color.a = 0;
            icon.color = color;
        }
        Label.alpha = 0;
    }
    

    private void startedHandler(TestEvent evt, Suite suite)
    {
        finishedStage = false;
        lastValue = 0f;
        stageType = suite.getCurrentStageType();
    }

    private void progressHandler(TestEvent evt, Suite suite, Reading reading)
    {
        if (evt == TestEvent.Latency)
        {
            // Latency readings are in milliseconds and other stages in Mbps, matching the label
            // text set in Update.
            lastValue = reading.AsLatencyMS();
        }
        else
        {
            lastValue = reading.AsSpeedMbps();
        }
    }
    
    private void endedHandler(TestEvent evt, Suite suite, Reading reading, settingsConfig config)
    {
        if (evt != TestEvent.Latency)
        {
            // Any stage end except latency starts the countdown.
            finishedStage = true;
        }
    }
    
    // Update is called once per frame
    void Update () {

        if (stageType != stageTypeAnimated)
        {
            // The figure starts from 0 for each new stage.
            lastValue = 0f;
            switch (stageType)
            {
                case StageType.StageTypeLatency:
                    Label.text = "ms";
                    // Latency fades in the figure, the label with "ms" and Icons[0].
                    Numbers.FadeIn(FadeDuration).start();
                    Label.FadeIn(FadeDuration).start();

                    Icons[0].FadeIn(FadeDuration).start();

                    AccessibilityPingStart();
                    break;
                case StageType.StageTypeDownload:
                    TweenChain labelChain = new TweenChain();
                    // The label text is swapped to Mbps while fully faded, between the two
                    // half-length fades.
                    labelChain.appendTween(Label.FadeOut(FadeDuration / 2f).setCompletionHandler(tw =>
                    {
                        Label.text = "Mbps";
                    }));
                    labelChain.appendTween(Label.FadeIn(FadeDuration / 2f));
                    labelChain.start();

                    Icons[0].FadeOut(FadeDuration).start();
                    Icons[1].FadeIn(FadeDuration).start();

                    startNumbersAnimation();

                    AccessibilityDownloadStart();
                    break;
                case StageType.StageTypeUpload:
                    // Upload keeps the Mbps label and fades Icons[1] out and Icons[2] in, so Icons
                    // needs at least three entries.
                    Icons[1].FadeOut(FadeDuration).start();
                    Icons[2].FadeIn(FadeDuration).start();

                    startNumbersAnimation();

                    AccessibilityUploadStart();
                    break;
            }
            stageTypeAnimated = stageType;
        }

        // After a stage ends, one task counts the figure down every 0.2 s until it is at or below
        // 0.1, then it reads 0.
        if (finishedStage)
        {
            // The flag is cleared before the task starts, so on later frames the else branch below
            // keeps writing lastValue alongside the task. Once the task sets it to 0, the next
            // frame shows 0.00.
            finishedStage = false;
            ActionTask.every(0.2f, null, act =>
            {
                lastValue = Gauge.DecreaseFloat(lastValue);

                Numbers.text = lastValue.ToString("0.00");

                if (lastValue <= 0.1f)
                {
                    lastValue = 0f;
                    act.stop(true, false);
                    finishedStage = false;
                }
            });
        }
        else
        {
            // Two decimals: a reading of 7.5 shows as 7.50.
            Numbers.text = lastValue.ToString("0.00");
        }
    }

    /// <summary>
    /// Fades the figure out and back in over FadeDuration in total, marking the stage change.
    /// </summary>
    private void startNumbersAnimation()
    {
        TweenChain chain = new TweenChain();
        chain.appendTween(Numbers.FadeOut(FadeDuration / 2f));
        chain.appendTween(Numbers.FadeIn(FadeDuration / 2f));
        chain.start();
    }

    void OnDisable()
    {
        MessageKit<TestRunner>.removeObserver(Events.Test_Started, addHandlers);
    }

    private void AccessibilityPingStart()
    {
        UAP_AccessibilityManager.Say(LocalizationText.GetText("Acc Testing Ping"), false, true, UAP_AudioQueue.EInterrupt.All);
    }

    private void AccessibilityDownloadStart()
    {
        UAP_AccessibilityManager.Say(LocalizationText.GetText("Acc Testing Download"), false, true, UAP_AudioQueue.EInterrupt.All);
    }
    private void AccessibilityUploadStart()
    {
        UAP_AccessibilityManager.Say(LocalizationText.GetText("Acc Testing Upload"), false, true, UAP_AudioQueue.EInterrupt.All);
    }
}
