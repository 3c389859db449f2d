/*
 * Drives the speed gauge through a test. GaugeStartAnimations sweeps the dial in, reveals the
 * needle and number labels, and shortly after initialises and starts the test runner. Runner
 * handlers, attached when PreparedTestRunner is posted, write the latest speed and stage-end flags
 * into volatile fields. Update reads these each frame and eases the needle toward the speed. When
 * a stage ends, Update lets the needle fall near zero before starting the next stage, or posts
 * EndGauge after the last one. EndGauge stops every tween recorded in tweens and hides the needle.
 */
using Prime31.MessageKit;
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Jalvevan.SharedSuite;
using Jalvevan.Util;
using Prime31.ZestKit;
using Jalvevan;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Server.Config.Generated;
using static Jalvevan.SharedSuite.ProgressListener;

public class GaugeAnim : MonoBehaviour
{
    public GameObject GaugeRoot;

	public BuildCircleMesh Gauge;
	/// <summary>
	/// Points at the arc the needle currently drives: the download one from Start, switched to the
	/// upload one after a non-final stage ends.
	/// </summary>
	private BuildCircleMesh GaugeHighlight;
	public BuildCircleMesh GaugeHighlightDownload;
	public BuildCircleMesh GaugeHighlightUpload;

	private TestRunner testRunner;

    public GameObject NumberParent;
	private TextMeshPro[] numberChildren;

	public GameObject GaugeNeedle;
    private SmoothedFloat gaugeSpeedSmoothedFloat;

	public float GaugeCompleteTimeSeconds = 2.0f;

	private Color32 whiteColor = new Color32(200, 200, 200, 255);
	private Color32 blueColor = new Color32(35, 47, 78, 255);

	/// <summary>
	/// Collects started tweens and the polling task so endGaugeAnimations can stop them together.
	/// </summary>
	private List<ITweenable> tweens = new List<ITweenable>();

	/// <summary>
	/// Written by the runner handlers and read in Update. currentValue is the target speed in Mbps.
	/// finishedStage asks Update to return the needle to zero, and transitionScreen marks the last
	/// stage. latencyFinishedStage releases the polling task in startGaugeAnimations.
	/// </summary>
	private volatile float currentValue;
	private volatile bool transitionScreen = false;
	private volatile bool finishedStage = false;
	private volatile bool latencyFinishedStage = false;

	void OnEnable()
	{
		MessageKit.addObserver(ApplicationEvent.GaugeStartAnimations, startGaugeAnimations);
		MessageKit.addObserver(ApplicationEvent.EndGauge, endGaugeAnimations);
		MessageKit<TestRunner>.addObserver(ApplicationEvent.PreparedTestRunner, addHandlers);
	}

	private void endGaugeAnimations()
	{
		foreach(ITweenable tween in tweens)
		{
			tween.stop(false, false);
		}
		GaugeNeedle.GetComponent<MeshRenderer>().sharedMaterial.SetFloat("_Alpha", 0f);
		tweens.Clear();
	}

	/// <summary>
	/// Handlers are attached to the runner carried by the PreparedTestRunner message.
	/// </summary>
	private void addHandlers(TestRunner runner) {
		runner.addProgressHandler(new TestEventProgressHandler(progressHandler));
		runner.addEndHandler(new TestEventEndHandler(endedHandler));
	}

	void Start()
	{
		this.currentValue = 0;
        hideText(NumberParent);
        GaugeHighlight = GaugeHighlightDownload;
        var gaugeMaterial = Gauge.GetComponent<MeshRenderer>().sharedMaterial;
        
        // Forces the dial's alpha to 1 and the needle's to 0 on the shared materials, overwriting
        // whatever an earlier run left.
        gaugeMaterial.color = new Color(gaugeMaterial.color.r, gaugeMaterial.color.g, gaugeMaterial.color.b, 1f);
		GaugeNeedle.GetComponent<MeshRenderer>().sharedMaterial.SetFloat("_Alpha", 0.0f);

		numberChildren = NumberParent.GetComponentsInChildren<TextMeshPro>();
		this.gaugeSpeedSmoothedFloat = new SmoothedFloat(0, 0.2f);
		this.gaugeSpeedSmoothedFloat.easeType = EaseType.Linear;
        testRunner = new TestRunner();
    }

