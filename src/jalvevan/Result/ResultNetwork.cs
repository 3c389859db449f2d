/*
 * Data holders for a result's network state: the active connection with its addresses, the
 * connected Wi-Fi link, and entries for scanned Wi-Fi networks. Fields typed object accept any
 * value the collector puts there.
 */
namespace Jalvevan.Result
{
	public class ResultNetwork
	{
		public int connType;
		public int connection;
		public string connectionDetailedType;
		public object details;		
		public string deviceIpAddressV4;
		public string deviceIpAddressV6;
		public string interfaceName;
		public string deviceIpAddress;
		public string externalIpAddress;
		public ResultNetworkWifi wifi;
		public object adapter;
		public object adapters;

		public ResultNetwork()
		{
		}
	}

	public class ResultNetworkWifi
	{
		/*
		* bssid
		* ssid
		* scan
		* channelNumber
		* rssiValue
		* transmitRate
		* receiveRate
		*/
		public string bssid;
		public string ssid;
		public object scan;
		public int channelNumber;
		public int rssiValue;
		public int transmitRate;
		public int receiveRate;

		public ResultNetworkWifi()
		{
		}
	}

	public class ResultScannedWifiNetwork
	{
		/*
		* ssid
		* bssid
		* rssi
		* beaconInterval_ms
		* channelFrequency
		* isWifiDirect
		* wifiNetworkKind
		* wifiNetworkPHY
		* wifiAuthType
		* wifiEncryptionType
		* uptime_ms
		*/
		public string ssid;
		public string bssid;
		public int rssi;
		/// <summary>
		/// Fields with an _ms suffix are doubles, so fractional values are kept.
		/// </summary>
		public double beaconInterval_ms;
		public int channelFrequency;
		public bool isWifiDirect;
		public string wifiNetworkKind;
		public string wifiNetworkPHY;
		public string wifiAuthType;
		public string wifiEncryptionType;
		public double uptime_ms;

		public ResultScannedWifiNetwork()
		{
		}
	}
}
