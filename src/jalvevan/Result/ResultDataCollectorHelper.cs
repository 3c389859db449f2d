/*
 * Static helpers that build the pieces of a test result from server config and engine readings.
 * CreateResultConfig copies selected settings into ResultConfig objects.
 * CreateResultThroughputJSON turns a Reading into a JSON throughput block, optionally merging
 * per-connection stats parsed from a suite stats string. CreateUploadSection arranges the primary
 * and secondary upload readings under client and server keys. The remaining methods extract single
 * values: server selection, a Unix millisecond timestamp, whether upload is measured server-side,
 * and latency pings. Parse failures of the stats string are reported through
 * AnalyticsFactory.addDevMessage and produce no data.
 */
using Prime31.MessageKit;
using Jalvevan;
using Jalvevan.Analytics;
using Jalvevan.SharedSuite.Extension;
using Jalvevan.Result;
using Jalvevan.SharedSuite;
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using System;
using System.Collections.Generic;
using UnityEngine;

using Jalvevan.SharedSuite.Generated;
using Jalvevan.Server.Config.Generated;

namespace Jalvevan.Result {
	public class ResultDataCollectorHelper {

        public static void UpdateServerSelection(JSONResult result, String serverSelectionJSON) {
            // A null selection string leaves the result unchanged. Otherwise only the nested
            // serverSelection field is kept, serialized back to JSON text.
            if (serverSelectionJSON != null) {
                // unpackage the server selection string
                var serverSelectionField = JSONObject.Create(serverSelectionJSON);
                result.ServerSelection = serverSelectionField.GetField("serverSelection").ToString();
            }                
        }

		public static ResultConfig CreateResultConfig(DateTime timestamp, GlobalTestConfiguration.SelectedServerMethod method, settingsServersServer server, settingsConfig config, settingsClient client) {
			// The timestamp becomes epoch milliseconds formatted with the report culture; one
			// second after the epoch gives "1000".
			string retrievedAt = Convert.ToString(UnixTimeStampUTC(timestamp), GlobalConfiguration.REPORT_CULTURE_INFO);
			ResultConfig resultConfig = new ResultConfig {
				server = new ResultServer {
					id = server.id,
					selectionMethod = method.ToString(),
				},
				externalIp = client.ip,
				retrievedAt = retrievedAt,
                testMethod = "tcp",
                configTag = config.tag
			};

			// Stop settings are recorded if either the ending stop or the ending report is
			// enabled, and are null when both are off.
			resultConfig.stop = !config.dynamic.endStopEnabled && !config.dynamic.endReportEnabled ? null : new ResultStopConfig{
				femaPeriod = config.dynamic.femaPeriod,
				semaPeriod = config.dynamic.semaPeriod,
				stopCount = config.dynamic.stopCount,
				stopDelta = config.dynamic.stopDelta,
				stopEnabled = config.dynamic.endStopEnabled,
				reportEnabled = config.dynamic.endReportEnabled,
				loggingEnabled = config.dynamic.loggingEnabled,
				useAverageForStopCalculation = config.dynamic.stopUseAverage
			};

			resultConfig.download = new ResultThroughputConfig{
				startConns = config.downloadThreadCount,
				scaling = !config.dynamic.enableDownloadConnScaling ? null : new ResultScalingConfig{
					enabled = config.dynamic.enableDownloadConnScaling,
					minLatencyToEnable = config.dynamic.downloadConnScalingMinLatency,
					minBandwidthToEnable = config.dynamic.downloadConnScalingMinBandwidth,
					estimatedWindowSize = config.dynamic.downloadConnScalingWindowSize,
					maxConnections= config.dynamic.downloadMaxConnections
				}
			};

			resultConfig.upload = new ResultThroughputConfig{
				startConns = config.uploadThreadCount,
				scaling = !config.dynamic.enableUploadConnScaling ? null : new ResultScalingConfig{
					enabled = config.dynamic.enableUploadConnScaling,
					minLatencyToEnable = config.dynamic.uploadConnScalingMinLatency,
					minBandwidthToEnable = config.dynamic.uploadConnScalingMinBandwidth,
					estimatedWindowSize = config.dynamic.uploadConnScalingWindowSize,
					maxConnections = config.dynamic.uploadMaxConnections
				}
			};

			return resultConfig;
		}

