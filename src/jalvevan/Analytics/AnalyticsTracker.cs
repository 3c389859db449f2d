using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Jalvevan.Analytics
{
    /// <summary>
    /// Records analytics events. There is no analytics service here, so each event goes to the log
    /// with its attributes, merged over those set by addAttribute, e.g.
    /// "[analytics] beginTest {server=Example, isp=ISP}".
    /// </summary>
    public class AnalyticsTracker
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public void addEvent(string name)
        {
            addEvent(name, null);
        }

        public void addEvent(string name, Dictionary<string, string> eventAttributes)
        {
            string text;
            lock (attributes) {
                var merged = new Dictionary<string, string>(attributes);
                if (eventAttributes != null) {
                    foreach (var pair in eventAttributes) {
                        merged[pair.Key] = pair.Value;
                    }
                }
                text = string.Join(", ", merged.Select(pair => pair.Key + "=" + pair.Value).ToArray());
            }
            Debug.Log("[analytics] " + name + " {" + text + "}");
        }

        /// <summary>
        /// Kept for every later event.
        /// </summary>
        public void addAttribute(string key, string value)
        {
            lock (attributes) {
                attributes[key] = value;
            }
        }

        public void logMessage(string message)
        {
            Debug.Log("[analytics] message " + message);
        }
    }
}
