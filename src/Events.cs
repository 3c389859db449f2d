using Jalvevan;

/// <summary>
/// MessageKit codes the scripts post and observe by name. Each takes the code that AnimEvent.cs or
/// AccessibilityEvent.cs already gives its step, so posts by name and observers by number meet in
/// one space. The few with no code there take their own block from 100.
/// </summary>
public class Events
{
	// The test flow: Go tapped, go circle faded out, gauge scaled (the connecting circle starts),
	// gauge sweep started (the runner is made and posts Test_Started), test ended, test cancelled.
	public const int Connecting = AnimEvent.ANIM_GO_START;
	public const int Test_Prepared = AnimEvent.ANIM_GO_CIRCLE_END;
	public const int Start_Latency_Test = AnimEvent.ANIM_GO_END;
	public const int Testing_Start = AnimEvent.ANIM_GAUGE_START;
	public const int Test_Started = EngineEvent.ENGINE_INIT;
	public const int Test_Finished = AnimEvent.ANIM_GAUGE_END;
	public const int Cancel_Test = AnimEvent.ANIM_GAUGE_CANCEL;

	// What the accessibility elements follow.
	public const int Test_Start_Accessibility_Hook = AccessibilityEvent.START_TEST_ACC;
	public const int Show_Back_Button = AccessibilityEvent.TEST_STARTED_ACC;
	public const int Hide_Back_Button = AccessibilityEvent.TEST_ENDED_ACC;
	public const int Disable_Back_Button = AccessibilityEvent.BACK_PRESSED_ACC;
	public const int Show_Menu_items = AccessibilityEvent.SHOW_MENU_BUTTON;
	public const int Hide_Menu_Items = AccessibilityEvent.HIDE_MENU_BUTTON;
	public const int Hide_Account_Button = AccessibilityEvent.ENTER_MENU;
	public const int Show_Account_Button = AccessibilityEvent.EXIT_MENU;

	public const int Account_Page_Transition = 100;
	public const int Reset_Play_Jalvevan_Button = 101;
}

public class ApplicationEvent
{
	public const int BeginConnectionTest = Events.Start_Latency_Test;
	public const int EndConnectingCircle = AnimEvent.ANIM_CONNECTING_END;
	public const int GaugeStartAnimations = AnimEvent.ANIM_GAUGE_START;
	public const int EndGauge = Events.Test_Finished;
	public const int PreparedTestRunner = Events.Test_Started;

	public const int CSVDownloadRequest = ShareEvent.SHARE_CSV_RESULTS;
	public const int DeleteSingleResult = DeleteEvent.DELETE_RESULT;
	public const int DeleteAllResults = DeleteEvent.DELETE_ALL_RESULTS;

	public const int OpenAbout = AccessibilityEvent.ENTER_ABOUT_JALVEVAN;
	// The count label is read on the account page, which is left for the gauge.
	public const int EnableTestCountLabel = Events.Account_Page_Transition;
	public const int DisableTestCountLabel = Events.Show_Account_Button;

	// Nothing in the program shows a disclaimer; the logo label still listens for one.
	public const int EnableDisclaimerModal = 110;
	public const int DisableDisclaimerModal = 111;
	public const int ShowDisclaimerModal = 112;
	public const int HideDisclaimerModal = 113;
}
