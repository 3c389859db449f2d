/*
 * Builds one JalvevanResult per test run from TestRunner events and stores it in SQLite. It also
 * serves summaries, lists and deletions, with callbacks for saves and removals. ENGINE_INIT
 * supplies each runner, whose server, client, location and guid are copied into fields before its
 * handlers are attached. A Start event or an IP lookup creates the shared currentResult. Latency
 * and Download events fill it in, and Upload inserts the row, raises OnSaved and clears it for the
 * next run.
 */
using SQLite;
using Prime31.MessageKit;
using Jalvevan.Analytics;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Store.DataModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Jalvevan.Util;

namespace Jalvevan.Store {
	public class ResultPersistenceManager {
		/// <summary>
		/// Filled by column name from the aliases in GetSummary's query.
		/// </summary>
		public class Summary {
			public int Count {
				get;
				set;
			}

			public long Highest {
				get;
				set;
			}

			public long Average {
				get;
				set;
			}
		}

		private SQLiteConnection connection;
		/// <summary>
		/// Holds the run being assembled across handler calls; it is null between an Upload and the
		/// next Start or IP lookup.
		/// </summary>
		private JalvevanResult currentResult;

		private settingsServersServer server;
		private settingsClient client;
		private GPSLocation location;
		private string guid;

		/// <summary>
		/// The empty delegates let these callbacks be invoked with no subscribers without a null
		/// check.
		/// </summary>
		public OnResultSaved OnSaved = delegate {};
		public OnResultRemoved OnRemoved = delegate {};
		public delegate void OnResultSaved(JalvevanResult result);

		public delegate void OnResultRemoved(JalvevanResult result, bool allResults = false);

		public ResultPersistenceManager(SQLiteConnection conn) {
			connection = conn;
			// Registers for ENGINE_INIT carrying a TestRunner, so each new runner's server, client,
			// location and guid are captured before its handlers fire.
			MessageKit<TestRunner>.addObserver(EngineEvent.ENGINE_INIT, addHandlers);
		}

		public Summary GetSummary() {
			Summary result = null;
			try {
				// Aggregates Download over every stored result and returns a single row; any query
				// failure is logged and gives an all-zero Summary.
				result = connection.Query<Summary>("select count(id) as 'Count', max(Download) as 'Highest', avg(Download) as 'Average' from JalvevanResult")[0];
			} catch (Exception e) {
				Debug.Log(e);
				result = new Summary();
			}
			return result;
		}

		public IEnumerable LoadResults(int max) {
			// Newest first and at most max rows. The query runs lazily, only when the caller
			// iterates.
			foreach (JalvevanResult r in connection.Table<JalvevanResult>().OrderByDescending(r => r.StartedDate).Take(max)) {
				yield return r;
			}
		}

		public JalvevanResult GetResult(int resultId) {
			// Runs one query to count and another to fetch; it returns null when no row has that
			// Id.
			var results = connection.Table<JalvevanResult>().Where(r => r.Id.Equals(resultId));
			if (results.Count() > 0) {
				return results.First();
			}
			return null;
		}

		public int RemoveResult(JalvevanResult result) {
			// Deletes by primary key; OnRemoved fires only when exactly one row went away.
			int count = connection.Delete(result);
			if (count == 1) {
				OnRemoved(result);
			}
			return count;
		}

		public int RemoveAll() {
			var result = connection.DeleteAll<JalvevanResult>();
			// OnRemoved fires with null and true even when the table was already empty.
			OnRemoved(null, true);
			return result;
		}

		/// <summary>
		/// Each new runner overwrites these fields, so later Start events use the latest runner's
		/// server, client and location.
		/// </summary>
		private void addHandlers(TestRunner runner) {
			server = runner.Server;
			client = runner.Client;
			location = runner.Location;
			guid = runner.TestGuid;

			runner.addStartHandler(startedHandler);
			runner.addProgressHandler(progressHandler);
			runner.addEndHandler(endedHandler);
			runner.addIpLookupHandler(ipLookupHandler);
		}

		/// <summary>
		/// Only Start is handled; other events passed here change nothing.
		/// </summary>
		private void startedHandler(ProgressListener.TestEvent evt, Suite suite) {
			switch (evt) {
				case ProgressListener.TestEvent.Start:
					// Reuses a row that an earlier IP lookup created, keeping its IP fields.
					initCurrentResult();
					currentResult.Guid = guid;
					// If reading local time throws, UTC is used instead.
					try {
						currentResult.StartedDate = DateTime.Now;
					} catch (Exception) {
						currentResult.StartedDate = DateTime.UtcNow;
					}
					// long.Parse throws if the server id is not numeric.
					currentResult.ServerId = long.Parse(server.id);
					currentResult.ServerName = server.name;
					currentResult.ServerUrl = server.url;
					currentResult.Sponsor = server.sponsor;
					currentResult.PublicIp = client.ip;
					currentResult.ClientName = client.isp;
					// Without a location, Latitude and Longitude stay at 0.
					if (location != null) {
						currentResult.Latitude = location.latitude;
						currentResult.Longitude = location.longitude;
					}
					currentResult.PreDeviceIp = NetworkUtil.GetLocalIp(false);
					currentResult.connectionType = NetworkUtil.GetConnectionType();
					break;
				default:
					break;
			}
		}

