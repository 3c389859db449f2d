/*
 * Drives the server panel: once the global configuration provides servers and client info, Update
 * pings candidate servers through ServerLatencyMeasurer to auto-pick one, or takes a favorite or
 * manual pick instead. It then shows the server's sponsor, name and ISP and publishes the choice
 * to GlobalTestConfiguration. Flags coordinate the frames: forceAutoSelect starts a new
 * measurement, changedServer marks the current selection as already displayed, and
 * manuallySelected separates a user pick from favorite or auto picks. isTestInProgress runs from
 * download start to upload end, error or cancel, and blocks resets during a test. OnDestroy undoes
 * every subscription made in Awake.
 */
using Assets.Jalvevan.Server;
using Assets.Jalvevan.UI.Animation;
using Assets.Jalvevan.Util;
using UnityEngine;
using TMPro;
using Prime31.MessageKit;
using Jalvevan.Analytics;
using Jalvevan.Store.DataModel;
using Jalvevan.SharedSuite;
using static Jalvevan.SharedSuite.ProgressListener;
using Jalvevan.Util;
using Jalvevan.Server.Config.Generated;
using System;
using System.Net.Http;
using System.Collections.Generic;
using Prime31.ZestKit;

namespace Jalvevan.Server
{
	public class ServerSelection : MonoBehaviour
	{
		/// <summary>
		/// Public default only; Update overwrites it with config.pingClosestCount whenever a new
		/// config is read, and it is passed to Ping as the number of servers to measure.
		/// </summary>
		public int NUM_SERVERS_TO_PING = 5;
		public float FadeInSeconds = 0.5f;

		public TextMeshPro ServerName;
		public TextMeshPro ServerLocation;
		public TextMeshPro IspName;
		public SpriteRenderer wifi;
		public SpriteRenderer ethernet;
		public SpriteRenderer cellular;

		/// <summary>
		/// Starts true so the first Update after the config arrives launches a measurement.
		/// </summary>
		private bool forceAutoSelect = true;
		private ServerLatencyMeasurer serverMeasurer;
		private ActionTask networkIconTask;
		private settingsServersServer selectedServer;
		private List<settingsServersServer> selectedServers;
		private settingsServers servers;
		private settingsClient client;

		/// <summary>
		/// True once the current selectedServer has been displayed and published; while true,
		/// Update's display branches do nothing.
		/// </summary>
		private bool changedServer;
		private bool manuallySelected;

		/// <summary>
		/// Minutes since lastRefreshTime before regaining focus resets the selection; for example,
		/// focus after 25 minutes resets, but focus after 10 minutes does not unless no server is
		/// selected.
		/// </summary>
		private int AUTO_REFRESH_TIMER_MIN = 20;
		private DateTimeOffset lastRefreshTime = DateTime.UtcNow;
		/// <summary>
		/// Starts true so the first retrieved config is read into servers and client.
		/// </summary>
		private bool newConfigAvailable = true;
		private bool isTestInProgress = false;
		private bool configRetrieved = false;

		void Awake()
		{
			// Hides the panel almost instantly; it fades in only when Update displays a server.
			gameObject.FadeOut (0.01f).start ();

			GlobalTestConfiguration.Instance.SelectedChanged += setManualSelection;
			GlobalTestConfiguration.Instance.FavoriteChanged += setFavoriteSelection;
			GlobalTestConfiguration.Instance.SettingsConfigChanged += configChanged;
			// Attaches the test handlers to each TestRunner announced at engine init.
			MessageKit<TestRunner>.addObserver (EngineEvent.ENGINE_INIT, addHandlers); 
			MessageKit.addObserver (ServerSelectionEvent.AUTO_SELECT, resetAutoSelection);
			// A cancelled test removes the runner's handlers before its upload ends or errors.
			MessageKit.addObserver (AnimEvent.ANIM_GAUGE_CANCEL, testCancelled);
			NavigationManager.AddTransitionCallback (onTransition);

			// initial state
			wifi.FadeOut (0.000001f);
			ethernet.FadeOut (0.000001f);
			cellular.FadeOut (0.000001f);
			wifi.gameObject.SetActive (false);
			ethernet.gameObject.SetActive (false);
			cellular.gameObject.SetActive (false);

			// Re-checks the connection type on a repeating task so the icon follows network
			// changes; OnDestroy stops it.
			networkIconTask = ActionTask.every (60, null, (act) => {
				updateNetworkIcon();
			});
		}

