using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using System.Collections.Generic;
using UnityEngine;

public class ResultsPage : BasePage
{
	/// <summary>
	/// Registers under "Results", the name the navigation uses for this page.
	/// </summary>
	private void Awake()
	{
		Localize();
		NavigationManager.AddPage("Results", gameObject);
	}

	private void OnEnable()
	{
		AnalyticsFactory.addEvent("openScreen", new Dictionary<string, string> {{"screenName", "resultHistory"}});
	}
}
