using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

using Prime31.MessageKit;
using Jalvevan.ResultHash;
using Jalvevan.Store.DataModel;
using Assets.Jalvevan.Result;
using Jalvevan.Result;

namespace Jalvevan
{
	public class ResultUploadHandler : MonoBehaviour, TestLifeCycle
	{
		/// <summary>
		/// Batch size passed to UploadFromLocalStore when updateDB triggers a retry from the store.
		/// </summary>
		public static int MAX_UPLOAD_RESULTS = 10;
		/// <summary>
		/// A result is dropped once its failure count exceeds this, so with 3 it survives three
		/// failed sends and is removed on the fourth.
		/// </summary>
		public static int MAX_TRY_COUNT = 3;
		/// <summary>
		/// Minimum gap between store retries in updateDB; compared against lastUploadTime with a
		/// strict greater-than.
		/// </summary>
		public static int TRY_EVERY_MINUTES = 10;
		private static string CACHE_HEADER = "X-Cache-Id";
		private static string TRANSFER_ENCODING_HEADER = "X-Transfer-Encoding";
		private static string CONTENT_TYPE = "application/octet-stream; charset=utf-8";
		/// <summary>
		/// One client is shared by every send; WWWUtil.SetUserAgent configures it in Awake.
		/// </summary>
		private readonly HttpClient client = new HttpClient();
		/// <summary>
		/// Starting at MinValue makes the first updateDB call always exceed TRY_EVERY_MINUTES, so
		/// the first completed send also triggers a store retry.
		/// </summary>
		private DateTime lastUploadTime = DateTime.MinValue;
		private ResultDataCollector resultCollector;
		private JSONObject unityData;
		/// <summary>
		/// Filled from message handlers and updateDB and drained by Update; every access goes
		/// through uploadQueueLock.
		/// </summary>
		private Queue<UploadContext> uploadQueue = new Queue<UploadContext>();
		private object uploadQueueLock = new object();

		/// <summary>
		/// Holds everything one POST needs so a request can be built when a result arrives and sent
		/// later from Update, with Models kept so updateDB knows which stored results the reply
		/// concerns.
		/// </summary>
		class UploadContext
		{
			public Dictionary<string, string> Headers { get; set; }
			public byte[] Payload { get; set; }
			public string Url { get; set; }
			public List<JSONResult> Models { get; set; }
			public UploadContext(Dictionary<string, string> headers, byte[] payload, string url, List<JSONResult> models)
			{
				Headers = headers;
				Payload = payload;
				Url = url;
				Models = models;
			}
		}

		/// <summary>
		/// This method is used to upload locally persisted results
		/// </summary>
		public void UploadFromLocalStore(int max)
		{
			// Without a persistence manager there is no store to read, so nothing is queued.
			if (GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager() == null) return;

			List<JSONResult> models = new List<JSONResult>();

			String appVersion = null;
			String deviceId = null;

			StringBuilder jsonArray = new StringBuilder();
			// LoadResults decides which results come back; at most max are expected. The app
			// version and device id of the first result are used to salt the whole batch.
			foreach (JSONResult result in GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().LoadResults(max))
			{
				if (appVersion == null)
				{
					appVersion = result.AppVersion;
					deviceId = result.DeviceId;
				}

				jsonArray.AppendFormat("{0},", buildJSON(result));
				models.Add(result);
			}

			// An empty store yields an empty builder and no upload. Otherwise the trailing comma
			// is cut and brackets added, so two results become "[{...},{...}]".
			if (jsonArray.Length > 0)
			{
				jsonArray.Insert(0, "[");
				String jsonString = jsonArray.ToString();
				jsonString = jsonString.Substring(0, jsonString.Length - 1);
				jsonString += "]";

				encodeAndUpload(jsonString, appVersion, deviceId, models);
			}
		}

		/// <summary>
		/// This method uploads test results incrementally if possible
		/// </summary>
		private void encodeAndUpload(JSONResult model)
		{
			String payload = buildJSON(model);

			List<JSONResult> models = new List<JSONResult>(1);
			models.Add(model);

			// A single result is sent as a bare JSON object, not wrapped in an array as
			// UploadFromLocalStore does.
			encodeAndUpload(payload, model.AppVersion, model.DeviceId, models);
		}

