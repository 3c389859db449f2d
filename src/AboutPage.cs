/*
 * Localizes its hierarchy and registers itself as the "About" page on Awake; each time it is
 * enabled it posts OpenAbout and logs an openScreen analytics event for "about".
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan.Analytics;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class AboutPage : BasePage
{
    private void Awake()
    {
        Localize();
		NavigationManager.AddPage("About", gameObject);
	}

    private void OnEnable()
    {
        MessageKit.post(ApplicationEvent.OpenAbout);
        AnalyticsFactory.addEvent("openScreen", new Dictionary<string, string> {{"screenName", "about"}});
    }
}
