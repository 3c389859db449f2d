/*
 * Defines the SQLite row for one completed test run. Raw values are stored as columns, and
 * [Ignore] properties derive display units from them. Samples and secondary servers are kept as
 * JSON strings and exposed as typed arrays that convert on each get and set.
 */
using System;
using System.Text;
using UnityEngine;
using SQLite;

namespace Jalvevan.Store.DataModel {
	/// <summary>
	/// Indexes on Guid, Download and StartedDate support lookup by run and sorting by date or
	/// speed.
	/// </summary>
	public class JalvevanResult {
		public enum LocationSource {
			Unknown,
			Gps,
			Ip
		}

		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		[Indexed]
		public string Guid { get; set; }

		public NetworkConnectionType.ConnectionType connectionType { get; set; }

		// LOCATION FIELDS
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }
		// READING FIELDS
		[Indexed]
		public long Download { get; set; }
		/// <summary>
		/// Upload is in bytes per second, like Download; UploadMbps shows the scale.
		/// </summary>
		public long Upload { get; set; }
		// Store as uS
		public long Latency { get; set; }
		// SERVER FIELDS
		public long ServerId { get; set; }
		public string ServerName { get; set; }
		public string Sponsor { get; set; }
		public string ServerUrl { get; set; }
		// TIMESTAMP FIELDS
		[Indexed]
		public DateTime StartedDate { get; set; }
		public DateTime EndedDate { get; set; }
		// NETWORK FIELDS
		public string PreDeviceIp { get; set; }
		public string PublicIp { get; set; }
		public string ExternalIp { get; set; }
		public string InternalIp { get; set; }
		public long ResultId { get; set; }
		public LocationSource LocationSrc { get; set; }

		/// <summary>
		/// These are total bytes moved, unlike the per-second Download and Upload.
		/// </summary>
		public long DownloadBytes { get; set; }
		public long UploadBytes { get; set; }

		public string ClientName { get; set; }
		/// <summary>
		/// The value is microseconds, the same scale as Latency, which JitterMS divides by 1000.
		/// </summary>
		public float Jitter { get; set; }
		public long PacketsSent { get; set; }
		public long PacketsReceived { get; set; }

		/// <summary>
		/// [Ignore] keeps computed properties out of the table, so they are not persisted.
		/// </summary>
		[Ignore]
		public float LatencyMS { get { return Latency / 1000f; } }
		/// <summary>
		/// Download is bytes per second, so 1,250,000 gives 8 × 1,250,000 / 1,000,000 = 10 Mbps.
		/// </summary>
		[Ignore]
		public float DownloadMbps { get { return 8f * Download / 1000000f; } }
		[Ignore]
		public float UploadMbps { get { return 8f * Upload / 1000000f; } }
		[Ignore]
		public float DownloadMB { get { return DownloadBytes / 1000000f; } }
		[Ignore]
		public float UploadMB { get { return UploadBytes / 1000000f; } }
		[Ignore]
		public float JitterMS { get { return Jitter / 1000f; } }

		/// <summary>
		/// Percentage of sent packets that were not received.
		/// </summary>
		[Ignore]
		public float PacketlossPercentage {
			get {
				// Avoids dividing by zero before any packets are counted.
				if (PacketsSent == 0) {
					return 0f;
				} else {
					// For example, 200 sent and 190 received gives 10 / 200 × 100 = 5%.
					return (float)(PacketsSent - PacketsReceived) / (float)PacketsSent * 100f;
				}
			}
		}
		
		/// <summary>
		/// These string columns hold the JSON behind the typed array properties below.
		/// </summary>
		public String downloadSamples { get; set; }

		public String uploadSamples { get; set; }

		public String downloadSecondaryServers { get; set; }

		[Ignore]
		public ThroughputSample[] DownloadSamples {
			get {
				// Parses the column on every read. Only assigning the property writes the string
				// back.
				return downloadSamples.getJsonArray<ThroughputSample>();
			}
			set {
				downloadSamples = value.toJsonArray();
			}
		}

		[Ignore]
		public ThroughputSample[] UploadSamples {
			get {
				return uploadSamples.getJsonArray<ThroughputSample>();
			}
			set {
				uploadSamples = value.toJsonArray();
			}
		}

		[Ignore]
		public SecondaryServer[] DownloadSecondaryServers {
			get {
				// Returns null rather than an empty array when nothing has been stored; "[]" still
				// produces an empty array.
				if (string.IsNullOrEmpty(downloadSecondaryServers)) {
					return null;
				}
				// Reads the stored array by index, and a missing name or sponsor becomes an empty
				// string.
				JSONObject jsonObject = new JSONObject(downloadSecondaryServers, -2, false, false);
				SecondaryServer[] downloadSecondaryServersList = new SecondaryServer[jsonObject.Count];
				for (int i = 0; i < jsonObject.Count; i++) {
					JSONObject jsonValue = jsonObject[i];

					jsonValue.GetField(out string serverName, "name", string.Empty);
					jsonValue.GetField(out string serverSponsor, "sponsor", string.Empty);

					downloadSecondaryServersList[i] = new SecondaryServer(serverName, serverSponsor);
				}
				return downloadSecondaryServersList;
			}
			// Builds the JSON array by hand. For example, two servers give "[{...},{...}]" and an
			// empty array gives "[]".
			set {
				StringBuilder sb = new StringBuilder();
				sb.Append("[");
				for (int i = 0; i < value.Length; i++) {
					SecondaryServer secondaryServer = value[i];
					JSONObject jsonObject = new JSONObject();
					jsonObject.AddField("name", secondaryServer.getServerName());
					jsonObject.AddField("sponsor", secondaryServer.getSponsor());
					sb.Append(jsonObject.Print(false));
					// Adds a comma only between items, never after the last one.
					if (i + 1 < value.Length) {
						sb.Append(",");
					}
				}
				sb.Append("]");
				downloadSecondaryServers = sb.ToString();
			}
		}
	}
}