		private void updateDB(string response, string error, List<JSONResult> models)
		{
			// Success needs both a non-empty reply and no error; an OK status with an empty body
			// still goes to the failure branch and counts against every model in the batch.
			if (!string.IsNullOrEmpty(response) && string.IsNullOrEmpty(error))
			{
				foreach (JSONResult model in models)
				{
					// Observers are notified before the result is removed from the store.
					MessageKit<JSONResult>.post(UploadEvent.UPLOAD_SUCCESS, model);
					GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().RemoveResult(model);
				}
			}
			else
			{
				foreach (JSONResult model in models)
				{
					updateStoreErrorCount(model);
				}
			}

			// Runs after every send, successful or not, so stored results are retried only as a
			// side effect of uploads finishing.
			TimeSpan diff = DateTime.UtcNow - lastUploadTime;
			if (diff.TotalMinutes > TRY_EVERY_MINUTES)
			{
				lastUploadTime = DateTime.UtcNow;

				UploadFromLocalStore(MAX_UPLOAD_RESULTS);
			}
		}

		/// <summary>
		/// This method encodes the provided payload using our two-way hashing facility.  It then uploads the obfuscated data
		/// </summary>
		private void encodeAndUpload(string jsonString, string appVersion, string deviceId, List<JSONResult> models)
		{
			// build the salt
			Salter salter = new Salter(appVersion, deviceId);

			// hash the json data
			Digester digester = new Digester(salter);
			String seed = digester.Hash(jsonString);

			// encrypt the json data
			Obfuscator obfuscator = new Obfuscator();
			String obf = obfuscator.encode(seed, Encoding.UTF8.GetBytes(jsonString));

			// The same seed is both the key given to encode and the value of the X-Cache-Id
			// header, so the receiver gets it with the encoded body.
			upload(obf, seed, models);
		}

		private void upload(string obfPayload, string seed, List<JSONResult> models)
		{
			Dictionary<string, string> headers = new Dictionary<string, string>(3);
			headers.Add(CACHE_HEADER, seed);
			headers.Add(TRANSFER_ENCODING_HEADER, "base64");
			// Content-Type is carried in the same dictionary and later added to the content
			// headers in uploadHttpClient, not set separately.
			headers.Add("Content-Type", CONTENT_TYPE);

			// The endpoint is read at enqueue time, so a config change affects only contexts
			// queued afterwards.
			String url = GlobalTestConfiguration.Instance.GetResultUploadConfig().endpoint;

			byte[] obfData = Encoding.UTF8.GetBytes(obfPayload);

			lock(uploadQueueLock)
			{
				uploadQueue.Enqueue(new UploadContext(
						headers,
						obfData,
						url,
						models
					));
			}

		}

		private int removeFromStore(JSONResult model)
		{
			return GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().RemoveResult(model);
		}

		private void updateStoreErrorCount(JSONResult model)
		{
			// The incremented count is written back through UpdateResult unless the limit is
			// passed; for example NumFailures 3 becomes 4, which exceeds MAX_TRY_COUNT 3, so the
			// result is removed instead.
			model.NumFailures = model.NumFailures + 1;

			if (model.NumFailures > MAX_TRY_COUNT)
			{
				removeFromStore(model);
				// Observers get the exceptions text passed through ToLength(256), or an empty
				// string when there is none.
				MessageKit<string>.post(UploadEvent.UPLOAD_FAILED, model.Exceptions != null ? model.Exceptions.ToLength(256) : "");
			}
			else
			{
				GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(model);
			}
		}

		private string buildJSON(JSONResult model)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("{");

			// The guid entry always exists, so the builder always ends in a comma that the
			// Substring below removes before the closing brace.
			builder.AppendFormat("\"guid\": \"{0}\",", model.Guid);
			addNonNullValue(builder, "app", model.App);
			addNonNullValue(builder, "config", model.Config);
			addNonNullValue(builder, "device", model.Device);
			addNonNullValue(builder, "user", model.User);
			addNonNullValue(builder, "start", model.Start);
			addNonNullValue(builder, "end", model.End);
			addNonNullValue(builder, "packetLoss", model.PacketLoss);
			addNonNullValue(builder, "serverSelection", model.ServerSelection);

			// Errors are attached to the first missing stage in the order latency, download,
			// upload. With latency present, download null and Exceptions set, a "download" error
			// block is written and no upload entry at all, because the upload branch requires
			// Download.
			if (model.Latency == null && !String.IsNullOrEmpty(model.Exceptions))
			{
				builder.Append(createError("latency", model.Exceptions));
			}
			else if (model.Latency != null)
			{
				addNonNullValue(builder, "latency", model.Latency);
			}

