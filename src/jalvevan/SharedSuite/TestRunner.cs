/*
 * Builds a native speed-test suite from server, client, config and packet-loss settings, and
 * relays its progress to subscribers. Init must run before the handler methods or StartNextStage,
 * because it creates the listener and the suite. Calling Init again cancels the previous suite's
 * stage and detaches its listener before both are replaced. The suite config gets a fresh GUID,
 * one or several servers under test, dynamic stop and connection-scaling settings, and then
 * latency, download and upload stages in that order, plus optional packet loss. Subscribers attach
 * to the ProgressListener, which the suite reaches through a SmoothingProgressListener wrapper.
 */
using Prime31.MessageKit;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Store.DataModel;
using Jalvevan.Util;
using System;
using System.Collections.Generic;

namespace Jalvevan.SharedSuite
{
    public class TestRunner
    {
        /// <summary>
        /// A new GUID is generated on every Init and passed to the suite config as its uuid.
        /// </summary>
        public string TestGuid { get; protected set; }
        public settingsServersServer Server { get; protected set; }
        public settingsConfig Config { get; protected set; }
        public settingsClient Client { get; protected set; }
        public GPSLocation Location { get; protected set; }

        /// <summary>
        /// Both the suite and the listener are replaced on every Init and stay null until the first
        /// call.
        /// </summary>
        private Suite suite;
        private ProgressListener listener;

        /// <summary>
        /// These numeric values of config.latencyAlgorithm are mapped to a LatencyMethod by
        /// resolveLatencyType.
        /// </summary>
        private const int LATENCY_ALGO_MIN = 0;
        private const int LATENCY_ALGO_MEAN = 1;
        private const int LATENCY_ALGO_TRIMMED_MEAN = 2;
        private const int LATENCY_ALGO_MEDIAN = 3;

        public TestRunner()
        {
        }

