using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;
using Jalvevan;
using UnityEngine;

namespace Assets.Jalvevan.Server.Config
{
	/// <summary>
	/// The HttpClient twin of WWWRetriable: fetches a URL and keeps retrying on error, reporting
	/// each failure, until it succeeds or is cancelled. The request runs on the thread pool; a
	/// coroutine on the behaviour waits for it, so the callbacks come on Unity's main thread.
	/// </summary>
	public class DotNetRetriable : RemoteRequest
	{
		private static readonly HttpClient client = new HttpClient();

		private string url;
		private MonoBehaviour behavior;
		private bool isCancelled = false;

		private float retrySeconds = 1.0f;
		private int retryMaxSeconds = 10;
		private float retryIncreaseRate = 2.0f;

		//callback
		public delegate void OnSuccess(string content);
		public delegate void OnFailure(string errorString);

		private event OnSuccess onSuccess = delegate(string a) { };
		private event OnFailure onFailure = delegate(string a) { };

		static DotNetRetriable()
		{
			WWWUtil.SetUserAgent(client);
		}

		public DotNetRetriable(string url, MonoBehaviour behavior, OnSuccess success, OnFailure failure)
		{
			this.url = url;
			this.behavior = behavior;
			this.onSuccess = success;
			this.onFailure = failure;
		}

		public void Start()
		{
			behavior.StartCoroutine(WaitForRequest());
		}

		/// <summary>
		/// Replacing the callbacks with empty ones keeps a request already in flight from reporting
		/// after cancellation.
		/// </summary>
		public void Cancel()
		{
			this.isCancelled = true;
			onSuccess = delegate(string a) { };
			onFailure = delegate(string a) { };
		}

		IEnumerator WaitForRequest()
		{
			while (!isCancelled)
			{
				Task<string> request = get();
				while (!request.IsCompleted)
				{
					yield return null;
				}

				// check cancellation state
				if (isCancelled)
				{
					yield break;
				}

				if (request.Status == TaskStatus.RanToCompletion)
				{
					onSuccess(request.Result);
					yield break;
				}

				// onFailure fires on every failed attempt, as WWWRetriable's does.
				onFailure(request.Exception.GetBaseException().Message);

				// Same waits as WWWRetriable: 1, 3, 5, 7, 9, then 10 seconds.
				yield return new WaitForSeconds(retrySeconds);
				retrySeconds = Mathf.Min(retrySeconds + retryIncreaseRate, retryMaxSeconds);
			}
		}

		/// <summary>
		/// A status other than 2xx is an error, as it is for WWW.
		/// </summary>
		async Task<string> get()
		{
			using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
			{
				if (!response.IsSuccessStatusCode)
				{
					throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase);
				}
				return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			}
		}
	}
}