			if (model.Latency != null && model.Download == null && !String.IsNullOrEmpty(model.Exceptions))
			{
				builder.Append(createError("download", model.Exceptions));
			}
			else if (model.Download != null)
			{
				addNonNullValue(builder, "download", model.Download);
			}

			if (model.Download != null && model.Upload == null && !String.IsNullOrEmpty(model.Exceptions))
			{
				builder.Append(createError("upload", model.Exceptions));
			}
			else if (model.Upload != null)
			{
				addNonNullValue(builder, "upload", model.Upload);
			}

			// When all three stages exist, Exceptions goes into a top-level "error" field instead.
			if (model.Latency != null && model.Download != null && model.Upload != null && !String.IsNullOrEmpty(model.Exceptions))
			{
				builder.AppendFormat("\"error\": {0},", model.Exceptions);
			}

			String val = builder.ToString();
			val = val.Substring(0, val.Length - 1);
			val += "}";

			return val;
		}

		private String createError(String block, String exceptions)
		{
			// The doubled braces are String.Format escapes for literal braces; the trailing comma
			// matches the one every other field leaves for buildJSON to trim.
			return String.Format("\"{0}\": {{ \"error\": {{ \"exception\": {1} }} }},", block, exceptions);
		}

		private void addNonNullValue(StringBuilder builder, String key, System.Object val)
		{
			// Values are written with their own string form and no quoting, so each model property
			// must already render as a JSON value.
			if (key == null || val == null) return;
			builder.AppendFormat("\"{0}\": {1},", key, val);
		}

		public void AppSuspended()
		{
			// resultCollector is set only once the READY message from Start has been handled, so
			// these TestLifeCycle calls rely on Start having run.
			resultCollector.AppSuspended();
		}

		public Boolean IsTestInProgress()
		{
			return resultCollector.IsDataCollectionInProgress();
		}

		private ResultDevice newDevice()
		{
			ResultDevice device = new ResultDevice()
			{
				systemFamily = SystemInfo.operatingSystemFamily.ToString(),
				version = SystemInfo.operatingSystem,
			};

			String arch = "unknown";
			// Lower-casing makes the checks case-insensitive, and "64bit" is tested first, so a
			// string containing both "64bit" and "arm" reports x64.
			String osDetail = SystemInfo.operatingSystem.ToLower();
			if (osDetail.Contains("64bit")) arch = "x64";
			else if (osDetail.Contains("32bit")) arch = "x86";
			else if (osDetail.Contains("arm")) arch = "ARM";

			device.architecture = arch;
			device.manufacturer = SystemInfo.deviceName;
			device.model = SystemInfo.deviceModel;
			device.id = SystemInfo.deviceUniqueIdentifier;

			return device;
		}

		private void Awake()
		{
			WWWUtil.SetUserAgent(client);
			// Registering both observers here, before Start posts READY, ensures this component
			// receives its own collector.
			MessageKit<ResultDataCollector>.addObserver(ResultDataCollectorEvent.READY, onDataCollectorReady);
			MessageKit<JSONResult>.addObserver(ResultDataCollectorEvent.COMPLETED, encodeAndUpload);
		}

		private void onDataCollectorReady(ResultDataCollector collector)
		{
			resultCollector = collector;
		}

		private void Start()
		{
			JSONObject unityInfo = tryGetUnityInfo();

			ResultDevice device = newDevice(); 

			// The userId preference falls back to null when it has never been set.
			ResultDataCollector collector = new ResultDataCollectorStandalone(
				PlayerPrefs.GetString("userId", null),
				Application.productName,
				device,
				unityInfo.GetField("applicationInfo"),
				unityInfo.GetField("systemInfo") 
			);

			MessageKit<ResultDataCollector>.post(ResultDataCollectorEvent.READY, collector);
		}

		private void Update()
		{
			// At most one context is sent per frame. uploadHttpClient runs only up to its first
			// await while the lock is held, so the rest of the send happens outside it.
			lock (uploadQueueLock)
			{
				if (uploadQueue.Count > 0)
				{
					UploadContext context = uploadQueue.Dequeue();
					uploadHttpClient(context);
				}
			}
		}