    private void progressHandler(TestEvent evt, Suite suite, Reading reading)
    {
        // Latency readings are skipped so the needle shows only speed values.
        if (evt != TestEvent.Latency)
        {
            currentValue = reading.AsSpeedMbps();
        }
    }

	private void endedHandler(TestEvent evt, Suite suite, Reading reading, settingsConfig config) {
		int currentStage = suite.getCurrentStage();
		// With 4 configured stages this matches stage 3; ending it sets both flags, and Update
		// then posts EndGauge.
		if (currentStage == suite.getConfig().getStages().Count - 1) {
			transitionScreen = true;
			finishedStage = true;
		} else if (evt != TestEvent.Latency) {
			finishedStage = true;
		}

		if (evt == TestEvent.Latency) {
			latencyFinishedStage = true;
		}
	}

	void Update()
	{
		if (finishedStage)
		{
			// Holding the target at 0 eases the needle back down; the branch below waits until the
			// smoothed value is under 0.08 before moving on.
			this.currentValue = 0;
			
			if (gaugeSpeedSmoothedFloat.value < 0.08f)
			{
				finishedStage = false;
				gaugeSpeedSmoothedFloat.resetFromAndToValues(0, 0);

				if (transitionScreen)
				{
					transitionScreen = false;

					testRunner.CancelStage();
					MessageKit.post(ApplicationEvent.EndGauge);
				}
				else
				{
					// Switches the driven arc to the upload highlight, when one is assigned,
					// before starting the next stage.
					if (GaugeHighlightUpload != null)
					{
						GaugeHighlight = GaugeHighlightUpload;
						GaugeHighlight.gameObject.FadeIn(0.001f).start();
					}
					testRunner.StartNextStage();
				}
			}
		}

		// The value is read before setToValue, so the needle trails currentValue by a frame.
		float value = gaugeSpeedSmoothedFloat.value;
		try
		{
			updateNeedleWithValue(value);
		} catch (Exception e) {
			Debug.Log(e);
		}
		// Below 0.5 Mbps the label colours are left unchanged.
		if (value > 0.5)
		{
          highlightText(value);
		}

		gaugeSpeedSmoothedFloat.setToValue(currentValue);
	}

	private void updateNeedleWithValue(float val)
	{
		// A missing needle, highlight or needle parent makes the call a no-op.
		if (GaugeNeedle == null || GaugeHighlight == null || GaugeNeedle.transform == null || GaugeNeedle.transform.parent == null) {
			return;
		}
		float angle = Jalvevan.Util.Gauge.CalculateAngleFromMbps(val);
		GaugeNeedle.transform.parent.localEulerAngles = new Vector3(0.0f, 0.0f, angle);
		// The arc's end mirrors the needle angle: an angle of 90 gives an endAngle of 270.
		GaugeHighlight.endAngle = 360 - angle;
	}

