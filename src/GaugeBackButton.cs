/*
 * Cancel button for a running test. When Test_Started delivers the runner, handlers are attached
 * that set testStarted on each stage start and clear it on an error or when the Upload stage ends.
 * Update then shows or hides the button to match and posts Show_Back_Button or Hide_Back_Button. A
 * click, or Disable_Back_Button while a test runs, cancels the test.
 */
using Prime31.MessageKit;
using Jalvevan;
using Jalvevan.SharedSuite;
using static Jalvevan.SharedSuite.ProgressListener;
using Jalvevan.SharedSuite.Generated;
using UnityEngine.EventSystems;

public class GaugeBackButton : ButtonBase,IPointerClickHandler
{
    private bool testStarted = false;
    private TestRunner runner;
	
	//adding hanlders and observers
	private void Awake () {
		// Observers are added in Awake and removed in OnDestroy, so they stay registered while the
		// object is inactive.
		MessageKit<TestRunner>.addObserver(Events.Test_Started, addHandlers);
        MessageKit.addObserver(Events.Disable_Back_Button, AccessibilityHook);
    }

    private void addHandlers(TestRunner runner)
    {
        this.runner = runner;
        runner.addStartHandler(startHandler);

        runner.addEndHandler(endedHandler);

        runner.addErrorHandler(errorHandler);
    }

    private void errorHandler(TestEvent evt, Suite suite, System.Exception ex)
    {
        testStarted = false;
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Jalvevan.Server.Config.Generated.settingsConfig config)
    {
        if(evt == TestEvent.Upload)
        {
            testStarted = false;
        }
    }

    private void startHandler(TestEvent evt, Suite suite)
    {
        testStarted = true;
    }
    //end handlers and observers -----------------------
    
    // Use this for initialization
    void Start () {
        disable(0.0001f);
    }
	
	// Update is called once per frame
	void Update () {

        // The handlers only set a flag; the button is shown or hidden here, on the frame loop.
        if (testStarted && !isEnabled())
        {
            enable();
            MessageKit.post(Events.Show_Back_Button);
        }
        else if (!testStarted && isEnabled())
        {
            disable();
            MessageKit.post(Events.Hide_Back_Button);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        CancelTest();
    }

    /**
     * Requirement #1024 - Only fire back button action if test is in progress.
     */
    public void AccessibilityHook()
    {
        if (testStarted)
        {
            CancelTest();
        }
    }

    private void CancelTest()
    {
        if (runner != null)
        {
            Jalvevan.Analytics.AnalyticsFactory.addEvent("cancelTest");
            // Cancels the current stage and removes the handlers from the runner before the finish
            // events go out.
            runner.CancelStage();
            runner.removeAllHandlers();
        }
        MessageKit.post(Events.Test_Finished);
        // post test cancelled event
        MessageKit.post(Events.Cancel_Test);
        // Clearing the flag makes the next Update hide the button.
        testStarted = false;
    }

    private void OnDestroy()
    {
        MessageKit<TestRunner>.removeObserver(Events.Test_Started, addHandlers);
        MessageKit.removeObserver(Events.Disable_Back_Button, AccessibilityHook);
    }
}
