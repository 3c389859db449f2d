/*
 * Plays the connecting animation. On BeginConnectionTest it spins this object in stepped rotations
 * and repeats the spin until GlobalTestConfiguration reports a current server. Once a server
 * exists, it spins once more and posts EndConnectingCircle. It then cross-fades the top circle's
 * material out and the bottom one's in, and finally fades the bottom out. The end of the
 * cross-fade posts GaugeStartAnimations, which hands control to the gauge. Timings are given in
 * degrees of one full turn and converted to seconds through CircleCompleteTimeSeconds.
 */
using Prime31.MessageKit;
using UnityEngine;
using Jalvevan;
using Prime31.ZestKit;

public class ConnectingCircleAnim : MonoBehaviour
{

	public float CircleCompleteTimeSeconds = 1.3f;
	public float CircleInitialRotationDegrees = 70;
	public float CircleXFadeStartDegrees = 90;
	public float CircleXFadeOverDegree = 110;
	public float CircleBottomFadeOutDegree = 100;

	public GameObject CircleTop;
	public GameObject CircleBottom;

	private Material topMaterial;
	private Material bottomMaterial;

	/// <summary>
	/// Caps how many spins rotateAgain runs while waiting for a server; after the 60th the loop
	/// stops and EndConnectingCircle is not posted.
	/// </summary>
	private const int MAX_CONNECTING_TRIES = 60;

	void OnEnable()
	{
		MessageKit.addObserver(ApplicationEvent.BeginConnectionTest, animRotateCircles);
	}

	void Start()
	{
		// sharedMaterial is the material asset itself, so these alpha writes and the later tweens
		// affect every renderer using it.
		topMaterial = CircleTop.GetComponent<MeshRenderer>().sharedMaterial;
		bottomMaterial = CircleBottom.GetComponent<MeshRenderer>().sharedMaterial;

		bottomMaterial.SetFloat("_Alpha", 0);
		topMaterial.SetFloat("_Alpha", 1);
	}

	private void animRotateCircles()
	{
		rotateAgain(1);
	}

	private void rotateAgain(int tries)
	{
		TweenChain rotChainToStart = newRotation(-1 * CircleInitialRotationDegrees);
		// The server check runs only when a spin completes, so the server is polled about once per
		// spin, roughly 1.08 s with the defaults.
		rotChainToStart.setCompletionHandler((tw) =>
		{
			if (GlobalTestConfiguration.Instance.GetCurrentServer() == null)
			{
				if (tries < MAX_CONNECTING_TRIES) { //"oh well" guard
					rotateAgain(tries + 1);
				}
			}
			else
			{
				completeRotationAndXFade(tw);
			}
		});
		rotChainToStart.start();
	}

	private void completeRotationAndXFade(TweenChain tween)
	{
        // This final spin runs alongside the fade chain below rather than before it.
        newRotation(-1 * CircleInitialRotationDegrees).start();

		MessageKit.post(ApplicationEvent.EndConnectingCircle);

		TweenChain endChain = new TweenChain();
		endChain.appendTween(createXFade());
		endChain.appendTween(createCircleBottomFadeOut());
		endChain.start();
	}

	private TweenParty createXFade()
	{
		// With the defaults the cross-fade lasts 1.3 × 110 / 360 ≈ 0.40 s and starts after 1.3 ×
		// (70 + 90) / 360 ≈ 0.58 s.
		float overTime = CircleCompleteTimeSeconds * CircleXFadeOverDegree / 360f;
		var fadeout = new FloatTween(new MaterialAlphaTweenTarget(topMaterial), 1f, 0f, overTime)
			.setFrom(1f).setEaseType(EaseType.Linear);

		var fadeIn = new FloatTween(new MaterialAlphaTweenTarget(bottomMaterial), 0f, 1f, overTime)
			.setEaseType(EaseType.Linear);

		TweenParty party = new TweenParty(overTime);
		party.addTween(fadeout)
			.addTween(fadeIn)
			.setDelay(CircleCompleteTimeSeconds * (CircleInitialRotationDegrees + CircleXFadeStartDegrees) / 360f)
			.setEaseType(EaseType.Linear);

		// Posting here makes the gauge wait until the circles have finished swapping.
		party.setCompletionHandler((tw) =>
		{
			MessageKit.post(ApplicationEvent.GaugeStartAnimations);
		});

		return party;
	}

	private TweenChain newRotation(float angle)
	{
		TweenChain tween = new TweenChain();

		// Builds five steps (i = 1 to 5), each CircleCompleteTimeSeconds / 6 long; with angle −70
		// the Z targets are −70, −140, −210, −280 and −350, and a 360-degree limit means
		// RotateTowards returns each target unclamped.
		int iterations = 6;
		for (int i = 1; i < iterations; i++)
		{
			var q = Quaternion.RotateTowards(Quaternion.identity, Quaternion.Euler(0, 0, angle * i), 360.0f);
			tween.appendTween(this.transform.ZKlocalRotationTo(q, CircleCompleteTimeSeconds / iterations).setEaseType(EaseType.Linear));
		}

		return tween;
	}

	private ITween<float> createCircleBottomFadeOut()
	{
		// Appended after the cross-fade in endChain; the defaults give 1.3 × 100 / 360 ≈ 0.36 s.
		float overTime = CircleCompleteTimeSeconds * CircleBottomFadeOutDegree / 360f;
		return new FloatTween(new MaterialAlphaTweenTarget(bottomMaterial), 1f, 0f, overTime)
			.setFrom(1f).setEaseType(EaseType.Linear);
	}

	// Remove callback from subscribers
	void OnDisable()
	{
		MessageKit.removeObserver(ApplicationEvent.BeginConnectionTest, animRotateCircles);
	}

}
