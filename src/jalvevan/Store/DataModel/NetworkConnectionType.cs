/*
 * Lists the network types a result can record and groups them into Wifi, Ethernet, Unknown and
 * cellular for checks and labels.
 */
namespace Jalvevan.Store.DataModel {
    public static class NetworkConnectionType {
        public enum ConnectionType {
            Unknown,
            Cell,
            Wifi,
            Gprs,
            Edge,
            Umts,
            Cdma,
            Evdo0,
            EvdoA,
            OnexRTT,
            Hsdpa,
            Hspa,
            Hspap,
            Iden,
            Ehrpd,
            EvdoB,
            Lte,
            Hsupa,
            WiMax,
            Ethernet
        }

        /// <summary>
        /// Everything except Wifi and Unknown counts as cellular here, including Ethernet.
        /// </summary>
        public static bool isCell(ConnectionType connectionType) {
            if (connectionType == ConnectionType.Wifi || connectionType == ConnectionType.Unknown) {
                return false;
            } else {
                return true;
            }
        }

        public static bool isWifi(ConnectionType connectionType) {
            return connectionType == ConnectionType.Wifi;
        }

        public static bool isEthernet(ConnectionType connectionType) {
            return connectionType == ConnectionType.Ethernet;
        }

        /// <summary>
        /// Each value other than Wifi, Ethernet and Unknown, for example Lte or WiMax, is labelled
        /// "Cellular".
        /// </summary>
        public static string AsString(ConnectionType type) {
            switch (type) {
                case ConnectionType.Wifi:
                    return "Wifi";
                case ConnectionType.Ethernet:
                    return "Ethernet";
                case ConnectionType.Unknown:
                    return "Unknown";
                default:
                    return "Cellular";
            }
        }
    }
}
