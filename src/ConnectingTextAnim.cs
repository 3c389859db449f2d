/*
 * Fades the connecting label in and slides it to a fixed local position when BeginConnectionTest
 * is posted. It fades the label out after EndConnectingCircle, using the same degree-based timing
 * as the circle animation.
 */
using Prime31.MessageKit;
using UnityEngine;
using TMPro;
using Jalvevan;
using Prime31.ZestKit;
using Assets.Jalvevan.Util;

public class ConnectingTextAnim : MonoBehaviour
{

	public float CircleCompleteTimeSeconds = 1.3f;
	public float CircleInitialRotationDegrees = 70;
	public float TextFadeOutStartDegrees = 130;
	public float TextFadeOutDegree = 80;

    private TextMeshPro connectingText;

	void OnEnable()
	{
		MessageKit.addObserver(ApplicationEvent.BeginConnectionTest, animAppearance);
		MessageKit.addObserver(ApplicationEvent.EndConnectingCircle, animDisappearance);
	}

	void Start()
	{
		connectingText = gameObject.GetComponent<TextMeshPro>();
		// Start hides the text, so it stays invisible until the appearance animation runs.
		connectingText.alpha = 0;
	}

	private void animAppearance()
	{
		connectingText.FadeIn(0.3f).start();
		this.transform.ZKlocalPositionTo(new Vector3(-4, 0, 60), 0.3f).start();
	}

	private void animDisappearance()
	{
		var overTime = CircleCompleteTimeSeconds * TextFadeOutDegree / (360f);
		// Defaults: a fade of 1.3 × 80 / 360 ≈ 0.29 s after a delay of 1.3 × (70 + 130) / 360 ≈
		// 0.72 s.
		connectingText.FadeOut(overTime).setDelay(CircleCompleteTimeSeconds * (CircleInitialRotationDegrees + TextFadeOutStartDegrees) / 360f).start();
	}

	// Remove callback from subscribers
	void OnDisable()
	{
		MessageKit.removeObserver(ApplicationEvent.BeginConnectionTest, animAppearance);
		MessageKit.removeObserver(ApplicationEvent.EndConnectingCircle, animDisappearance);
	}

}
