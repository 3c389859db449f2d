/*
 * Animates the child dots as a wave while a non-latency stage runs. Runner handlers, attached when
 * Test_Started delivers the runner, record the current stage and whether the dots show. Update
 * builds one chain per dot, left to right for Download and right to left for Upload, and starts a
 * new wave each time the last chain completes. The Upload stage ending or Test_Finished stops the
 * wave and hides the dots.
 */
using Prime31.MessageKit;
using Jalvevan;
using Jalvevan.SharedSuite;
using Prime31.ZestKit;
using TMPro;
using static Jalvevan.SharedSuite.ProgressListener;
using Jalvevan.SharedSuite.Generated;

public class ServerSelectionIndicatorAnimation : UnityEngine.MonoBehaviour {

    private TextMeshPro[] dots;

    private bool showDots = false;

    private TestEvent currentEvent;

    private TweenChain[] currentAnimations;

    private bool isAnimationInProgress = false;
	
	//add handlers and observers -------------
	void Awake()
    {
        MessageKit<TestRunner>.addObserver(Events.Test_Started, addHandlers);
        MessageKit.addObserver(Events.Test_Finished, animEnd);
    }

    void animEnd()
    {
        showDots = false;
        if (currentAnimations != null)
        {
            stopAnimation();
            hideDots();
        }
    }

    private void addHandlers(TestRunner runner)
    {
        runner.addStartHandler(startHandler);
        runner.addEndHandler(endedHandler);
    }

    private void startHandler(TestEvent evt, Suite suite)
    {
        currentEvent = evt;
        // The latency stage shows no dots. Any other stage start also clears the in-progress flag,
        // so Update restarts the wave for the new stage on its next frame.
        if (evt != TestEvent.Latency)
        {
            showDots = true;
            isAnimationInProgress = false;
        }
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Jalvevan.Server.Config.Generated.settingsConfig config)
    {
        if(evt == TestEvent.Upload)
        {
            showDots = false;
            // Resetting to Latency stops Update from starting another wave.
            currentEvent = TestEvent.Latency;
            if (currentAnimations != null)
            {
                stopAnimation();
                hideDots();
            }
        }
    }
	//adding handlers and observers	done ---------
	
    // Use this for initialization
    void Start () {
        dots = this.gameObject.GetComponentsInChildren<TextMeshPro>();
        // Dots are found once, so the dot and chain arrays keep matching sizes for the life of the
        // object.
        currentAnimations = new TweenChain[dots.Length];
        hideDots();
    }
	
	// Update is called once per frame
	void Update () {
        
        // When the dots should be hidden but the first one is visible, all are hidden and no wave
        // starts this frame.
        if (!showDots && dots[0].alpha > 0)
        {
            hideDots();
            return;
        }

        if (isAnimationInProgress)
        {
            return;
        }

        switch (currentEvent)
        {
            case TestEvent.Download:
                stopAnimation();
                createAnimation();
                startAnimation();
                break;
            case TestEvent.Upload:
                stopAnimation();
                createAnimationReverse();
                startAnimation();
                break;
        }
    }

    private void createAnimation()
    {
        for(int i=0; i<dots.Length; i++)
        {
            TextMeshPro dot = dots[i];
            appendToAnimations(dot, i);
        }
    }

    private void createAnimationReverse()
    {
        for (int i = dots.Length - 1; i >= 0; i--)
        {
            TextMeshPro dot = dots[i];
            // The index counts from the right end, so with three dots, dots[2] fades first, then
            // dots[1] after 0.15 s and dots[0] after 0.3 s.
            appendToAnimations(dot, (dots.Length -1) - i); 
        }
    }
    

    private void appendToAnimations(TextMeshPro dot, int i)
    {
        TweenChain animationChain = new TweenChain();
        var fadeInTween = dot.Fade(0f, 1f, 0.3f);
        // Each dot starts 0.15 s after the previous one, then fades in and out over 0.3 s each.
        fadeInTween.setDelay(0.15f * i);

        var fadeOutTween = dot.Fade(1f, 0f, 0.3f);
        animationChain.appendTween(fadeInTween);
        animationChain.appendTween(fadeOutTween);

        currentAnimations[i] = animationChain;
    }

    private void startAnimation()
    {
        TweenChain lastAnim = null;
        for (int i = 0; i < currentAnimations.Length; i++)
        {
            lastAnim = currentAnimations[i];
            if(i == currentAnimations.Length - 1)
            {
                // The last chain has the longest delay, so it finishes last; with three dots that
                // is 0.3 + 0.3 + 0.3 = 0.9 s, after which Update starts the next wave.
                lastAnim.setCompletionHandler(tw => {
                    isAnimationInProgress = false;
                });
            }
            lastAnim.start();
        }
        isAnimationInProgress = true;
    }

    private void stopAnimation()
    {
        foreach (TweenChain chain in currentAnimations)
        {
            if(chain == null)
            {
                // Entries are null only before the first wave is built, since each create call
                // fills every index.
                break;
            }
            chain.stop(false, false);
        }
    }

    private bool isAnimationStopped()
    {
        foreach(TweenChain chain in currentAnimations)
        {
            if (chain.isRunning())
            {
                return false;
            }
        }

        return true;
    }

    private void hideDots()
    {
        foreach(TextMeshPro dot in dots)
        {
            dot.FadeOut(0).start();
        }
    }

    void OnDestroy () {
		MessageKit<TestRunner>.removeObserver(Events.Test_Started, addHandlers);
		MessageKit.removeObserver(Events.Test_Finished, animEnd);
	}
}
