/*
 * Localizes and registers itself as the "Account" page on Awake; each enable logs an openScreen
 * event under the screen name resultSummary.
 */
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class AccountPage : BasePage
{

    private void Awake()
    {
        Localize();
		NavigationManager.AddPage("Account", this.gameObject);
	}

    private void OnEnable()
    {
        AnalyticsFactory.addEvent("openScreen",
            new Dictionary<string, string> {{"screenName", "resultSummary"}});
    }

}
