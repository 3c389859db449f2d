/*
 * Static entry point for analytics. Every call forwards to the Tracker set by the app and does
 * nothing while Tracker is null, so events raised before it is set are dropped.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalvevan.Store;

namespace Jalvevan.Analytics
{
    public class AnalyticsFactory
    {
        public static AnalyticsTracker Tracker { get; set; }

        public static void addEvent(string evt) {
            if (Tracker != null) {
                Tracker.addEvent (evt);
            }
        }

        public static void addEvent(string evt, Dictionary<string, string> attributes) {
            if (Tracker != null) {
                Tracker.addEvent (evt, attributes);
            }
        }

        /// <summary>
        /// In debug builds, developer messages also go to the Unity console as errors, whether or
        /// not a tracker is set.
        /// </summary>
        public static void addDevMessage(string message) {
            if (Debug.isDebugBuild) {
                Debug.LogError (message);
            }
            if (Tracker != null) {
                Tracker.logMessage (message);
            }
        }
    }
}
