using System.Net.Http;
using UnityEngine;

namespace Jalvevan
{
    /// <summary>
    /// The User-Agent every request of the app sends, e.g. "Jalvevan/1.0 (Linux 6.1 64bit)".
    /// </summary>
    public class WWWUtil
    {
        public static string GetUserAgentString()
        {
            return string.Format("{0}/{1} ({2})", Application.productName, AppVersion.VERSION, SystemInfo.operatingSystem);
        }

        /// <summary>
        /// Replaces any User-Agent the client had, so calling it for every request adds no copies.
        /// </summary>
        public static void SetUserAgent(HttpClient client)
        {
            client.DefaultRequestHeaders.Remove("User-Agent");
            client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", GetUserAgentString());
        }
    }
}
