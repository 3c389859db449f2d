/*
 * A click or the accessibility hook clears the favourite and selected servers, posts AUTO_SELECT,
 * records analytics and navigates back.
 */
using Jalvevan.Analytics;
using Jalvevan.Util;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Jalvevan.UI.ServerSelection
{
    public class AutoSelectionClick : MonoBehaviour, IPointerClickHandler
    {

        public void OnPointerClick(PointerEventData eventData)
        {
            SelectServerAutomatically();
        }

        public void AccessibilityHook()
        {
            SelectServerAutomatically();
            // The accessibility path posts EXIT_SERVER_SELECTION after NavigationManager.Back has
            // already run inside SelectServerAutomatically.
            Prime31.MessageKit.MessageKit.post(Jalvevan.AccessibilityEvent.EXIT_SERVER_SELECTION);
        }

        private void SelectServerAutomatically()
        {
            GlobalTestConfiguration.Instance.SetFavoriteServer(null);
            GlobalTestConfiguration.Instance.SetSelectedServer(null);
            Prime31.MessageKit.MessageKit.post(Jalvevan.ServerSelectionEvent.AUTO_SELECT);

            // The attribute is set before the event is added, so the tracker holds
            // serverSelectMethod = Auto when selectServerAuto is recorded.
            AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Auto");
            AnalyticsFactory.addEvent("selectServerAuto");
            Assets.Jalvevan.UI.Animation.NavigationManager.Back();
        }
    }
}
