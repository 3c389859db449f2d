/*
 * The start circle. While idle, a clone of it repeatedly scales from (1,1,0) to RingScaleSize and
 * fades out as a pulse. A click or Test_Start_Accessibility_Hook starts the test once: this posts
 * Connecting, tears down the pulse and its clone, and fades this circle's material out over
 * GoToConnectingDurationSecs. Test_Prepared is posted when that fade ends.
 */
using Prime31.ZestKit;
using UnityEngine;
using Prime31.MessageKit;
using UnityEngine.EventSystems;
using System;
using Jalvevan.Analytics;

public class GoCircleAnim : MonoBehaviour , IPointerClickHandler{
    public bool EnableAnimateCircle = true;
    public float RingScaleSize = 0.505f;
    public float RingDurationSecs = 2f;
    public float GoToConnectingDurationSecs = 0.3f;
    private bool isClickActive = false;
    /// <summary>
    /// Setting this also enables or disables the HandCursor once Start has found it.
    /// </summary>
    public bool IsClickActive {
		get {
            return isClickActive;
        }
        set {
            isClickActive = value;
            if (handCursor != null)
            {
                handCursor.enabled = value;
            }
        }
    }
    private HandCursor handCursor;
    private UnityEngine.GameObject clone;
    private TweenParty circleAnim;

	public GoCircleAnim() {
        this.IsClickActive = true;
    }

	void OnEnable() {
        if (clone != null)
        {
            try
            {
                clone.FadeIn(0.4f).start();
            }catch (Exception e) {
                AnalyticsFactory.Tracker.logMessage(String.Format("{0} : {1}",e.Message, e.StackTrace));
                UnityEngine.Debug.LogError(e.StackTrace);
            }
        }
        MessageKit.addObserver(Events.Test_Start_Accessibility_Hook, StartTestForAccessibility);
    }
    void OnDisable()
    {
        // The clone fades out only while its pulse is running and ZestKit still exists.
        if (clone != null && circleAnim != null && circleAnim.isRunning() && ZestKit.instance != null)
        {
            clone.FadeOut(0.4f).start();
        }
        MessageKit.removeObserver(Events.Test_Start_Accessibility_Hook, StartTestForAccessibility);
    }

    // Use this for initialization
    void Start () {
        GameObject ring = gameObject;

		// Alpha is set on the shared material, so every renderer using that material is affected.
		ring.GetComponent<MeshRenderer>().sharedMaterial.SetFloat ("_Alpha", 1.0f);

        handCursor = gameObject.GetComponent<HandCursor>();

        if(EnableAnimateCircle == false)
        {
            return;
        }

        // Instantiate copies this component with EnableAnimateCircle still true. It is set false
        // on the clone before the clone's Start runs, so the clone returns early and does not make
        // its own clone.
        clone = Instantiate(gameObject);

        clone.transform.SetParent(transform.parent, false);
        clone.GetComponent<GoCircleAnim>().EnableAnimateCircle = false;
        clone.GetComponent<GoCircleAnim>().IsClickActive = false;
        clone.GetComponent<BoxCollider>().enabled = false;
        var vec = gameObject.transform.position;
        
        clone.transform.position = new Vector3(vec.x, vec.y, 0);
        clone.transform.localScale = new Vector3(1f, 1f, 0);
        // The clone gets its own material copy, so fading its alpha leaves the original circle
        // opaque.
        clone.GetComponent<MeshRenderer>().sharedMaterial = new UnityEngine.Material(gameObject.GetComponent<MeshRenderer>().sharedMaterial);

        UnityEngine.Material cloneMaterial = clone.GetComponent<MeshRenderer>().sharedMaterial;

        var scaleTween = clone.transform.ZKlocalScaleTo(new UnityEngine.Vector3(RingScaleSize, RingScaleSize, 0), RingDurationSecs)
             .setEaseType(EaseType.QuadOut);

        var alphaTween = new FloatTween(new MaterialAlphaTweenTarget(cloneMaterial), 1f, 0f, RingDurationSecs)
            .setEaseType(EaseType.QuadOut);

        circleAnim = new TweenParty(RingDurationSecs);
        circleAnim.addTween(scaleTween);
        circleAnim.addTween(alphaTween);
        // Loops from the start int.MaxValue times with no delay, so the pulse repeats until
        // StartTest stops it.
        circleAnim.setLoops(LoopType.RestartFromBeginning, int.MaxValue, 0f);
        circleAnim.start();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        StartTest();
    }

    public void StartTestForAccessibility()
    {
        StartTest();
    }

    private void StartTest()
    {
        // The flag makes the test start only once per circle, whichever input fires first.
        if (IsClickActive == false)
        {
            return;
        }

        EnableAnimateCircle = false;
        IsClickActive = false;
        MessageKit.post(Events.Connecting);

        if (circleAnim != null)
        {
            circleAnim.stop(true, true);
            ZestKit.instance.removeTween(circleAnim);
            // The clone's material copy is destroyed explicitly along with the clone.
            Destroy(clone.GetComponent<MeshRenderer>().sharedMaterial);
            Destroy(clone);
        }
        

        var clickCircleAnim = new TweenParty(GoToConnectingDurationSecs);
        // GetComponentInParent checks this object first, so this circle's own shared material
        // fades.
        var alphaTween = new FloatTween(new MaterialAlphaTweenTarget(gameObject.GetComponentInParent<MeshRenderer>().sharedMaterial), 1f, 0f, GoToConnectingDurationSecs);
        clickCircleAnim.addTween(alphaTween);
        clickCircleAnim.setEaseType(EaseType.CubicOut);
        clickCircleAnim.setCompletionHandler(tw =>
        {
            MessageKit.post(Events.Test_Prepared);
        });
        clickCircleAnim.start();
    }
}
