using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using System.Collections.Generic;
using UnityEngine;

public class ServerSelectionPage : BasePage
{
	/// <summary>
	/// Registers under "ServerSelection", the name the navigation uses for this page.
	/// </summary>
	private void Awake()
	{
		Localize();
		NavigationManager.AddPage("ServerSelection", gameObject);
	}

	private void OnEnable()
	{
		AnalyticsFactory.addEvent("openScreen", new Dictionary<string, string> {{"screenName", "serverSelection"}});
	}
}