		private void updateNetworkIcon() {
			// No icon is shown until a server has been chosen.
			if (selectedServer == null) {
				return;
			}

			NetworkConnectionType.ConnectionType type = NetworkUtil.GetConnectionType ();
			SpriteRenderer sr = getNetworkSpriteRenderer (type);
            
			// already shown
			if (sr.gameObject.activeSelf) {
				return;
			}

			// Finds the visible icon, checking ethernet, then wifi, then cellular.
			SpriteRenderer previous = null;
			if (ethernet.gameObject.activeSelf) {
				previous = ethernet;
			} else if (wifi.gameObject.activeSelf) {
				previous = wifi;
			} else if (cellular.gameObject.activeSelf) {
				previous = cellular;
			}

			// With no icon visible, the new one fades in. Otherwise the icons cross-fade, and the
			// old one is deactivated only after its fade-out completes, so it stays visible during
			// the animation.
			if (previous == null || sr.Equals(previous)) {
				sr.gameObject.SetActive (true);
				sr.gameObject.FadeIn (FadeInSeconds).start ();
			} else {
				previous.gameObject.FadeOut (FadeInSeconds).setCompletionHandler ((tw) => {
					previous.gameObject.SetActive (false);
				}).start ();
				sr.gameObject.SetActive (true);
				sr.gameObject.FadeIn (FadeInSeconds).start ();
			}
		}

		private SpriteRenderer getNetworkSpriteRenderer(NetworkConnectionType.ConnectionType type) {
			switch (type) {
			case NetworkConnectionType.ConnectionType.Wifi:
				return wifi;
			case NetworkConnectionType.ConnectionType.Ethernet:
				return ethernet;
			// Every type other than Wifi or Ethernet shows the cellular icon.
			default:
				return cellular;
			}
		}

		private void onTransition(string previousPage, string nextPage, object obj) {
			// Only navigating to the ServerSelection page resets the surrounding UI.
			if ("ServerSelection".Equals(nextPage)) {
				setFreshState();
			}
		}

		private void setFreshState() {
            // Hides and raises every TransitionDown sibling and disables the share button, so the
            // page reopens in its initial layout.
            foreach (TransitionDown transition in transform.parent.GetComponentsInChildren<TransitionDown>())
            {
                transition.hide();
                transition.moveUp();
            }

			GaugeShareButton share = transform.parent.GetComponentInChildren<GaugeShareButton>();
			if (share != null) {
				share.disable ();
			}
		}

		private void configChanged(settingsConfig config) {
			// Set regardless of test state so Update rereads the config; the selection reset is
			// skipped while a test runs.
			newConfigAvailable = true;
			if (!isTestInProgress) {
				resetAutoSelection (false);
			}
		}

		private void setFavoriteSelection(settingsServersServer server) {
			selectedServer = server;
			// Not marked manual, so Update's favorite branch picks it up; clearing changedServer
			// forces a redisplay.
			manuallySelected = false;
			changedServer = false;
			Debug.Log ("favorite selected");
		}

		private void setManualSelection(settingsServersServer server) {
			selectedServer = server;
			// Update's second branch then shows it, cancels any running measurement and publishes
			// no server list.
			manuallySelected = true;
			changedServer = false;
			Debug.Log ("manually selected");
		}

		void OnApplicationFocus(bool focusStatus) {
			// Regaining focus resets only if the refresh timer has expired or no server is
			// selected.
			if (focusStatus && !isTestInProgress) {
				resetAutoSelection (true);
			}
		}

		/// <summary>
		/// Parameterless form for the AUTO_SELECT message; it ignores the timer.
		/// </summary>
		private void resetAutoSelection() {
			if (!isTestInProgress) {
				resetAutoSelection (false);
			}
		}

