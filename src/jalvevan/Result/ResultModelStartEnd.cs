/*
 * Data holders for a result's start or end snapshot, plus latency and packet-loss figures.
 * ResultStartEnd groups the parts that describe one moment of a run, each held in its own class or
 * in GPSLocation. ResultExtended gathers extra platform network and device details, mostly in
 * fields typed object that accept any value the collector supplies.
 */
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using System.Collections.Generic;

namespace Jalvevan.Result
{
	public class ResultStartEnd
	{
		public ResultEndDevice device;
		public GPSLocation location;
		public string timestamp;
		public ResultTimezone timezone;
		public ResultNetwork network;
		public ResultExtended extended;
		public ResultUtilization utilization;

		public ResultStartEnd()
		{
		}
	}

	public class ResultTimezone
	{
		public string name;
		public string offset;

		public ResultTimezone()
		{
		}
	}

    public class ResultExtended
    {
        /// <summary>
        /// <li>HostNamesField </li> 
        /// <li>AllAdaptersField </li> 
        /// <li>NetworkProfileField </li> 
        /// <li>ConnectionCostField </li> 
        /// <li>DataPlanStatusField </li> 
        /// <li>WwanConnectionProfileDetailsField </li> 
        /// <li>AllProfilesField </li> 
        /// </summary>
        public object networkProfile;
        public object connectionCost;
        public object dataPlanStatus;
        /// <summary>
        /// Unlike the object-typed neighbours, network names are a plain list of strings.
        /// </summary>
        public List<string> networkNames;
        public string wwanConnectionProfileDetails;
        public object signalBars;
        public object hostNames;
        public object connectionProfiles;
        public object lanIdentifiers;
        public object versionInfo;
        public string deviceForm;
        public object packageCurrent;
        public object clientDeviceInformation;
        public object allProfiles; 
        public object allInterfaces;


        public ResultExtended()
        {
        }
    }

    public class ResultLatency
	{
		public float minimum;
		public float jitter;
		/// <summary>
		/// Same shape as the list GetLatencyPings returns, so that list can be assigned here
		/// directly.
		/// </summary>
		public List<float> pings;

		public ResultLatency()
		{
		}
	}

	public class ResultPacketLoss {
		public long sent;
		public long received;

		public ResultPacketLoss(){
		}
	}
}