        /// <summary>
        /// The single server is used only when servers is null or empty. Otherwise the first entry
        /// of servers becomes Server.
        /// </summary>
        public void Init(settingsServersServer server, List<settingsServersServer> servers,
            settingsConfig config, settingsClient client, settingsPacketLoss packetLoss,
            GPSLocation location)
        {
            this.Config = config;
            this.Client = client;
            this.Location = location;

            TestGuid = Guid.NewGuid().ToString();

            // Before replacing them, the old suite's current stage is cancelled and its listener
            // detached, so the old suite no longer reports to the old listener.
            if (listener != null && suite != null)
            {
                suite.cancelStage();
                suite.setProgressListener(null);
            }

            listener = new ProgressListener(config);

            var swigSuiteConfig = new SuiteConfig();
            swigSuiteConfig.setUuid(TestGuid);

            if (config.usePo3x)
            {
                swigSuiteConfig.setEnableRotN(true);
            }

            if (servers != null && servers.Count > 0)
            {
                this.Server = servers[0];

                var vectorServerConfig = new VectorServerConfig();
                foreach (settingsServersServer multiServer in servers)
                {
                    // The host string is split into a name and a port. Casting the port to ushort
                    // wraps, so 70000 becomes 4464, and int.Parse throws on a non-numeric id.
                    Pair<string, int> resolved = Url.getUrlPort(multiServer.host);
                    Generated.Server swigMultiServer = new Generated.Server(int.Parse(multiServer.id), multiServer.url, resolved.First(), (ushort)resolved.Second());
                    swigMultiServer.name = multiServer.name;
                    swigMultiServer.sponsor = multiServer.sponsor;
                    vectorServerConfig.Add(swigMultiServer);
                }
                swigSuiteConfig.setServersUnderTest(vectorServerConfig);
            }
            else
            {
                this.Server = server;
                Pair<string, int> resolved = Url.getUrlPort(server.host);
                // Unlike the multi-server path, this server is built without an id, name or
                // sponsor.
                Generated.Server swigServer = new Generated.Server(server.url, resolved.First(), (ushort)resolved.Second());
                swigSuiteConfig.setServerUnderTest(swigServer);
            }

            //MessageKit doesn't seem to enforce the event arguments type
            MessageKit<TestRunner>.post(EngineEvent.ENGINE_INIT, this);

            // Config for dynamic.
            var stableStopConfig = new StableStopConfig(
                    (ushort)config.dynamic.femaPeriod,
                    (ushort)config.dynamic.semaPeriod,
                    (ushort)config.dynamic.stopCount,
                    (ushort)config.dynamic.stopDelta,
                    config.dynamic.endStopEnabled,
                    config.dynamic.endReportEnabled,
                    config.dynamic.loggingEnabled,
                    config.dynamic.stopUseAverage);
            // The maximum connection count is cast to byte, so values above 255 wrap.
            var uploadScaling = new ConnectionScaling(
                config.dynamic.enableUploadConnScaling,
                config.dynamic.uploadConnScalingWindowSize,
                (byte)config.dynamic.uploadMaxConnections);
            var downloadScaling = new ConnectionScaling(
                config.dynamic.enableDownloadConnScaling,
                config.dynamic.downloadConnScalingWindowSize,
                (byte)config.dynamic.downloadMaxConnections);
            var dynamic = new Jalvevan.SharedSuite.Generated.Dynamic(stableStopConfig, uploadScaling, downloadScaling);
            swigSuiteConfig.setDynamic(dynamic);

            var numLatencySamples = (uint)config.latencySampleCount;
            // A non-numeric setting falls back to LATENCY_ALGO_MIN, while a numeric value outside
            // 0–3 falls to Mean in resolveLatencyType. For example, "abc" gives Min and "7" gives
            // Mean.
            int latencyAlgo = int.TryParse(config.latencyAlgorithm, out latencyAlgo) ? latencyAlgo : LATENCY_ALGO_MIN;
            var latency = new Latency(resolveLatencyType(latencyAlgo), numLatencySamples, 10);
            swigSuiteConfig.addStage(latency);

            // Milliseconds times 1000L gives a long count of microseconds, so 25 ms becomes 25000.
            // The same delay is shared by the download, upload and packet-loss configs.
            var loadBalancingDelayUs = packetLoss.delayMS * 1000L; //convert ms to us
            var downloadBpc = config.downloadMaxBytesPerConnection;
            var downloadDuration = config.downloadDuration;
            var downloadThreadCount = config.downloadThreadCount;
            // Convert.ToByte throws OverflowException for a duration or thread count outside
            // 0–255, while the ushort cast of the duration wraps instead.
            var stageConfigDownload = new StageConfig(
                StageType.StageTypeDownload,
                Convert.ToByte(downloadDuration),
                (ushort)downloadDuration,
                downloadBpc,
                downloadBpc,
                Convert.ToByte(downloadThreadCount),
                0,
                loadBalancingDelayUs,
                config.enableThroughputStats,
                config.throughputMinUpdateFrequency
            );

            // When an engine string parses, only the first download stage's connectionStrategies
            // are taken from it. Everything else in the parsed config is ignored, and the
            // null-factory session serves only for parsing.
            if (!String.IsNullOrEmpty(config.engine))
            {
                Session session = new Session(null);

                if (session.parse(config.engine))
                {
                    SuiteConfig sc = session.suite;
                    StageConfig sc_download = null;
                    foreach (StageConfig stage in sc.getStages())
                    {
                        if (stage.type == StageType.StageTypeDownload)
                        {
                            sc_download = stage;
                            break;
                        }
                    }

                    if (sc_download != null)
                    {
                        stageConfigDownload.connectionStrategies = sc_download.connectionStrategies;
                    }
                }
            }

            // Stages run in the order they are added: latency, then download, then upload.
            swigSuiteConfig.addStage(stageConfigDownload);

            var uploadBpc = config.uploadMaxBytesPerConnection;
            var uploadDuration = config.uploadDuration;
            var uploadThreadCount = config.uploadThreadCount;
            bool useServerUpload = config.enableServerUploadMeasurement;
            var stageConfigUpload = new StageConfig(
                StageType.StageTypeUpload,
                Convert.ToByte(uploadDuration),
                (ushort)uploadDuration,
                uploadBpc,
                uploadBpc,
                Convert.ToByte(uploadThreadCount),
                0,
                loadBalancingDelayUs,
                config.enableThroughputStats,
                config.throughputMinUpdateFrequency
            );
            // When enabled, upload bandwidth is measured on the server side rather than with the
            // default method.
            if (useServerUpload)
            {
                stageConfigUpload.primaryMeasureMethod = BandwidthMeasureMethod.BandwidthMeasureMethodServer;
            }
            swigSuiteConfig.addStage(stageConfigUpload);

            if (packetLoss.enabled)
            {
                var numPacketLossSamples = (uint)packetLoss.sampleCount;
                // Packet loss is skipped when the sample count is 0, even if enabled. A negative
                // count cast to uint becomes a very large value.
                if (numPacketLossSamples > 0)
                {
                    var pl = new PacketLoss(numPacketLossSamples, loadBalancingDelayUs);
                    swigSuiteConfig.setPacketLoss(pl);
                }
            }

            // When useMonotonicClock is off, the suite times with the system clock.
            var clock = new SystemClock();
            var suiteClock = new Jalvevan.SharedSuite.Generated.SuiteClock(
                config.useMonotonicClock ? ThroughputClockType.Clock_Monotonic : ThroughputClockType.CLOCK_NOFIX_SYSTEM,
                clock);

            var socketFactory = new SocketFactory();
            var threadFactory = new ThreadFactory();

            // The log line is written only when running outside the default AppDomain.
            if (!AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                UnityEngine.Debug.Log(String.Format("Starting test against serverid {0} with guid {1}", server.id, TestGuid));
            }

            // The suite combines the config with the socket and thread factories and the chosen
            // clock.
            suite = Suite.create(swigSuiteConfig, socketFactory, suiteClock, threadFactory);

            suite.enableSoftwareAESEncryptor();

            // Because the wrapper forwards to listener, handlers added after Init still receive
            // events.
            suite.setProgressListener(new SmoothingProgressListener(listener));
        }

