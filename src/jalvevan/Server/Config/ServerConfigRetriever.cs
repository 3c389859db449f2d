/*
 * Loads the settings XML, either from a local file or through a remote request, turns it into the
 * generated settings classes, and passes each section to the caller's success delegate. Retrieve
 * first builds a request URL whose query carries device, application and location details. It then
 * either reads the file at once or starts a RemoteRequest, which finishes through onSuccess or
 * onFailure. onSuccess picks the sections out of the mixed Items array and fills in default
 * objects for most missing ones. The override server URL is kept in a field between Retrieve and
 * the parse, so it applies to whichever response is parsed next.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Assets.Jalvevan.Server;
using Assets.Jalvevan.Server.Config;
using RestSharp.Contrib;
using Jalvevan.Analytics;
using Jalvevan.Server.Config.Generated;
using UnityEngine;

namespace Jalvevan.Server.Config
{
    public class ServerConfigRetriever
    {
        /// <summary>
        /// Receives the six sections. client and servers are null when the XML has no such element;
        /// the other four are always non-null.
        /// </summary>
        public delegate void OnSuccess(settingsClient client,
            settingsConfig config,
            settingsServers servers, settingsTraceroute traceroute, settingsPacketLoss packetloss,
            settingsResultUpload resultUpload);

        public delegate void OnFailure(string errorString);

        public const string DEFAULT_URL = "https://config.example/api/windows/config.php";
        private readonly OnFailure failure;
        /// <summary>
        /// Holds the most recent remote request, so a new Retrieve or a call to Cancel can stop it.
        /// </summary>
        private RemoteRequest retriable;

        private readonly OnSuccess success;

        private string overrideServerUrl;

        public ServerConfigRetriever(OnSuccess success, OnFailure failure)
        {
            this.success = success;
            this.failure = failure;
        }

        public void Retrieve(MonoBehaviour behavior, string defaultUrl, string serverUrl)
        {
            // Stored before the request starts because onSuccess reads it later, possibly after
            // the request finishes; a later Retrieve call overwrites it.
            overrideServerUrl = serverUrl;
            // Runs for file paths too. The UriBuilder inside it is built outside its try, so a
            // defaultUrl that UriBuilder rejects throws out of Retrieve.
            var url = buildUrl(defaultUrl);

            if (defaultUrl.Length > 8 && defaultUrl.StartsWith("file:///"))
            {
                try
                {
                    var xmlContents = File.ReadAllText(defaultUrl.Substring(8));
                    onSuccess(xmlContents);
                }
                catch (Exception)
                {
                    // Any exception that escapes onSuccess, including one thrown by the caller's
                    // success delegate, also lands here with this message.
                    onFailure("could not load local file path");
                }
            }
            else
            {
                // The earlier request is cancelled before the field is replaced, so Cancel() later
                // reaches only the newest request.
                if (retriable != null) retriable.Cancel();

                retriable = new DotNetRetriable(url, behavior, onSuccess, onFailure);
                retriable.Start();
            }
        }

        public void Cancel()
        {
            if (retriable != null)
                retriable.Cancel();
        }

        private void onSuccess(string content)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(settings));
                var settings = serializer.Deserialize(new StringReader(content)) as settings;
                settingsClient client = null;
                settingsConfig innerConfig = new settingsConfig
                {
                    dynamic = new settingsConfigDynamic()
                };
                settingsServers servers = null;
                settingsTraceroute tracerouteSettings = new settingsTraceroute();
                settingsPacketLoss packetlossSettings = new settingsPacketLoss();
                settingsResultUpload uploadSettings = new settingsResultUpload();

                // The type is compared exactly, so subclasses are not matched. If a section
                // appears twice, the last one wins.
                var items = settings.Items;
                for (var i = 0; i < items.Length; i++)
                {
                    var item = items[i];
                    if (item.GetType().Equals(typeof(settingsClient)))
                        client = item as settingsClient;
                    else if (item.GetType().Equals(typeof(settingsConfig)))
                    {
                        innerConfig = item as settingsConfig;
                        // A config element without a dynamic child still gives callers a dynamic
                        // object holding the constructor defaults.
                        if (innerConfig.dynamic == null) innerConfig.dynamic = new settingsConfigDynamic();
                    }
                    else if (item.GetType().Equals(typeof(settingsServers)))
                    {
                        servers = item as settingsServers;
                        if (!string.IsNullOrEmpty(overrideServerUrl))
                        {
                            var first = new settingsServersServer
                            {
                                host = overrideServerUrl,
                                id = "1",
                                url = overrideServerUrl,
                                name = overrideServerUrl,
                                sponsor = "Custom Server"
                            };
                            // The custom entry goes at index 0 and the received servers shift up
                            // by one, so a caller that takes the first server gets the user's
                            // choice. A servers element with no server children leaves
                            // servers.server null, which is taken as an empty list.
                            if (servers.server == null) servers.server = new settingsServersServer[0];
                            // For example, with 3 received servers the new array has 4 entries.
                            // The custom entry sits at index 0 and the received servers move to
                            // indexes 1 to 3. Without a servers element, the override is not
                            // applied.
                            var newServers = new settingsServersServer[servers.server.Length + 1];
                            newServers[0] = first;
                            var received = servers.server;
                            for (var j = 0; j < received.Length; j++) newServers[j + 1] = received[j];
                            servers.server = newServers;
                        }
                    }
                    else if (item.GetType().Equals(typeof(settingsTraceroute)))
                        tracerouteSettings = item as settingsTraceroute;
                    else if (item.GetType().Equals(typeof(settingsPacketLoss)))
                        packetlossSettings = item as settingsPacketLoss;
                    else if (item.GetType().Equals(typeof(settingsResultUpload))) uploadSettings = item as settingsResultUpload;
                }

                success(client, innerConfig, servers, tracerouteSettings, packetlossSettings, uploadSettings);
            }
            catch (InvalidOperationException)
            {
                // XmlSerializer reports malformed or unexpected XML as InvalidOperationException,
                // so those cases give this fixed message.
                failure("Unable to load config");
            }
            catch (System.Xml.XmlException e)
            {
                failure(e.Message);
            }
        }

        private void onFailure(string errorString)
        {
            failure(errorString);
        }

        private string buildUrl(string defaultUrl)
        {
            var builder = new UriBuilder(defaultUrl);
            try
            {
                // Keeps any query parameters already in defaultUrl; Set then overwrites keys that
                // have the same name.
                var queryParams = HttpUtility.ParseQueryString(builder.Query);
                queryParams.Set("device_model", SystemInfo.deviceModel);
                queryParams.Set("device_name", SystemInfo.deviceName);
                queryParams.Set("device_type", SystemInfo.deviceType.ToString());
                queryParams.Set("os", SystemInfo.operatingSystem);
                queryParams.Set("os_family", SystemInfo.operatingSystemFamily.ToString());
                queryParams.Set("install_mode", Application.installMode.ToString());

                // The flags are added only when they differ from the usual case: is_focused only
                // when false, the others only when true.
                if (!Application.isFocused)
                    queryParams.Set("is_focused", "false");

                if (Application.isConsolePlatform)
                    queryParams.Set("is_console_platform", "true");

                if (Application.isEditor)
                    queryParams.Set("is_editor", "true");

                if (Application.isMobilePlatform)
                    queryParams.Set("is_mobile_platform", "true");

                if (Application.runInBackground)
                    queryParams.Set("runinbackground", "true");

                queryParams.Set("platform", Application.platform.ToString());
                queryParams.Set("product_name", Application.productName);
                queryParams.Set("unity_version", Application.unityVersion);

                // Location is sent only when known. The coordinates are formatted with the
                // invariant culture, so they always carry a decimal point.
                if (GlobalTestConfiguration.Instance.Location != null)
                {
                    queryParams.Set("lat", Convert.ToString(GlobalTestConfiguration.Instance.Location.latitude, CultureInfo.InvariantCulture));
                    queryParams.Set("lon", Convert.ToString(GlobalTestConfiguration.Instance.Location.longitude, CultureInfo.InvariantCulture));
                    queryParams.Set("loc_src", Convert.ToString(GlobalTestConfiguration.Instance.Location.locationSrc));
                }

                // Rebuilds the query by hand: every key becomes "key=value&", and app_version
                // comes last with no trailing "&", for example
                // "os=...&platform=...&app_version=...".
                var query = "";
                foreach (var key in queryParams.Keys)
                    query += string.Format("{0}={1}&", key, WWW.EscapeURL(queryParams[key.ToString()]));
                query += string.Format("{0}={1}", "app_version", WWW.EscapeURL(AppVersion.VERSION));
                builder.Query = query;
            }
            catch (Exception e)
            {
                // On any failure the builder keeps the original defaultUrl query, so the request
                // goes out without the added parameters.
                AnalyticsFactory.Tracker.logMessage("Unable to create server config url " + e.ToString());
                Debug.Log(e);
            }

            return builder.Uri.ToString();
        }
    }
}
