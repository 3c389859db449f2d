/*
 * Drives the gauge through a test. Connecting runs a short MoveDown, Test_Prepared scales the
 * gauge to GoToConnectingScaleTo and then posts Start_Latency_Test, and Testing_Start runs the
 * longer MoveDown only when IsFirstTime is set. Test_Finished fades the gauge out, calls
 * Gauge.DisplayNewGauge when the fade ends and destroys this object five seconds later. A runner
 * error sets a flag that Update turns into the same ending plus the error dialog.
 */
using Prime31.ZestKit;
using Prime31.MessageKit;
using static Jalvevan.SharedSuite.ProgressListener;
using Assets.Jalvevan.UI.Animation;

public class GaugeComponentAnim : UnityEngine.MonoBehaviour {
    public bool IsFirstTime = true;
    public float FirstTimeMoveDuration = 0.7f;
    public float FirstTimeMoveDelta = 6f;
    public float GoToConnectingDurationSecs = .3f;
    public float GoToConnectingScaleTo = 0.85f;
    public float GaugeXFadeTimeSeconds = 0.3f;
    public float GaugeResetYOffset = 9f;
    private ITween<UnityEngine.Vector3> transition;
    private bool testErrored;

    private void OnEnable()
    {
        MessageKit.addObserver(Events.Connecting, moveDownOnStart);
        MessageKit.addObserver(Events.Test_Prepared, scaleUp);
        MessageKit.addObserver(Events.Testing_Start, moveDown);
        MessageKit.addObserver(Events.Test_Finished, gaugeEnd);
        MessageKit<Jalvevan.SharedSuite.TestRunner>.addObserver(Events.Test_Started, addHandlers);
    }

    private void addHandlers(Jalvevan.SharedSuite.TestRunner runner)
    {
        runner.addErrorHandler(errorHandler);
    }

    private void errorHandler(TestEvent evt, Jalvevan.SharedSuite.Generated.Suite suite, System.Exception ex)
    {
        testErrored = true;
    }

    void Start()
    {
        // A gauge that is not the first starts GaugeResetYOffset lower; with the default 9, a
        // local y of 2 becomes -7.
        if (!IsFirstTime)
        {
            UnityEngine.Vector3 pos = transform.localPosition;
            transform.localPosition = new UnityEngine.Vector3(pos.x, pos.y - GaugeResetYOffset, pos.z);
        }
    }

    private void Update()
    {
        // The error handler only sets the flag; the ending runs here, on the frame loop.
        if(testErrored)
        {
            testErrored = false;
            gaugeEnd();
            // Removing this observer before posting Test_Finished keeps gaugeEnd from running a
            // second time for this gauge, while other listeners still get the event.
            MessageKit.removeObserver(Events.Test_Finished, gaugeEnd);
            MessageKit.post(Events.Test_Finished);
            Assets.Jalvevan.UI.Animation.NavigationManager.ShowErrorDialog();           
        }
    }

    private void gaugeEnd()
    {
        if (gameObject != null)
            gameObject.FadeOut(GaugeXFadeTimeSeconds).setCompletionHandler(delegate (ITween<float> tw)
            {
                Jalvevan.Util.Gauge.DisplayNewGauge(this.transform, gameObject);
            }).start();
        // The old gauge is destroyed after 5 s whether or not its fade has finished.
        Invoke("destroyOldGauge", 5f);
    }

    private void destroyOldGauge()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    private void scaleUp()
    {
        // Only x and y are scaled; z is set to 1.
        var scaleAnim = gameObject.transform.ZKlocalScaleTo(new UnityEngine.Vector3(GoToConnectingScaleTo, GoToConnectingScaleTo, 1), GoToConnectingDurationSecs)
            .setEaseType(EaseType.CubicOut);
        scaleAnim.setCompletionHandler(tween =>
        {
            MessageKit.post(Events.Start_Latency_Test);
        });
        scaleAnim.start();
    }
	
	private void moveDownOnStart()
    {
        transition = gameObject.MoveDown(FirstTimeMoveDelta, 0.3f);
        transition.start();
    }

    private void moveDown()
    {
        if (IsFirstTime)
        {
            transition = gameObject.MoveDown(FirstTimeMoveDelta, FirstTimeMoveDuration);
            transition.start();
        }
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(Events.Testing_Start, moveDown);
        MessageKit.removeObserver(Events.Connecting, moveDownOnStart);
        MessageKit.removeObserver(Events.Test_Finished, gaugeEnd);
        MessageKit.removeObserver(Events.Test_Prepared, scaleUp);
        MessageKit<Jalvevan.SharedSuite.TestRunner>.removeObserver(Events.Test_Started, addHandlers);
    }
}
