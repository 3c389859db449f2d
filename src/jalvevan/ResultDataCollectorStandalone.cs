/*
 * Builds one JSON result record per test run and fills it in, step by step, on a background
 * executor. When the engine initialises, addHandlers registers end, error and IP-lookup handlers
 * on the runner and creates a fresh CollectorContext. It then queues a task that writes the app,
 * device, user, config and start sections and saves the record. Each later handler captures that
 * context and queues a task that changes the same JSONResult: the IP lookup patches Start, the
 * Download end stores throughput, and the Upload end adds packet loss, End and exceptions, then
 * posts COMPLETED. Errors post COMPLETED with the exception list. The volatile flags
 * isCollectionInProgress and wasSuspended are shared between these tasks and the calling threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;

using UnityEngine;
using System.Text;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;
using Jalvevan.Result;
using Jalvevan.SharedSuite;
using Jalvevan.Store;
using static Jalvevan.SharedSuite.ProgressListener;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Extension;
using Jalvevan.Util;
using NativeWifi;
using Executors;
using Assets.Jalvevan.Result;
using Assets.Jalvevan.Util;
using ConnectionType = Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType;

namespace Jalvevan
{
    public class ResultDataCollectorStandalone : ResultDataCollector
    {

        /// <summary>
        /// Depth limit passed to every AsJSON call and to the helper builders in this class.
        /// </summary>
        private static int MAX_DEPTH = 5;
        
        /// <summary>
        /// Every collection task is queued here; addHandlers replaces it when a new run starts
        /// while tasks are still pending.
        /// </summary>
        private IExecutor executor = new SingleThreadExecutor(ShutdownMode.FinishAll);
        
        /// <summary>
        /// Volatile because it is set on the caller's thread and read inside queued tasks; it
        /// becomes end.device.minimized.
        /// </summary>
        volatile bool wasSuspended = false;
        /// <summary>
        /// Set inside the first queued task and cleared on end, error or cancel; it is read from
        /// other threads through IsDataCollectionInProgress.
        /// </summary>
        volatile bool isCollectionInProgress = false;
        /// <summary>
        /// Replaced on every ENGINE_INIT; handlers copy the reference before queuing so each task
        /// works on its own run.
        /// </summary>
        private ResultDataCollectorStandalone.CollectorContext context;
        
        private string userId;
        private string appName;
        private ResultDevice device;
        private JSONObject appInfo;
        private JSONObject systemInfo;
      
        public ResultDataCollectorStandalone(string userId, string appName, ResultDevice device, JSONObject appInfo, JSONObject systemInfo)
        {

            // Subscribes for the whole lifetime of the object; appInfo and systemInfo are later
            // attached under "unityInfo" in the app and device sections.
            MessageKit<SharedSuite.TestRunner>.addObserver(EngineEvent.ENGINE_INIT, addHandlers);
            MessageKit.addObserver(AnimEvent.ANIM_GAUGE_CANCEL, onCancel);

            this.userId = userId;
            this.appName = appName;
            this.device = device;
            this.appInfo = appInfo;
            this.systemInfo = systemInfo;
        }

        private void onCancel()
        {
            // Only clears the flag; tasks already queued still run, and a pending init task will
            // set it to true again.
            isCollectionInProgress = false;
        }

        public void AppSuspended()
        {
            // Stays set until the next ENGINE_INIT resets it.
            wasSuspended = true;
        }

        public bool IsDataCollectionInProgress()
        {
            return isCollectionInProgress;
        }

        private void addHandlers(TestRunner runner)
        {

            // Pending tasks from an earlier run would delay this run's tasks, so that executor is
            // shut down and a new one takes its place.
            if (executor.GetQueueSize() > 0)
            {

                executor.Shutdown();

                executor = new SingleThreadExecutor(ShutdownMode.FinishAll);
            }

            runner.addEndHandler(onEnd);

            runner.addErrorHandler(onError);

            runner.addIpLookupHandler(onIpLookup);

            JSONResult jsonResult = new JSONResult();

            // The record is keyed by the runner's test GUID.
            jsonResult.Guid = runner.TestGuid;
          
            context = new CollectorContext();
            context.Server = runner.Server;
            context.Config = runner.Config;
            context.Client = runner.Client;
            context.Location = runner.Location;
            context.JSON = jsonResult;
            context.PacketLoss = new ResultPacketLoss();

            // Suspension is tracked per run.
            wasSuspended = false;

            // The context is copied now, so the task fills this run's context even when it runs
            // after a later run has started.
            CollectorContext taskCollector = context;

            Func<CollectorContext> createAndInitJsonResult = () =>
            {

                // The flag turns on when the task actually runs, not when it is queued.
                isCollectionInProgress = true;

                JSONResult result = taskCollector.JSON;

                //serverSelection
                string serverSelectionJson = GlobalTestConfiguration.Instance.GetServerSelectionJSON();

                // The server selection JSON is used once: after it is applied it is cleared so
                // that the next run does not reuse it.
                if (serverSelectionJson != null)
                {

                    ResultDataCollectorHelper.UpdateServerSelection(result, serverSelectionJson);

                    GlobalTestConfiguration.Instance.SetServerSelectionJSON(null);
                }
                //app
                ResultApp app = new ResultApp();
                
                updateApp(app);

                JSONObject appJSON = app.AsJSON(MAX_DEPTH);
                // Unity app info is nested inside the serialized app section.
                appJSON.AddField("unityInfo", appInfo);
                result.App = appJSON.Print(false);
                result.AppVersion = app.version;

                //device
                JSONObject deviceJSON = device.AsJSON(MAX_DEPTH);
                deviceJSON.AddField("unityInfo", systemInfo);
                result.Device = deviceJSON.Print(false);
                result.DeviceId = device.id;

                //user
                ResultUser user = new ResultUser();

                updateUser(user);

                result.User = user.AsJSON(MAX_DEPTH).Print(false);

                //config
                ResultConfig resultConfig = ResultDataCollectorHelper.CreateResultConfig(GlobalTestConfiguration.Instance.ConfigRetrievedTime,
                                                                   GlobalTestConfiguration.Instance.GetCurrentSelectedServerMethod(),
                                                                   taskCollector.Server,
                                                                   taskCollector.Config,
                                                                   taskCollector.Client);

                result.Config = resultConfig.AsJSON(MAX_DEPTH).Print(false);

                //startend
                ResultStartEnd startEnd = new ResultStartEnd();

                updateStartEnd(startEnd, taskCollector.Location, true);
                // Start is kept in the context so that the IP lookup task can overwrite its
                // network addresses and reserialize it.
                taskCollector.Start = startEnd;
                // jsonResult is the same object as taskCollector.JSON, since the context was built
                // from it.
                jsonResult.Start = startEnd.AsJSON(MAX_DEPTH).Print(false);


                // The first write uses SaveResult; every later task uses UpdateResult on the same
                // record.
                GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().SaveResult(result);
                return taskCollector;
            };

            executor.Submit(new CollectorCallable(createAndInitJsonResult));

        }

        /// <summary>
        /// Copies the lookup values on the calling thread, then queues a task that rewrites the
        /// start network addresses and saves again. The task relies on taskCollector.Start having
        /// been set by the init task.
        /// </summary>
        private void onIpLookup(string serverIp, IpInfo info)
        {

            // let us copy the members
            CollectorContext taskCollector = context;

            string externalAddress = info.external;
            string internalAddress = info.internal_.ip;
            string interfaceName = info.internal_.name;

            Func<CollectorContext> updateStartEndInfo = () =>
            {


                JSONResult result = taskCollector.JSON;

                taskCollector.Start.network.deviceIpAddress = internalAddress;
                taskCollector.Start.network.interfaceName = interfaceName;
                taskCollector.Start.network.externalIpAddress = externalAddress;

                result.Start = taskCollector.Start.AsJSON(MAX_DEPTH).Print(false);

                GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(result);

                return taskCollector;
            };

            executor.Submit(new CollectorCallable(updateStartEndInfo));
        }

        /// <summary>
        /// Adds the exception to the run's list and posts COMPLETED with the partial record; this
        /// path does not call UpdateResult.
        /// </summary>
        private void onError(TestEvent evt, Suite suite, JalvevanEngineException ex)
        {

            isCollectionInProgress = false;

            // let us copy the members
            JalvevanEngineException exception = ex;
            CollectorContext taskCollector = context;

            Func<CollectorContext> updateException = () =>
            {


                JSONResult result = taskCollector.JSON;

                taskCollector.Exceptions.Add(exception);

                result.Exceptions = taskCollector.Exceptions.AsJSON(MAX_DEPTH).Print(false);

                MessageKit<JSONResult>.post(ResultDataCollectorEvent.COMPLETED, result);

                return taskCollector;
            };

            executor.Submit(new CollectorCallable(updateException));
        }

        /// <summary>
        /// Readings are converted on the calling thread; only the JSON writes and the persistence
        /// run on the executor. Latency and Download each write their own section, and Upload
        /// closes the record.
        /// </summary>
        private void onEnd(TestEvent evt, Suite suite, Reading reading, settingsConfig config)
        {

            isCollectionInProgress = false;

            ResultLatency resultLatency = new ResultLatency();
            resultLatency.jitter = reading.AsJitterMS();
            resultLatency.minimum = reading.AsLatencyMS();

            // For the Latency event, throughputJSON stays empty and packets stays 0, because
            // neither is used.
            string throughputJSON = "";
            long packets = 0;

            switch (evt)
            {
                case TestEvent.Latency:

                    // The suite stats JSON is copied when it is present, and null is passed
                    // otherwise; pings are set only when the list is not empty.
                    List<float> pings = ResultDataCollectorHelper.GetLatencyPings(string.IsNullOrEmpty(suite.getSuiteStatsJson()) ? null : string.Copy(suite.getSuiteStatsJson()));

                    if (pings.Count > 0)
                    {
                        resultLatency.pings = pings;
                    }

                    break;

                case TestEvent.Download:

                    // The Download reading supplies the sent count and the Upload reading the
                    // received count; both go into the run's PacketLoss.
                    packets = reading.numSentPackets;

                    // Stats are passed only when config.engine is set; otherwise the throughput
                    // builder gets null.
                    string statsJson = string.IsNullOrEmpty( config.engine ) ? null : string.Copy(suite.getSuiteStatsJson());

                    throughputJSON = ResultDataCollectorHelper.CreateResultThroughputJSON(MAX_DEPTH, reading, suite.getConfig().getDynamic().scaling.download, statsJson, "download").Print(false);

                    break;

                case TestEvent.Upload:

                    packets = reading.numReceivedPackets;

                    JSONObject uploadJSON = ResultDataCollectorHelper.CreateUploadSection(MAX_DEPTH, reading, suite, config);

                    throughputJSON = uploadJSON.Print(false);

                    break;

            }

            // let us copy the members
            ISocket.InterfaceInfo info = suite.getInterfaceInfo();
            string internalAddress = info.ip;
            string interfaceName = info.name;

            CollectorContext taskCollector = context;

            Func<CollectorContext> updateJSON = () =>
            {
                JSONResult result = taskCollector.JSON;

                switch (evt)
                {

                    case TestEvent.Latency:


                        // Latency is written to the record without calling UpdateResult; it is
                        // persisted by the next save.
                        result.Latency = resultLatency.AsJSON(MAX_DEPTH).Print(false);

                        break;

                    case TestEvent.Download:
                        result.Download = throughputJSON;
                        taskCollector.PacketLoss.sent = packets;

                        GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(result);

                        break;

                    case TestEvent.Upload:

                        // If no latency section has been written yet, the Upload reading's jitter
                        // and minimum latency are used instead.
                        if (result.Latency == null) {

                            result.Latency = resultLatency.AsJSON(MAX_DEPTH).Print(false);

                        }

                        result.Upload = throughputJSON;
                        taskCollector.PacketLoss.received = packets;
                        result.PacketLoss = taskCollector.PacketLoss.AsJSON(MAX_DEPTH).Print(false);

                        // The end snapshot passes false, so it skips the server-route adapter
                        // lookup; its IP and interface come from the suite.
                        ResultStartEnd end = new ResultStartEnd();
                        updateStartEnd(end, taskCollector.Location, false);
                        end.device = new ResultEndDevice();
                        end.device.minimized = wasSuspended;
                        end.network.deviceIpAddress = internalAddress;
                        end.network.interfaceName = interfaceName;

                        result.End = end.AsJSON(MAX_DEPTH).Print(false);

                        // Exceptions is set to null when the run has none, so an earlier value is
                        // not kept.
                        if (taskCollector.Exceptions.Count > 0)
                        {

                            result.Exceptions = taskCollector.Exceptions.AsJSON(MAX_DEPTH).Print(false);

                        }
                        else
                        {

                            result.Exceptions = null;

                        }

                        GlobalTestConfiguration.Instance.GetJSONResultPersistenceManager().UpdateResult(result);
                        
                        // Posted only after the final save.
                        MessageKit<JSONResult>.post(ResultDataCollectorEvent.COMPLETED, result);

                        break;
                }
                return taskCollector;
            };

            executor.Submit(new CollectorCallable(updateJSON));

        }



        /// <summary>
        /// Per-run state shared by one run's queued tasks; Exceptions is read and changed only
        /// inside those tasks.
        /// </summary>
        private class CollectorContext
        {
            public settingsServersServer Server { get; set; }
            public settingsConfig Config { get; set; }
            public settingsClient Client { get; set; }
            public GPSLocation Location { get; set; }
            public ResultPacketLoss PacketLoss { get; set; }
            public ResultStartEnd Start { get; set; }
            public JSONResult JSON { get; set; }
            public List<Exception> Exceptions = new List<Exception>();
        }

        /// <summary>
        /// Wraps a delegate so it can be submitted as an ICallable.
        /// </summary>
        private class CollectorCallable : ICallable<CollectorContext>
        {
            Func<CollectorContext> deleg;
            public CollectorCallable(Func<CollectorContext> deleg)
            {
                this.deleg = deleg;
            }

            public CollectorContext Call()
            {
                return deleg();
            }
        }


        /// <summary>
        /// Fills a start or end snapshot: network state, location, a Unix UTC timestamp, the
        /// standard time zone name and the UTC offset in seconds as a string (for example, UTC+2
        /// gives "7200").
        /// </summary>
        private void updateStartEnd(ResultStartEnd startEnd, GPSLocation location, bool collectAdditionalInfo)
        {

            startEnd.network = new ResultNetwork();

            updateNetwork(startEnd.network, collectAdditionalInfo);

            startEnd.location = location;

            startEnd.timestamp = ResultDataCollectorHelper.UnixTimeStampUTC(DateTime.UtcNow).ToString();

            startEnd.timezone = new ResultTimezone();

            startEnd.timezone.name = TimeZone.CurrentTimeZone.StandardName;

            // now starts as UtcNow, so if DateTime.Now throws, the offset is computed for the UTC
            // instant instead.
            DateTime now = DateTime.UtcNow;
            try
            {
                now = DateTime.Now;
            }
            catch (TimeZoneNotFoundException)
            {
                //Mac sometimes throws exception
            }

            startEnd.timezone.offset = Convert.ToString(TimeZone.CurrentTimeZone.GetUtcOffset(now).TotalSeconds);

            updateExtended(startEnd);

        }

        private void updateUser(ResultUser user)
        {
            user.userId = this.userId;
        }

        /// <summary>
        /// Attaches a separate query of the global IP properties and all interfaces under extended.
        /// </summary>
        private void updateExtended(ResultStartEnd startEnd)
        {

            ResultExtended extended = new ResultExtended();

            extended.networkProfile = IPGlobalProperties.GetIPGlobalProperties();

            extended.allInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            startEnd.extended = extended;
        }

        /// <summary>
        /// Collects addresses, connection type, adapters and the first connected WLAN. When
        /// collectAdditionalInfo is set, it also finds the adapter that routes to the configured
        /// server.
        /// </summary>
        private void updateNetwork(ResultNetwork network, bool collectAdditionalInfo)
        {

            // The argument selects the address family: true for IPv4 and false for IPv6.
            network.deviceIpAddressV4 = NetworkUtil.GetLocalIp(true);

            network.deviceIpAddressV6 = NetworkUtil.GetLocalIp(false);

            network.connType = getConnectionType();

            // connection holds the raw enum value and connectionDetailedType its name; connType is
            // the reduced code from getConnectionType.
            network.connection = (int)NetworkUtil.GetConnectionType();

            network.connectionDetailedType = NetworkUtil.GetConnectionType().ToString();


            network.details = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

            network.adapters = adapters;

            settingsClient client = GlobalTestConfiguration.Instance.GetServerConfigClient();

            WlanClient wlanClient = new WlanClient();
            // Only the first interface in the Connected state is recorded, then the loop stops.
            foreach (WlanClient.WlanInterface wlanIface in wlanClient.Interfaces)
            {
                if (wlanIface.InterfaceState == Wlan.WlanInterfaceState.Connected)
                {
                    ResultNetworkWifi resultWifi = new ResultNetworkWifi();

                    Wlan.Dot11Ssid ssid = wlanIface.CurrentConnection.wlanAssociationAttributes.dot11Ssid;
                    byte[] bssid = wlanIface.CurrentConnection.wlanAssociationAttributes.dot11Bssid;
                    int rssi = wlanIface.RSSI;
                    int channel = wlanIface.Channel;
                    uint txRateKBps = wlanIface.CurrentConnection.wlanAssociationAttributes.txRate;
                    uint rxRateKBps = wlanIface.CurrentConnection.wlanAssociationAttributes.rxRate;
                    // SSID bytes are decoded only up to SSIDLength, using the platform default
                    // encoding.
                    int ssidLength = Convert.ToInt32(ssid.SSIDLength);

                    string ssidValue = Encoding.Default.GetString(ssid.SSID, 0, ssidLength);
                    string bssidValue = convertBssidByteArraytoMACAddress(bssid);
                    // Convert.ToInt32 throws OverflowException for rates above int.MaxValue.
                    int transmitRate = Convert.ToInt32(txRateKBps);
                    int receiveRate = Convert.ToInt32(rxRateKBps);

                    resultWifi.ssid = ssidValue;
                    resultWifi.bssid = bssidValue;
                    resultWifi.rssiValue = rssi;
                    resultWifi.channelNumber = channel;
                    resultWifi.transmitRate = transmitRate;
                    resultWifi.receiveRate = receiveRate;

                    network.wifi = resultWifi;

                    break;
                }
            }

            // Runs only for the start snapshot and only when a client config exists; any failure
            // in this block is logged and leaves network.adapter unset.
            if (collectAdditionalInfo && client != null)
            {
                string connectedServerIp = client.ip;
               
                // A value of -1 means no interface was found.
                int interfaceIndex = -1;
                try
                {
                    IPAddress serverAddress = IPAddress.Parse(connectedServerIp);

                    // An IPv4 server uses GetBestInterface, with the address in network byte order
                    // as a DWORD. Any other address family goes through GetBestInterfaceEx, with a
                    // socket-address struct.
                    if (serverAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        GetBestInterface(BitConverter.ToUInt32(serverAddress.GetAddressBytes(), 0), out interfaceIndex);
                    }
                    else
                    {
                        // The endpoint is serialized with port 0 and its bytes are copied into a
                        // plain array passed as the sockaddr.
                        SocketAddress socketAddress = new IPEndPoint(serverAddress, 0).Serialize();
                        byte[] sockaddr = new byte[socketAddress.Size];
                        for (int i = 0; i < sockaddr.Length; i++) sockaddr[i] = socketAddress[i];
                        GetBestInterfaceEx(sockaddr, out interfaceIndex);
                    }

                    if (interfaceIndex == -1)
                    {
                        int error = Marshal.GetLastWin32Error();
                        Win32Exception exception = new Win32Exception(error);
                        string message = exception.Message;
                    }

                    // Searches the non-loopback adapters for one whose IPv4 Index equals the best
                    // interface index; an exception from any single adapter is ignored, so the
                    // search goes on.
                    if (!String.IsNullOrEmpty(connectedServerIp) && interfaceIndex > -1)
                    {

                        foreach (NetworkInterface adapter in adapters)
                        {
                            try
                            {
                                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                                {
                                    if (adapter.GetIPProperties() != null && adapter.GetIPProperties().GetIPv4Properties() != null
                                    && adapter.GetIPProperties().GetIPv4Properties().Index == interfaceIndex)
                                    {
                                        // The adapter is taken if it has at least one unicast
                                        // address; a later match overwrites an earlier one,
                                        // because the outer loop does not break.
                                        foreach (UnicastIPAddressInformation uni in adapter.GetIPProperties().UnicastAddresses)
                                        {
                                            network.adapter = adapter;
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (Exception e) { }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.Log(ex);
                }
                
            }

        }

        private void updateApp(ResultApp app)
        {
            app.name = appName;
            app.storeVersion = AppVersion.VERSION;
        }

        /// <summary>
        /// Reduces the connection type to a code: Wifi and Ethernet give 2, Unknown gives 0, and
        /// any other value gives 1.
        /// </summary>
        private int getConnectionType()
        {

            ConnectionType type = NetworkUtil.GetConnectionType();

            switch (type)
            {

                case ConnectionType.Wifi:

                    return 2;

                case ConnectionType.Unknown:

                    return 0;

                case ConnectionType.Ethernet:

                    return 2;
            }

            return 1;
        }

        /// <summary>
        /// Formats the bytes as lowercase two-digit hex joined by colons, for example
        /// {0x00,0x1A,0xFF} gives "00:1a:ff"; an empty array gives an empty string.
        /// </summary>
        private string convertBssidByteArraytoMACAddress(Byte[] byteArray)
        {
            StringBuilder hex = new StringBuilder(byteArray.Length * 2 + 5);

            for (int i = 0; i < byteArray.Length; i++)
            {

                if (i == (byteArray.Length - 1))
                {
                    hex.AppendFormat("{0:x2}", byteArray[i]);
                }
                else
                {
                    hex.AppendFormat("{0:x2}:", byteArray[i]);
                }
                
            }

            return hex.ToString();

        }
        
        // Windows Native Code for getting interface for connected server
        const string IPHLPAPI = "iphlpapi.dll";


        /// <summary>
        /// The route lookup for IPv4; the return code is ignored and only the index output is read.
        /// </summary>
        [DllImport(IPHLPAPI, CharSet = CharSet.Auto, SetLastError = false)]
        extern static UInt32 GetBestInterface(UInt32 ipAddress, out Int32 index);

        /// <summary>
        /// The route lookup for other address families; it takes the serialized sockaddr bytes.
        /// </summary>
        [DllImport(IPHLPAPI, CharSet = CharSet.Auto, SetLastError = false)]
        extern static UInt32 GetBestInterfaceEx(byte[] ipAddress, out Int32 index);


    }
}
