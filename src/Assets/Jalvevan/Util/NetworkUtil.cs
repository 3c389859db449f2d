/*
 * Inspects the machine's network interfaces, skipping any that are down or loopback, to report
 * either a local address of one family or a coarse connection kind. Both methods walk every
 * interface and every match overwrites the previous one, so the result comes from the last
 * qualifying interface in enumeration order. A NetworkInformationException while reading
 * interfaces is swallowed, and whatever value was found before it is returned.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Jalvevan.Store.DataModel;
using Network = System.Net.NetworkInformation.NetworkInterface;

namespace Assets.Jalvevan.Util
{
	public class NetworkUtil
	{
		/// <summary>
		/// With the default false only IPv6 unicast addresses are taken; pass true for IPv4.
		/// Returns null when no up, non-loopback interface has an address of the requested family,
		/// or when enumeration throws before one is found.
		/// </summary>
		public static String GetLocalIp(Boolean isIPV4 = false)
		{
			String localIP = null;
			try
			{
				Network[] networks = NetworkInterface.GetAllNetworkInterfaces();
				foreach (Network network in networks)
				{
					if (((network.OperationalStatus == OperationalStatus.Up) &&
						 (network.NetworkInterfaceType != NetworkInterfaceType.Loopback)))
					{
						UnicastIPAddressInformationCollection ips = network.GetIPProperties().UnicastAddresses;
						foreach (UnicastIPAddressInformation ip in ips)
						{
							if (isIPV4 &&
							    ip.Address.AddressFamily == AddressFamily.InterNetwork)
							{
								localIP = ip.Address.ToString();
							}
							else if(!isIPV4 &&
									ip.Address.AddressFamily == AddressFamily.InterNetworkV6)
							{
								localIP = ip.Address.ToString();
							}
						}
					}
				}
			} catch (NetworkInformationException)
			{
			}
			return localIP;
		}

		/// <summary>
		/// Only the listed Ethernet, ISDN and DSL types map to Ethernet and only 802.11 maps to
		/// Wifi; every other type leaves the result as it was, so with no match it stays Unknown.
		/// If a wired and a wireless interface are both up, whichever is enumerated last decides
		/// the result.
		/// </summary>
		public static NetworkConnectionType.ConnectionType GetConnectionType()
		{
			NetworkConnectionType.ConnectionType result = NetworkConnectionType.ConnectionType.Unknown;
			try
			{
				Network[] networks = NetworkInterface.GetAllNetworkInterfaces();
				foreach (Network network in networks)
				{
					if (((network.OperationalStatus == OperationalStatus.Up) &&
						 (network.NetworkInterfaceType != NetworkInterfaceType.Loopback)))
					{
						switch(network.NetworkInterfaceType)
						{
							case NetworkInterfaceType.Ethernet:
							case NetworkInterfaceType.BasicIsdn:
							case NetworkInterfaceType.PrimaryIsdn:
							case NetworkInterfaceType.Ethernet3Megabit:
							case NetworkInterfaceType.FastEthernetT:
							case NetworkInterfaceType.Isdn:
							case NetworkInterfaceType.FastEthernetFx:
							case NetworkInterfaceType.AsymmetricDsl:
							case NetworkInterfaceType.RateAdaptDsl:
							case NetworkInterfaceType.SymmetricDsl:
							case NetworkInterfaceType.VeryHighSpeedDsl:
							case NetworkInterfaceType.GigabitEthernet:
							case NetworkInterfaceType.MultiRateSymmetricDsl:
								result = NetworkConnectionType.ConnectionType.Ethernet;
								break;
							case NetworkInterfaceType.Wireless80211:
								result = NetworkConnectionType.ConnectionType.Wifi;
								break;
							default:
								break;
						}
					}
				}
			} catch (NetworkInformationException)
			{
			}
			return result;
		}
	}
}