		/// <summary>
		/// async void means Update cannot observe completion or exceptions, so every failure is
		/// caught inside and turned into the error string passed to updateDB.
		/// </summary>
		async void uploadHttpClient(UploadContext context)
		{
			string error = null;
			string body = null;
			string status = null;

			try 
			{
				var content = new ByteArrayContent(context.Payload);
				foreach (var kvp in context.Headers)
				{
					content.Headers.Add(kvp.Key, kvp.Value);
				}

				var response = await client.PostAsync(context.Url, content);

				status = response.StatusCode.ToString();

				// Only 200 counts as success; any other status puts the reply body into error and
				// leaves body null, which sends updateDB down its failure path.
				if (response.StatusCode == System.Net.HttpStatusCode.OK)
				{
					body = await response.Content.ReadAsStringAsync();
				}
				else
				{
					error = await response.Content.ReadAsStringAsync();
				}
			} 
			catch(Exception e)
			{
				error = "An unknown error occurred with exception: " + e;
			}

			StringBuilder msg = new StringBuilder();
			msg.Append("Transferred payload with guids ");
			foreach (JSONResult model in context.Models)
			{
				msg.Append(model.Guid);
				msg.Append(" ");
			}

			if (!String.IsNullOrEmpty(status))
			{
				msg.Append(" with code ");
				msg.Append(status);
			}

			msg.Append(" and message ");
			msg.Append(body);

			if (!String.IsNullOrEmpty(error))
			{
				msg.Append(" and error ");
				msg.Append(error);
			}
			
			// Body and error are appended even when null; StringBuilder.Append of a null string
			// adds nothing.
			Debug.Log(msg.ToString());

			updateDB(body, error, context.Models);
		}

		IEnumerator uploadWWW(UploadContext context)
		{
			WWW www = new WWW(context.Url, context.Payload, context.Headers);

			yield return www;

			StringBuilder builder = new StringBuilder();
			builder.Append("Transferred payload with guids ");
			foreach (JSONResult model in context.Models)
			{
				builder.Append(model.Guid);
				builder.Append(" ");
			}

			if (www.responseHeaders != null && www.responseHeaders.ContainsKey("STATUS"))
			{
				builder.Append(" with code ");
				builder.Append(www.responseHeaders["STATUS"]);
			}

			builder.Append(" and message ");
			builder.Append(www.text);

			if (www.error != null)
			{
				builder.Append(" and error ");
				builder.Append(www.error);
			}

			Debug.Log(builder.ToString());

			updateDB(www.text, www.error, context.Models);
		}

