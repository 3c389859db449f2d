using Jalvevan;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using Prime31.MessageKit;
using Prime31.ZestKit;
using TMPro;
using UnityEngine;

namespace Assets.Jalvevan.UI.Animation
{
	/// <summary>
	/// A final figure of one stage (SelectedEvent) in a header. Setting a value fades it in and drops
	/// it by MoveDelta; moveUp takes it back up. On the gauge the value comes from the end of that
	/// stage in a running test.
	/// </summary>
	public class TransitionDown : MonoBehaviour
	{
		public ProgressListener.TestEvent SelectedEvent;
		public float MoveDelta = 1f;
		public float Duration = 0.3f;

		private TextMeshPro text;
		private bool isDown = false;

		/// <summary>
		/// Written by the runner's end handler, applied in Update on the main thread.
		/// </summary>
		private volatile bool hasStageValue = false;
		private volatile float stageValue;

		void Awake()
		{
			text = GetComponent<TextMeshPro>();
			text.alpha = 0;
		}

		void OnEnable()
		{
			MessageKit<TestRunner>.addObserver(Events.Test_Started, addHandlers);
		}

		private void addHandlers(TestRunner runner)
		{
			runner.addEndHandler(endedHandler);
		}

		private void endedHandler(ProgressListener.TestEvent evt, Suite suite, Reading reading, settingsConfig config)
		{
			if (evt == SelectedEvent)
			{
				stageValue = evt == ProgressListener.TestEvent.Latency ? reading.AsLatencyMS() : reading.AsSpeedMbps();
				hasStageValue = true;
			}
		}

		void Update()
		{
			if (hasStageValue)
			{
				hasStageValue = false;
				SetValue(stageValue);
			}
		}

		/// <summary>
		/// Ping shows whole milliseconds, speeds two decimals, as in the result list.
		/// </summary>
		public void SetValue(float value)
		{
			text.text = value.ToString(SelectedEvent == ProgressListener.TestEvent.Latency ? "0" : "0.00");
			text.FadeIn(Duration).start();
			if (!isDown)
			{
				isDown = true;
				gameObject.MoveDown(MoveDelta, Duration).start();
			}
			MessageKit.post(AccessibilityEvent.SHOW_EOT_HEADER);
		}

		public void hide()
		{
			text.FadeOut(Duration).start();
			MessageKit.post(AccessibilityEvent.HIDE_EOT_HEADER);
		}

		public void moveUp()
		{
			if (isDown)
			{
				isDown = false;
				gameObject.MoveUp(MoveDelta, Duration).start();
			}
		}

		void OnDisable()
		{
			MessageKit<TestRunner>.removeObserver(Events.Test_Started, addHandlers);
		}
	}
}