		private void progressHandler(ProgressListener.TestEvent evt, Suite suite, Reading reading) {
			//Do nothing
		}

		private void endedHandler(ProgressListener.TestEvent evt, Suite suite, Reading reading, settingsConfig config) {
			// Events arriving before Start, or after Upload has cleared the row, are ignored.
			if (currentResult == null) {
				return;
			}
			switch (evt) {
				case ProgressListener.TestEvent.Latency:
					currentResult.Latency = reading.latency;
					currentResult.Jitter = reading.jitter;
					break;
				case ProgressListener.TestEvent.Download:
					currentResult.Download = reading.bandwidth;
					currentResult.DownloadBytes = reading.bytes;
					currentResult.PacketsSent = reading.numSentPackets;
					// Takes the non-primary servers that carried download traffic from the suite's
					// stats JSON.
					SecondaryServer[] secondaryServersInfo = getSecondaryServers(suite.getSuiteStatsJson(), "download", suite.getConfig().getServersUnderTest(), currentResult.ServerId);
					// getSecondaryServers returns an array even when it finds none, so an empty
					// list is stored as "[]".
					if(secondaryServersInfo != null) {
						currentResult.DownloadSecondaryServers = secondaryServersInfo;
					}
					break;
				case ProgressListener.TestEvent.Upload:
					currentResult.Upload = reading.bandwidth;
					currentResult.UploadBytes = reading.bytes;
					currentResult.PacketsReceived = reading.numReceivedPackets;
					// Upload is treated as the final stage; the row is inserted here with whatever
					// the earlier events filled in.
					connection.Insert(currentResult);
					OnSaved(currentResult);
					// Clearing lets the next Start or IP lookup begin a fresh row.
					currentResult = null;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Linear search by id; it returns null when the id is not in the configured list.
		/// </summary>
		private SecondaryServer getSecondaryServer(int id, VectorServerConfig config) {
			for (int i = 0; i < config.Count; i++) {
				Jalvevan.SharedSuite.Generated.Server server = config[i];
				if (server.id == id) {
					return new SecondaryServer(server.name, server.sponsor);
				}
			}
			return null;
		}

		/// <summary>
		/// Walks stage → connectionStats → servers in the stats JSON, skips the primary id and
		/// keeps configured matches. For example, ids 10, 22 and 35 with primary 10 look up 22 and
		/// 35, and any that are not configured are dropped.
		/// </summary>
		private SecondaryServer[] getSecondaryServers(string suiteStatsJson, string stageString, VectorServerConfig config, long primaryServerId) {
			List<SecondaryServer> secondaryServersInfo = new List<SecondaryServer>();
			if (!string.IsNullOrEmpty(suiteStatsJson)) {
				JSONObject suiteStats = null;
				try {
					// A parse failure is reported to analytics, and the method then returns an
					// empty array.
					suiteStats = new JSONObject(suiteStatsJson, 100, false, false);
				} catch (Exception e) {
					AnalyticsFactory.addDevMessage(e.ToString());
				}
				if (suiteStats != null) {
					JSONObject stageJson = suiteStats.GetField(stageString);
					// JSONObject converts to bool, so each check stops the walk at the first
					// missing level.
					if (stageJson) {
						JSONObject connectionStatsJson = stageJson.GetField("connectionStats");
						if (connectionStatsJson) {
							JSONObject serversJson = connectionStatsJson.GetField("servers");
							if (serversJson) {
								for (int i = 0; i < serversJson.Count; i++) {
									long id = serversJson[i].GetField("id").i;
									if (id != primaryServerId) {
										// The id is narrowed to int to match the configured server
										// ids.
										SecondaryServer secondaryServer = getSecondaryServer((int)id, config);
										if (secondaryServer != null) {
											secondaryServersInfo.Add(secondaryServer);
										}
									}
								}
							}
						}
					}
				}
			}
			return secondaryServersInfo.ToArray();
		}

		/// <summary>
		/// An IP lookup can arrive before or after Start; both paths call initCurrentResult, so
		/// they fill the same row.
		/// </summary>
		private void ipLookupHandler(string serverIp, IpInfo info) {
			string externalIp = info.external;
			string internalIp = info.internal_.ip;
			initCurrentResult();
			currentResult.ExternalIp = externalIp;
			currentResult.InternalIp = internalIp;
		}

		/// <summary>
		/// Creates a row only when none exists, so fields that earlier handlers set survive.
		/// </summary>
		private void initCurrentResult() {
			if (currentResult == null) {
				currentResult = new JalvevanResult();
			}
		}
	}
}