		private void resetAutoSelection(bool checkAutoRefreshTimer) {
			// When checkAutoRefreshTimer is false the reset happens unconditionally. It clears the
			// display flags and sets forceAutoSelect, so the next Update measures again.
			if ((DateTime.UtcNow - lastRefreshTime).TotalMinutes >= AUTO_REFRESH_TIMER_MIN || !checkAutoRefreshTimer || selectedServer == null) {
				setFreshState ();
				lastRefreshTime = DateTime.UtcNow;
				changedServer = false;
				manuallySelected = false;
				forceAutoSelect = true; // reset selected server
			}
		}

		// Listen to TestEvents
		private void addHandlers(TestRunner runner) {
			runner.addStartHandler (startedHandler);
			runner.addEndHandler (endedHandler);
			runner.addErrorHandler (errorHandler);
		}

		private void testCancelled() {
			isTestInProgress = false;
		}

		private void errorHandler(TestEvent evt, Jalvevan.SharedSuite.Generated.Suite suite, JalvevanEngineException ex) {
			isTestInProgress = false;
		}

		private void startedHandler(TestEvent evt, Jalvevan.SharedSuite.Generated.Suite suite)
		{
			// Only Download start marks a test as running; the upload end, an error or a cancel
			// clears it.
			if (evt == TestEvent.Download) {
				isTestInProgress = true;
			}
		}

		private void endedHandler (TestEvent evt, Jalvevan.SharedSuite.Generated.Suite suite, Jalvevan.SharedSuite.Generated.Reading reading, settingsConfig config)
		{
			if (evt == TestEvent.Upload) {
				isTestInProgress = false;
			}
		}

		void Update() {
			// Reads the config once per change notification, including the ping count from the
			// settings.
			if (isConfigRetrieved() && newConfigAvailable) {
				servers = GlobalTestConfiguration.Instance.GetServers ();
				client = GlobalTestConfiguration.Instance.GetServerConfigClient ();
				settingsConfig config = GlobalTestConfiguration.Instance.GetServerConfigOptions ();

				NUM_SERVERS_TO_PING = config.pingClosestCount;
				newConfigAvailable = false;
			}

			// Nothing below runs until both servers and client exist, because the display reads
			// client.isp.
			if (!isConfigRetrieved()) {
				return;
			}

			if (forceAutoSelect) {
				forceAutoSelect = false;
				// Clearing selectedServer keeps both display branches idle until the callback
				// delivers a result.
				selectedServer = null;
				selectedServers = null;
				// The old measurer is cancelled and loses its listeners, so a stale result cannot
				// overwrite the new selection.
				if (serverMeasurer != null && !serverMeasurer.IsCancelled ()) {
					serverMeasurer.Cancel ();
					serverMeasurer.RemoveAllListeners ();
				}

				serverMeasurer = new ServerLatencyMeasurer (servers.server, GlobalTestConfiguration.Instance.GetServerConfigOptions ());
				serverMeasurer.Ping (delegate (settingsServersServer server, List<settingsServersServer> selected, long latency, string serverSelectionJSON) {
					selectedServer = server;
					selectedServers = selected;
					GlobalTestConfiguration.Instance.SetAutoSelectedServer (selectedServer);
					GlobalTestConfiguration.Instance.SetServerSelectionJSON (serverSelectionJSON);

					string eventName = "findServerSuccess";
					Dictionary<string, string> properties = new Dictionary<string, string> ();
					properties.Add ("serverSelectMethod", "Auto");
					properties.Add ("ispId", client.ispId);
					properties.Add ("ispName", client.isp);
					properties.Add ("serverId", selectedServer.id);
					properties.Add ("serverName", selectedServer.name);
					properties.Add ("serverLocation", selectedServer.sponsor);
					AnalyticsFactory.addEvent (eventName, properties);
				}, delegate (settingsServersServer server, Exception ex) {
					selectedServer = server;
					AnalyticsFactory.addEvent ("findServerFailure");
				}, NUM_SERVERS_TO_PING);
			}

			// don't set favorite server if manually selected
			if (!changedServer && !manuallySelected && selectedServer != null && GlobalTestConfiguration.Instance.GetFavoriteServer () != null) {
				selectedServer = GlobalTestConfiguration.Instance.GetFavoriteServer ();

				gameObject.FadeIn (FadeInSeconds).start ();
				setSponsorText (true);

				this.ServerLocation.text = selectedServer.name;
				this.IspName.text = client.isp;

				GlobalTestConfiguration.Instance.SetCurrentServer (selectedServer);
				GlobalTestConfiguration.Instance.SetCurrentServers (null);

				changedServer = true;
				updateNetworkIcon();
			} else if (!changedServer && selectedServer != null) {
				// A measurement still running here means a manual pick arrived first, so the
				// measurement is dropped.
				if (serverMeasurer != null && !serverMeasurer.IsCancelled ()) {
					serverMeasurer.Cancel ();
					serverMeasurer.RemoveAllListeners ();
					forceAutoSelect = false; // go with manually selected
				}

				Debug.Log ("setting server " + selectedServer.name);

				gameObject.FadeIn (FadeInSeconds).start ();
				setSponsorText (true);

				this.ServerLocation.text = selectedServer.name;
				this.IspName.text = client.isp;

				GlobalTestConfiguration.Instance.SetCurrentServer (selectedServer);
				// Auto picks publish the measured server list; manual picks publish none.
				if (!manuallySelected) {
					GlobalTestConfiguration.Instance.SetCurrentServers (selectedServers);
				} else {
					GlobalTestConfiguration.Instance.SetCurrentServers (null);
				}

				changedServer = true;
				// Cleared after display so a later favorite can again take over.
				manuallySelected = false;
				updateNetworkIcon ();
			}
		}

