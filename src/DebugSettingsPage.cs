/*
 * Localizes and registers itself as the "DebugSettings" page on Awake, and logs an openScreen
 * analytics event each time it is enabled.
 */
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Jalvevan.Util;
using System.Collections.Generic;
using UnityEngine;

public class DebugSettingsPage : BasePage
{

    private void Awake()
    {
        Localize();
        NavigationManager.AddPage("DebugSettings", gameObject);
    }

    private void OnEnable()
    {
        AnalyticsFactory.addEvent("openScreen",
            new Dictionary<string, string> { { "screenName", "debugSettings" } });
    }
}