    private void startGaugeAnimations()
    {
		GaugeHighlight.gameObject.FadeIn(0.001f).start();

		// The dial sweep waits timeSpacing, and the test starts 0.05 s later, at 0.32 s.
		float timeSpacing = 0.27f;

		// Sweeps the dial's angle from 40 to 320 over GaugeCompleteTimeSeconds (2 s by default);
		// the needle and labels appear only when the sweep completes.
		var circleAngleTween = new FloatTween(new CircleAngleTweenTarget(Gauge),
			40f, 320f, GaugeCompleteTimeSeconds);

		circleAngleTween.setDelay(timeSpacing);
		circleAngleTween.setEaseType(EaseType.Linear);
		tweens.Add(circleAngleTween);

		circleAngleTween.setCompletionHandler((tw) => {
			var needleMaterial = GaugeNeedle.GetComponent<MeshRenderer>().sharedMaterial;
			var needleAnim = new FloatTween(new MaterialAlphaTweenTarget(needleMaterial),
				0f, 1f, 0.7f);
			tweens.Add(needleAnim);
			needleAnim.start();

			TextMeshPro[] numbers = NumberParent.GetComponentsInChildren<TextMeshPro>();
			// Fade in speed numbers, starting from 0 and revealing up to final speed.
			float counter = 0;
			// Each label's fade and colour change are chained and both delayed by counter, which
			// grows by 0.04 per label. For example, the third label fades in from 0.08 s to 0.23
			// s, then turns blue from 0.31 s to 0.41 s.
			foreach (TextMeshPro number in numbers)
			{
				number.alpha = 0;
				number.faceColor = whiteColor;

				ITween<float> fadeInTween = new FloatTween(new PropertyTarget<float>(number, "alpha"),
					0f, 1f, 0.15f).setDelay(counter);

				ITween<Color32> changeToBlue = new Color32Tween(new PropertyTarget<Color32>(number, "faceColor"),
					whiteColor, blueColor, 0.1f).setDelay(counter);

				TweenChain fadeInOutThenGauge = new TweenChain();
				fadeInOutThenGauge.appendTween(fadeInTween).appendTween(changeToBlue);

				// Only the last label's chain starts the 0.1 s polling task. The task waits for
				// latencyFinishedStage, stops itself so the next stage starts once, and enables
				// the camera on the needle's parent. With no labels, the task is never created.
				if (number == numbers[numbers.Length - 1])
				{
					fadeInOutThenGauge.setCompletionHandler((sct) =>
					{
						tweens.Add(ActionTask.every(0.1f, null, (act) =>
						{

							if (latencyFinishedStage)
							{
								act.stop();
								testRunner.StartNextStage();
                                var gaugeCamera = GaugeNeedle.transform.parent.GetComponent<Camera>();
                                gaugeCamera.enabled = true;
							}
						}));
					});
				}

				tweens.Add(fadeInOutThenGauge);
				fadeInOutThenGauge.start();
				counter = counter + 0.04f;
			}

		}).start();

		// start the actual test
		ActionTask.afterDelay(timeSpacing + 0.05f, null, (tw) => {
			// Initialises the runner from the current global test configuration and starts a stage
			// while the dial is still sweeping in.
			GlobalTestConfiguration config = GlobalTestConfiguration.Instance;
			testRunner.Init(
				config.GetCurrentServer(),
				config.GetCurrentServers(),
				config.GetServerConfigOptions(),
				config.GetServerConfigClient(),
				config.GetPacketLossConfig(),
				config.Location
			);
			testRunner.StartNextStage();
		});

	}

	private void hideText(GameObject parent)
	{
        TextMeshPro[] numbers = parent.GetComponentsInChildren<TextMeshPro>();
		foreach (TextMeshPro number in numbers)
		{
            number.alpha = 0;
		}
	}

    private void highlightText(float speed)
    {
        foreach (TextMeshPro number in numberChildren)
        {
            // Each label's text must parse as a number. For example, with labels 10, 50 and 100
            // and a speed of 60, the first two turn white and 100 stays blue.
            if (Single.Parse(number.text) <= speed)
            {
                number.faceColor = whiteColor;
            }
            else
            {
                number.faceColor = blueColor;
            }
        }
    }

	// Remove callback from subscribers
	void OnDisable()
	{
		MessageKit.removeObserver(ApplicationEvent.GaugeStartAnimations, startGaugeAnimations);
		MessageKit.removeObserver(ApplicationEvent.EndGauge, endGaugeAnimations);
		MessageKit<TestRunner>.removeObserver(ApplicationEvent.PreparedTestRunner, addHandlers);
	}

	/// <summary>
	/// Cancels any running stage and removes every handler from the runner created in Start.
	/// </summary>
	void OnDestroy()
	{
		if (testRunner != null)
		{
			testRunner.CancelStage();
			testRunner.removeAllHandlers();
		}
	}
}