		/// <summary>
		/// Builds an object with "systemInfo" and "applicationInfo" children that Start passes to
		/// the collector. If any property read throws, the exception is logged and topObj is
		/// returned without either child, since both are attached only at the end of the try block.
		/// </summary>
		public JSONObject tryGetUnityInfo()
		{
			JSONObject topObj = new JSONObject(JSONObject.Type.OBJECT);

			try { 
				JSONObject systemObj = new JSONObject(JSONObject.Type.OBJECT);
				JSONObject applicationObj = new JSONObject(JSONObject.Type.OBJECT);

				systemObj.AddField("batteryLevel", SystemInfo.batteryLevel);
				systemObj.AddField("batteryStatus", SystemInfo.batteryStatus.ToString());
				systemObj.AddField("deviceModel", SystemInfo.deviceModel);
				systemObj.AddField("deviceName", SystemInfo.deviceName);
				systemObj.AddField("deviceType", SystemInfo.deviceType.ToString());
				systemObj.AddField("deviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);
				systemObj.AddField("graphicsDeviceID", SystemInfo.graphicsDeviceID);
				systemObj.AddField("graphicsDeviceName", SystemInfo.graphicsDeviceName);
				systemObj.AddField("graphicsDeviceType", SystemInfo.graphicsDeviceType.ToString());
				systemObj.AddField("graphicsDeviceVendor", SystemInfo.graphicsDeviceVendor);
				systemObj.AddField("graphicsDeviceVendorID", SystemInfo.graphicsDeviceVendorID);
				systemObj.AddField("graphicsDeviceVersion", SystemInfo.graphicsDeviceVersion);
				systemObj.AddField("graphicsMemorySize", SystemInfo.graphicsMemorySize);
				systemObj.AddField("graphicsMultiThreaded", SystemInfo.graphicsMultiThreaded);
				systemObj.AddField("graphicsShaderLevel", SystemInfo.graphicsShaderLevel);
				systemObj.AddField("graphicsUVStartsAtTop", SystemInfo.graphicsUVStartsAtTop);
				systemObj.AddField("maxCubemapSize", SystemInfo.maxCubemapSize);
				systemObj.AddField("maxTextureSize", SystemInfo.maxTextureSize);
				systemObj.AddField("operatingSystem", SystemInfo.operatingSystem);
				systemObj.AddField("operatingSystemFamily", SystemInfo.operatingSystemFamily.ToString());
				systemObj.AddField("processorCount", SystemInfo.processorCount);
				systemObj.AddField("processorFrequency", SystemInfo.processorFrequency);
				systemObj.AddField("processorType", SystemInfo.processorType);
				systemObj.AddField("supportedRenderTargetCount", SystemInfo.supportedRenderTargetCount);
				systemObj.AddField("supports2DArrayTextures", SystemInfo.supports2DArrayTextures);
				systemObj.AddField("supports3DRenderTextures", SystemInfo.supports3DRenderTextures);
				systemObj.AddField("supports3DTextures", SystemInfo.supports3DTextures);
				systemObj.AddField("supportsAccelerometer", SystemInfo.supportsAccelerometer);
				systemObj.AddField("supportsAudio", SystemInfo.supportsAudio);
				systemObj.AddField("supportsComputeShaders", SystemInfo.supportsComputeShaders);
				systemObj.AddField("supportsCubemapArrayTextures", SystemInfo.supportsCubemapArrayTextures);
				systemObj.AddField("supportsGyroscope", SystemInfo.supportsGyroscope);
				systemObj.AddField("supportsImageEffects", SystemInfo.supportsImageEffects);
				systemObj.AddField("supportsInstancing", SystemInfo.supportsInstancing);
				systemObj.AddField("supportsLocationService", SystemInfo.supportsLocationService);
				systemObj.AddField("supportsMotionVectors", SystemInfo.supportsMotionVectors);
				systemObj.AddField("supportsRawShadowDepthSampling", SystemInfo.supportsRawShadowDepthSampling);
				systemObj.AddField("supportsRenderToCubemap", SystemInfo.supportsRenderToCubemap);
				systemObj.AddField("supportsShadows", SystemInfo.supportsShadows);
				systemObj.AddField("supportsSparseTextures", SystemInfo.supportsSparseTextures);
				systemObj.AddField("supportsVibration", SystemInfo.supportsVibration);
				systemObj.AddField("systemMemorySize", SystemInfo.systemMemorySize);
				systemObj.AddField("usesReversedZBuffer", SystemInfo.usesReversedZBuffer);

				applicationObj.AddField("absoluteURL", Application.absoluteURL);
				applicationObj.AddField("backgroundLoadingPriority", Application.backgroundLoadingPriority.ToString());
				applicationObj.AddField("buildGUID", Application.buildGUID);
				applicationObj.AddField("cloudProjectId", Application.cloudProjectId);
				applicationObj.AddField("companyName", Application.companyName);
				applicationObj.AddField("dataPath", Application.dataPath);
				applicationObj.AddField("genuine", Application.genuine);
				applicationObj.AddField("genuineCheckAvailable", Application.genuineCheckAvailable);
				applicationObj.AddField("identifier", Application.identifier);
				applicationObj.AddField("installerName", Application.installerName);
				applicationObj.AddField("installMode", Application.installMode.ToString());
				applicationObj.AddField("internetReachability", Application.internetReachability.ToString());
				applicationObj.AddField("isConsolePlatform", Application.isConsolePlatform);
				applicationObj.AddField("isEditor", Application.isEditor);
				applicationObj.AddField("isFocused", Application.isFocused);
				applicationObj.AddField("isMobilePlatform", Application.isMobilePlatform);
				applicationObj.AddField("isPlaying", Application.isPlaying);
				applicationObj.AddField("persistentDataPath", Application.persistentDataPath);
				applicationObj.AddField("platform", Application.platform.ToString());
				applicationObj.AddField("productName", Application.productName);
				applicationObj.AddField("runInBackground", Application.runInBackground);
				applicationObj.AddField("sandboxType", Application.sandboxType.ToString());
				applicationObj.AddField("streamedBytes", Application.streamedBytes);
				applicationObj.AddField("streamingAssetsPath", Application.streamingAssetsPath);
				applicationObj.AddField("systemLanguage", Application.systemLanguage.ToString());
				applicationObj.AddField("targetFrameRate", Application.targetFrameRate);
				applicationObj.AddField("temporaryCachePath", Application.temporaryCachePath);
				applicationObj.AddField("unityVersion", Application.unityVersion);
				applicationObj.AddField("version", Application.version);

				topObj.AddField("systemInfo", systemObj);
				topObj.AddField("applicationInfo", applicationObj);
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}

			return topObj;
		}
	}
}
