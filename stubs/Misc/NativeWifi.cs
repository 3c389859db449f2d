// Stand-in for the Managed Wifi API (NativeWifi, over Windows' wlanapi.dll, not here); only what the project calls.
// There is no WLAN interface here: WlanClient.Interfaces is always empty.
namespace NativeWifi
{
	public class WlanClient
	{
		public WlanInterface[] Interfaces { get { return new WlanInterface[0]; } }

		public class WlanInterface
		{
			public Wlan.WlanInterfaceState InterfaceState { get; private set; }
			public Wlan.WlanConnectionAttributes CurrentConnection { get; private set; }
			public int RSSI { get; private set; }
			public int Channel { get; private set; }
		}
	}

	public static class Wlan
	{
		public enum WlanInterfaceState { NotReady, Connected }

		public struct Dot11Ssid
		{
			public uint SSIDLength;
			public byte[] SSID;
		}

		public struct WlanAssociationAttributes
		{
			public Dot11Ssid dot11Ssid;
			public byte[] dot11Bssid;
			public uint rxRate;
			public uint txRate;
		}

		public struct WlanConnectionAttributes
		{
			public WlanAssociationAttributes wlanAssociationAttributes;
		}
	}
}
