using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using System.Collections.Generic;
using UnityEngine;

public class GaugePage : BasePage
{
	/// <summary>
	/// Registers under "Gauge". The scene has this page register first, which makes it the page
	/// shown at start and the one Back ends on.
	/// </summary>
	private void Awake()
	{
		Localize();
		NavigationManager.AddPage("Gauge", gameObject);
	}

	private void OnEnable()
	{
		AnalyticsFactory.addEvent("openScreen", new Dictionary<string, string> {{"screenName", "gauge"}});
	}
}
