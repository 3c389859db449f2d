/*
 * Turns app and test-engine messages into analytics events sent through AnalyticsFactory. The
 * constructor subscribes to MessageKit channels for share, delete and upload outcomes, and to
 * engine initialisation. When the engine initialises, the runner's server is stored and start,
 * error and end handlers are attached to that runner. Those runner handlers build a shared set of
 * ISP and server attributes from the stored server plus the client config. The server must
 * therefore be set before any of them fire, which storing it in the same step as registration
 * ensures.
 */
using Prime31.MessageKit;

using Jalvevan.Analytics;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Store;
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using Jalvevan.Server.Config.Generated;
using System.Collections.Generic;

namespace Jalvevan.Analytics {
	public class AnalyticsEventRecorder {
		/// <summary>
		/// Server of the most recent runner seen on engine init. Every runner handler reads it
		/// through createAttributes.
		/// </summary>
		settingsServersServer server;

		public AnalyticsEventRecorder(ResultPersistenceManager persistence) {
			// The codes are MessageKit channels and must match the ones posters use.
			MessageKit<TestRunner>.addObserver (EngineEvent.ENGINE_INIT, this.addHandlers);
			MessageKit<JalvevanResult>.addObserver (ShareEvent.SHARE_RESULT, onShare);
			MessageKit<JalvevanResult>.addObserver (DeleteEvent.DELETE_RESULT, onDelete);
			MessageKit<string>.addObserver (UploadEvent.UPLOAD_FAILED, onUploadFailed);
            MessageKit<JSONResult>.addObserver(UploadEvent.UPLOAD_SUCCESS, onUploadSuccess);
        }

        private void onUploadFailed(string message) {
            AnalyticsFactory.addEvent("failUploadTest", new Dictionary<string, string> {
                {"message", message}
            });
        }

        private void onUploadSuccess(JSONResult result)
        {
            // A null result or a null measurement becomes an empty string, so the event always
            // carries all three keys.
            AnalyticsFactory.addEvent("uploadTest", new Dictionary<string, string> {
                {"resultDownload", result != null && result.Download != null  ? result.Download.ToString() : string.Empty },
                {"resultUpload", result != null && result.Upload != null  ? result.Upload.ToString() : string.Empty },
                {"resultPing", result != null && result.Latency != null  ? result.Latency.ToString() : string.Empty }
            });
        }

        private void onDelete(JalvevanResult result) {
            AnalyticsFactory.addEvent("tapDeleteDetailedResult", new Dictionary<string, string> {
                {"resultId", result.Id.ToString()},
                {"resultDownload", result.Download.ToString() },
                {"resultUpload", result.Upload.ToString() },
                {"resultPing", result.Latency.ToString() }
            });
        }

        private void onShare(JalvevanResult result) {
            AnalyticsFactory.addEvent("tapTestShare", new Dictionary<string, string> {
                {"resultId", result.Id.ToString()},
                {"resultDownload", result.Download.ToString() },
                {"resultUpload", result.Upload.ToString() },
                {"resultPing", result.Latency.ToString() }
            });
        }

        /// <summary>
        /// The server is captured before the handlers are registered because the handlers read it.
        /// A later engine init replaces it for all handlers, including ones attached to earlier
        /// runners.
        /// </summary>
        void addHandlers(TestRunner runner) {
            this.server = runner.Server;
            runner.addStartHandler (startedHandler);
			runner.addErrorHandler(erroredHandler);
			runner.addEndHandler (endHandler);
		}

		/// <summary>
		/// Only the start of the latency stage counts as the beginning of a test; other stage
		/// starts log nothing.
		/// </summary>
		void startedHandler(ProgressListener.TestEvent evt, Suite suite) {
			if (evt == ProgressListener.TestEvent.Latency) {
				Dictionary<string, string> attributes = createAttributes (server);
				AnalyticsFactory.addEvent ("beginTest", attributes);
			}
		}

		/// <summary>
		/// Only the end of the upload stage logs completion, so a run is reported complete once its
		/// upload stage ends.
		/// </summary>
		void endHandler(ProgressListener.TestEvent evt, Suite suite, Reading reading, settingsConfig config) {
			if (evt == ProgressListener.TestEvent.Upload) {
				Dictionary<string, string> attributes = createAttributes (server);
				AnalyticsFactory.addEvent ("completeTest", attributes);
			}
		}

		/// <summary>
		/// Unlike start and end, this fires for an error in any stage. The error code and message
		/// are appended to the base attributes.
		/// </summary>
		void erroredHandler(ProgressListener.TestEvent evt, Suite suite, JalvevanEngineException ex) 
		{
			Dictionary<string, string> attributes = createAttributes (server);
			attributes.Add ("errorCode", ex.Code.ToString ());
			attributes.Add ("message", ex.Message.ToString());
			AnalyticsFactory.addEvent ("failTest", attributes);
		}

		/// <summary>
		/// serverLocation takes the server's name and serverName takes its sponsor. Client ISP data
		/// is fetched on each call, so it reflects the server config client at that moment.
		/// </summary>
		Dictionary<string, string> createAttributes(settingsServersServer server) {
			settingsClient client = GlobalTestConfiguration.Instance.GetServerConfigClient ();
			Dictionary<string, string> attributes = new Dictionary<string, string>();
			attributes.Add ("ispName", client.isp);
			attributes.Add ("ispId", client.ispId);

			attributes.Add ("serverId", server.id);
			attributes.Add ("serverLocation", server.name);
			attributes.Add ("serverName", server.sponsor);

			return attributes;
		}

	}
}
