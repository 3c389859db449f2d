/*
 * Plain data classes that record, inside a result, the server and test settings a run used.
 * ResultDataCollectorHelper.CreateResultConfig fills them from the server config, where a null
 * stop or scaling object means that feature was off.
 */
using UnityEngine;
using System;
using Jalvevan.Server.Config;
using Jalvevan.Result;

namespace Jalvevan.Result
{
	public class ResultServer
	{
		public String id;
		public String selectionMethod;

		public ResultServer()
		{
		}
	}

	public class ResultConfig
	{
		/// <summary>
		/// Milliseconds since the Unix epoch, as text in the report culture.
		/// </summary>
		public String retrievedAt;
		public ResultServer server;
		public ResultStopConfig stop;
		public ResultThroughputConfig download;
		public ResultThroughputConfig upload;
		public string externalIp;
        /// <summary>
        /// Defaults to "tcp", and CreateResultConfig sets the same value.
        /// </summary>
        public string testMethod = "tcp";
        public string configTag; 

		public ResultConfig()
		{

		}
	}

	public class ResultStopConfig 
	{
		public long femaPeriod;
		public long semaPeriod;
		public long stopCount;
		public long stopDelta;
		public bool stopEnabled;
		public bool reportEnabled;
		public bool loggingEnabled;
        public bool useAverageForStopCalculation;

        public ResultStopConfig()
		{
		}
	}

	public class ResultThroughputConfig
	{
		public long startConns;
		public ResultScalingConfig scaling;

		public ResultThroughputConfig()
		{
		}
	}

	public class ResultScalingConfig
	{
		public bool enabled;
		public long minLatencyToEnable;
		public long minBandwidthToEnable;
		public long estimatedWindowSize;
		public long maxConnections;

		public ResultScalingConfig()
		{
		}
	}
}
