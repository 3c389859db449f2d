/*
 * Defines a SQLite row that keeps each part of a test result as a string column next to
 * identifying values and a failure count.
 */
using System;
using SQLite;

namespace Jalvevan.Store.DataModel {
	public class JSONResult {
		/// <summary>
		/// SQLite assigns Id on insert, so new rows leave it at 0.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string Guid { get; set; }
		public string App { get; set; }
		public string Device { get; set; }
		public string User { get; set; }
		public string Config { get; set; }

		public string Start { get; set; }
		public string End { get; set; }
		public string Download { get; set; }
		public string Upload { get; set; }
		public string Latency { get; set; }
		public string PacketLoss { get; set; }
		public string ServerSelection { get; set; }

		public string Exceptions { get; set; }

		public string AppVersion { get; set; }
		public string DeviceId { get; set; }

		public int NumFailures { get; set; }
	}
}
