/*
 * Fetches a URL as text in a coroutine on the supplied MonoBehaviour. On each error it calls the
 * failure callback and retries without limit, waiting longer each time up to a cap, until it
 * succeeds or Cancel is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Jalvevan.Server
{
	public class WWWRetriable: Assets.Jalvevan.Server.RemoteRequest
	{
		private string url;
		private MonoBehaviour behavior;
		private bool isCancelled = false;

		/// <summary>
		/// After each failure the wait grows by retryIncreaseRate and is capped at retryMaxSeconds,
		/// giving waits of 1, 3, 5, 7, 9, 10, 10… seconds.
		/// </summary>
		private float retrySeconds = 1.0f;
		private int retryMaxSeconds = 10;
		private float retryIncreaseRate = 2.0f;

		//callback
		public delegate void OnSuccess(string content);
		public delegate void OnFailure(string errorString);

		/// <summary>
		/// Default no-op handlers; the constructor replaces them.
		/// </summary>
		private event OnSuccess onSuccess = delegate(string a) {	};
		private event OnFailure onFailure = delegate(string a) { };

		public WWWRetriable(string url, MonoBehaviour behavior, OnSuccess success, OnFailure failure)
		{
			this.url = url;
			this.behavior = behavior;
			this.onSuccess = success;
			this.onFailure = failure;
		}

		public void Start()
		{
			behavior.StartCoroutine (WaitForRequest());
		}

		public void Cancel() {
			// Swaps the callbacks for no-ops and sets the flag; a running coroutine stops at its
			// next check.
			this.isCancelled = true;
			onSuccess = delegate(string a) {	};
			onFailure = delegate(string a) { };
		}

		IEnumerator WaitForRequest()
		{
			if (isCancelled) {
				yield break;
			}

			Dictionary<string,string> headers = new Dictionary<string, string>();
			headers.Add("User-Agent", WWWUtil.GetUserAgentString() );

			WWW www = new WWW(url);
			yield return www;

			// A retry starts a new coroutine on the same instance, so the growing wait carries
			// over, and this coroutine then ends.
			if (!string.IsNullOrEmpty(www.error))
			{
				// check cancellation state before retry
				if (isCancelled) {
					yield break;
				}

				onFailure(www.error);

				// retry again and again with a wait in between
				yield return new WaitForSeconds(retrySeconds);
				retrySeconds = retrySeconds + retryIncreaseRate;
				retrySeconds = Mathf.Min (retrySeconds, retryMaxSeconds);
				www = new WWW(url);
				behavior.StartCoroutine(WaitForRequest());
			}
			else
			{
				// check cancellation state
				if (isCancelled) {
					yield break;
				}

				onSuccess(www.text);
			}
		}
	}
}