		public static JSONObject CreateResultThroughputJSON(int max_depth, Reading reading, ConnectionScaling scalingConfig, string suiteStatsJson, string fieldName)
		{
			var data = new ResultThroughput
			{
				bytes = reading.bytes,
				elapsed = reading.elapsed,
				speed = reading.bandwidth
			};
			JSONObject ret = ObjectExtension.AsJSON(data, max_depth);

			// Per-connection stats come from the connectionStats object inside the fieldName
			// section. Each of its fields is copied to the top level of the throughput block. On a
			// parse error the error is reported and the block is returned without these stats.
			if (!string.IsNullOrEmpty (suiteStatsJson)) {
				JSONObject suite_stats = null;
				try {
					suite_stats = new JSONObject (suiteStatsJson, 100, false, false);
				} catch (Exception e) {
					AnalyticsFactory.addDevMessage (e.ToString ());
				}
				JSONObject method_stats = suite_stats != null ? suite_stats.GetField (fieldName) : null;
				JSONObject member_stats = null;
				// A missing section or a missing connectionStats object skips the merge.
				if (method_stats) {
					member_stats = method_stats.GetField ("connectionStats");
				}
				if (member_stats) {
					foreach (string field in member_stats.keys) {
						ret.AddField (field, member_stats.GetField (field));
					}
				}
			}

			var dynamicStop = reading.dynamicStop;
			// A "stop" block with the bytes, elapsed time and bandwidth at the dynamic stop is
			// added only when the reading's dynamic stop fired.
			if (dynamicStop.stopped) {
				ret.AddField ("stop", ObjectExtension.AsJSON (new ResultThroughput
				{
					bytes = dynamicStop.bytes,
					elapsed = dynamicStop.elapsed,
					speed = dynamicStop.bandwidth
				}, max_depth));
			}
			// The final connection count is recorded only when connection scaling is enabled for
			// this stage.
			if (scalingConfig.enabled) {
				ret.AddField ("scaling", ObjectExtension.AsJSON (new ResultScaling
				{
					finalConns = reading.numConnections,
				}, max_depth));
			}

			return ret;
		}

        public static JSONObject CreateUploadSection(int MAX_DEPTH, Reading reading, Suite suite, settingsConfig config)
		{
			JSONObject objectUpload = new JSONObject();

			// default to upload preferred primary measure method
			JSONObject primaryReading = CreateResultThroughputJSON(MAX_DEPTH, reading, suite.getConfig().getDynamic().scaling.upload, null, null);
			JSONObject secondaryReading = null;
            if (reading.secondaryReading != null) {
				secondaryReading = CreateResultThroughputJSON(MAX_DEPTH, reading.secondaryReading, suite.getConfig().getDynamic().scaling.upload, null, null);
			}

            // The primary reading goes under the key of its measure method and the secondary under
            // the other key. For example, a client-measured reading with a secondary gives client,
            // primary = "client", and server.
            if (reading.m_measureMethod == BandwidthMeasureMethod.BandwidthMeasureMethodClient) {
				objectUpload.AddField("client", primaryReading);
				objectUpload.AddField("primary", "client");
				if (secondaryReading != null) {
					objectUpload.AddField("server", secondaryReading);
				}
			} else {
				objectUpload.AddField("server", primaryReading);
				objectUpload.AddField("primary", "server");
				if (secondaryReading != null) {
					objectUpload.AddField("client", secondaryReading);
				}
			}
			return objectUpload;
		}

		public static long UnixTimeStampUTC(DateTime time)
		{
			// ToUniversalTime treats a time of Unspecified kind as local. Subtracting the
			// Unspecified-kind epoch ignores kinds, and the cast drops fractional milliseconds, so
			// 1.0005 seconds after the epoch gives 1000.
			DateTime zuluTime = time.ToUniversalTime();
			DateTime unixEpoch = new System.DateTime(1970, 1, 1);
			return (long) (zuluTime.Subtract(unixEpoch)).TotalMilliseconds;        
		}

		public static bool GetServerUploadEnabled(VectorStageConfig configs)
		{
			bool server_upload = false;
			// If several upload stages exist, the last one decides; with no upload stage the
			// result is false.
			foreach (StageConfig cfg in configs)
            {
				if (cfg.type == StageType.StageTypeUpload)
                {
					server_upload = cfg.primaryMeasureMethod == BandwidthMeasureMethod.BandwidthMeasureMethodServer;
                }
			}
			return server_upload;
		}

		public static List<float> GetLatencyPings(string suiteStatsJson)
		{
			List<float> latencies = new List<float> ();
			// Null or empty stats, or stats that fail to parse, give an empty list.
			if (!string.IsNullOrEmpty (suiteStatsJson)) {
				JSONObject suite_stats = null;
				try {
					suite_stats = new JSONObject (suiteStatsJson, 100, false, false);
				} catch(Exception e){
					AnalyticsFactory.addDevMessage (e.ToString ());
				}
				if (suite_stats != null) {
					JSONObject latencyDict = suite_stats.GetField ("latency");
					if (latencyDict) {
						JSONObject pings = latencyDict.GetField ("pings");

						// Pings are copied in order, as floats, from the pings array in the
						// latency section.
						for (int i = 0; i < pings.Count; ++i) {
							float pingMs = pings.list [i].n;
							latencies.Add (pingMs);
						}
					}
				}
              
				return latencies;
			}
			return latencies;
		}
	}
}