        /// <summary>
        /// Unknown values fall through to Mean. Only an unparseable setting reaches Min by default,
        /// through the fallback in Init.
        /// </summary>
        private static LatencyMethod resolveLatencyType(int latencyAlgo)
        {
            switch (latencyAlgo)
            {
                case LATENCY_ALGO_MEAN:
                    return LatencyMethod.LatencyMethodMean;
                case LATENCY_ALGO_TRIMMED_MEAN:
                    return LatencyMethod.LatencyMethodTrimmedMean;
                case LATENCY_ALGO_MIN:
                    return LatencyMethod.LatencyMethodMin;
                case LATENCY_ALGO_MEDIAN:
                    return LatencyMethod.LatencyMethodMedian;
                default:
                    return LatencyMethod.LatencyMethodMean;
            }
        }

        public void addStartHandler(ProgressListener.TestEventStartHandler handler)
        {
            // The listener is null until Init runs, so any add or remove handler call made earlier
            // throws NullReferenceException.
            this.listener.TestEventStarted += handler;
        }

        public void addProgressHandler(ProgressListener.TestEventProgressHandler handler)
        {
            this.listener.TestEventProgressed += handler;
        }

        public void addEndHandler(ProgressListener.TestEventEndHandler handler)
        {
            this.listener.TestEventEnded += handler;
        }

        public void addErrorHandler(ProgressListener.TestEventErrorHandler handler)
        {
            this.listener.TestEventErrored += handler;
        }

        public void addIpLookupHandler(ProgressListener.TestEventIpLookupHandler handler)
        {
            this.listener.TestEventIpLookup += handler;
        }

        public void removeStartHandler(ProgressListener.TestEventStartHandler handler)
        {
            this.listener.TestEventStarted -= handler;
        }

        public void removeProgressHandler(ProgressListener.TestEventProgressHandler handler)
        {
            this.listener.TestEventProgressed -= handler;
        }

        public void removeEndHandler(ProgressListener.TestEventEndHandler handler)
        {
            this.listener.TestEventEnded -= handler;
        }

        public void removeErrorHandler(ProgressListener.TestEventErrorHandler handler)
        {
            this.listener.TestEventErrored -= handler;
        }

        /// <summary>
        /// Either field may be null, and each step is then skipped. This also clears ip-lookup
        /// handlers, which have no single remove method.
        /// </summary>
        public void removeAllHandlers()
        {
            //We have to remove the listener from the suite first, otherwise the textbroadcast will still find the listeners
            if (suite != null)
            {
                suite.setProgressListener(null);
            }

            //We can remove the listeners afterwards
            if (listener != null)
            {
                listener.removeAllListeners();
            }
        }

        public void StartNextStage()
        {
            // Throws NullReferenceException if Init has not run, because suite is still null.
            suite.startNextStage();
        }

        public void CancelStage()
        {
            // Before Init this does nothing. Afterwards the suite is left with no listener, and
            // every handler list is cleared.
            if (suite != null)
            {
                suite.cancelStage();
                this.removeAllHandlers();
            }
        }
    }
}