		private bool isConfigRetrieved() {
			// Latches once both values appear; later changes to them are not rechecked.
			if (!configRetrieved && 
				GlobalTestConfiguration.Instance.GetServers () != null &&
				GlobalTestConfiguration.Instance.GetServerConfigClient () != null) {
				configRetrieved = true;
			}
			return configRetrieved;
		}

		void OnDestroy() {
			// Removes every subscription made in Awake so no callback reaches the destroyed
			// object.
			GlobalTestConfiguration.Instance.SelectedChanged -= setManualSelection;
			GlobalTestConfiguration.Instance.FavoriteChanged -= setFavoriteSelection;
			GlobalTestConfiguration.Instance.SettingsConfigChanged -= configChanged;
			MessageKit<TestRunner>.removeObserver (EngineEvent.ENGINE_INIT, addHandlers); 
			MessageKit.removeObserver (ServerSelectionEvent.AUTO_SELECT, resetAutoSelection);
			MessageKit.removeObserver (AnimEvent.ANIM_GAUGE_CANCEL, testCancelled);
			networkIconTask.stop ();

			if (serverMeasurer != null) {
				serverMeasurer.Cancel ();
				serverMeasurer.RemoveAllListeners ();
			}
		}

		private void setSponsorText(bool withChooseHint) {
			ServerName.text = selectedServer.sponsor;
			ChangeHostLink link = transform.parent.GetComponentInChildren<ChangeHostLink>();
			// The hint is appended once, and only when no test is running and the change link
			// exists and is enabled.
			if (withChooseHint && 
				!ServerName.text.Contains(ChangeHostLink.CLICKABLE_HINT) &&
				!isTestInProgress && 
				link != null && link.isLinkEnabled()) {
				ServerName.text += ChangeHostLink.CLICKABLE_HINT;
			}
		}

		public void accessibilityServerHighlighted( bool highlighted, UAP_BaseElement.EHighlightSource source ) {
			// Speaks only when sponsor and name are both known.
			if (highlighted && selectedServer != null && selectedServer.sponsor != null && selectedServer.name != null) {
				string text = LocalizationText.GetText ("Acc Change Server");
				UAP_AccessibilityManager.Say(selectedServer.sponsor + " " + selectedServer.name + ". " + text, true, true, UAP_AudioQueue.EInterrupt.All);
			}
		}

		public void accessibilityProviderHighlighted( bool highlighted, UAP_BaseElement.EHighlightSource source )
		{
			if( highlighted )
			{
				UAP_AccessibilityManager.Say( LocalizationText.GetText("Acc Provider Prefix") + " " + client.isp, true, true, UAP_AudioQueue.EInterrupt.All );
			}
		}
	}
}
