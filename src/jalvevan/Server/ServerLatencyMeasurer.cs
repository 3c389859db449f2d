/*
 * Picks the server with the lowest measured latency from a configured list and reports it through
 * caller-supplied callbacks. Ping chooses one of two paths. When config.sssEnabled is set, it
 * hands the whole list to a ServerSelectionRunner on a background task. Otherwise it measures
 * servers one at a time with a Suite latency stage, starting each next measurement from inside the
 * previous one's progress events. The manual path keeps its best server, lowest latency and
 * counters in fields shared by those event handlers. Cancel sets a flag that both paths check
 * before reporting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Server.Config.Generated;
using Suite = Jalvevan.SharedSuite.Generated.Suite;
using Jalvevan.SharedSuite;
using Jalvevan.Util;
using UnityEngine;

namespace Jalvevan.Server
{
    internal class ServerLatencyMeasurer
    {
        /// <summary>
        /// The suite and listener of the server being measured on the manual path; each new
        /// measurement stops the previous suite and detaches its listener before replacing them.
        /// </summary>
        private Suite suite = null;
        private ProgressListener listener = null;

        /// <summary>
        /// On the manual path serverList and serverSelectionJSON are passed as null; only the
        /// shared-suite path fills them.
        /// </summary>
        public delegate void OnFinished(settingsServersServer selectedServer, List<settingsServersServer> serverList, long latency, string serverSelectionJSON);
        public delegate void OnErrored(settingsServersServer selectedServer, Exception ex);

        private OnFinished onFinishedDelegate = null;
        private OnErrored onErroredDelegate = null;

        private settingsServersServer[] servers = null;
        private settingsConfig config = null;

        /// <summary>
        /// Starts at long.MaxValue so the first reading on the manual path is always lower and
        /// selects its server; later readings replace it only when strictly lower, so ties keep the
        /// earlier server.
        /// </summary>
        private long lowestLatency = long.MaxValue;
        private settingsServersServer selectedServer = null;
        /// <summary>
        /// testedServersCount counts both readings and errors, while testedServersIndex is the
        /// zero-based position in servers of the server being measured.
        /// </summary>
        private int testedServersCount = 0;
        private int testedServersIndex = 0;
        private bool cancelled = false;
        private const int LATENCY_ALGO_MIN = 0;
        private const int LATENCY_ALGO_MEAN = 1;
        private const int LATENCY_ALGO_TRIMMED_MEAN = 2;
        private const int LATENCY_ALGO_MEDIAN = 3;
        /// <summary>
        /// Overwritten in the constructor from config.pingClosestCount; it caps the manual path and
        /// is passed to the runner as the top-servers size.
        /// </summary>
        private int CLOSEST_SERVER_COUNT = 5;
        Task selectionTask = null;

        /// <summary>
        /// Created once per instance, so after Cancel any later Task.Run from this instance
        /// receives an already-cancelled token.
        /// </summary>
        private CancellationTokenSource selectionTaskCancelToken = new CancellationTokenSource();

        public ServerLatencyMeasurer(settingsServersServer[] servers, settingsConfig config)
        {
            this.servers = servers;
            this.config = config;
            CLOSEST_SERVER_COUNT = config.pingClosestCount;
        }

        /// <summary>
        /// numPings is used only by the manual path, where it bounds how many readings or errors
        /// are taken before finishing. Missing servers or config are reported through the errored
        /// callback rather than thrown.
        /// </summary>
        public void Ping(OnFinished finished, OnErrored errored, int numPings)
        {
            onFinishedDelegate = finished;
            onErroredDelegate = errored;
            if (servers == null || config == null)
            {
                onErroredDelegate(null, new Exception("No servers or config found"));
                return;
            }
            if (config.sssEnabled)
            {
                Debug.Log("using ss server selection");
                pingSharedSuite(finished, errored);
            }
            else
            {
                Debug.Log("using native server selection");
                pingManual(numPings);
            }
        }
        
        private void pingSharedSuite(OnFinished finished, OnErrored errored)
        {
            var list = new List<ServerSelectionRunner.ServerConfig>();
            foreach (settingsServersServer s in servers)
            {
                // Url.getUrlPort splits the host into name and port, and the port is narrowed to
                // ushort; each server id must parse as an int or int.Parse throws here, before any
                // task starts.
                Pair<string, Int32> urlPortPair = Url.getUrlPort(s.host);
                list.Add(new ServerSelectionRunner.ServerConfig(int.Parse(s.id), s.url, urlPortPair.First(), (ushort)urlPortPair.Second()));
            }

            short latencySamples = (short)config.selectServerlatencySampleCount;
            int algoInt;
            // An sssAlgo that is not an integer falls back to the minimum method, while an integer
            // outside 0 to 3 becomes the mean in resolveLatencyType.
            LatencyMethod algo = resolveLatencyType(int.TryParse(config.sssAlgo, out algoInt) ? algoInt : LATENCY_ALGO_MIN);
            short topServersSize = (short)CLOSEST_SERVER_COUNT;
            // pping selects unit type 0, otherwise 1.
            short unitType = (short)(config.pping ? 0 : 1);
            bool ipv6 = config.ipv6;
            int reachable = config.selectReachable;

            ServerSelectionRunner runner =
                    new ServerSelectionRunner(algo,
                                              latencySamples,
                                              topServersSize,
                                              unitType,
                                              ipv6,
                                              reachable,
                                              list);
            try
            {
                // The selection and both callbacks run on a thread-pool thread, not on the
                // caller's thread.
                selectionTask = Task.Run(() =>
                {
                    runner.RunSync();
                    // RunSync does not observe Cancel, so a selection cancelled meanwhile reports
                    // nothing.
                    if (cancelled)
                    {
                        return;
                    }
                    if (runner.GetSelectedServer() == null || runner.GetLatencyDetails().Count == 0)
                    {
                        errored(null, new Exception("Server not selected"));
                        return;
                    }
                    ServerSelectionRunner.ServerConfig selectedServerConfig = runner.GetSelectedServer();
                    VectorServerConfig selectedServers = runner.GetSelectedServers();
                    string selectedServerId = selectedServerConfig.GetId().ToString();
                    // These are defaults, kept only when the selected id is absent from servers or
                    // no detail matches it: the first configured server and the first detail's
                    // latency.
                    settingsServersServer selectedSettingServerServer = servers[0];
                    double selectedLatency = runner.GetLatencyDetails()[0].GetLatencyMillis();
                    // Duplicate ids keep the first server in configuration order, both for the
                    // selected server and for the returned list.
                    Dictionary<string, settingsServersServer> serverMap = new Dictionary<string, settingsServersServer>();
                    foreach (settingsServersServer server in servers)
                    {
                        if (!serverMap.ContainsKey(server.id))
                        {
                            serverMap.Add(server.id, server);
                        }
                    }
                    if (serverMap.ContainsKey(selectedServerId))
                    {
                        selectedSettingServerServer = serverMap[selectedServerId];
                    }

                    var newList = new List<settingsServersServer>();
                    // newList follows the runner's order of selected servers, mapped back to the
                    // configured entries by id.
                    foreach (Jalvevan.SharedSuite.Generated.Server server in selectedServers)
                    {
                        newList.Add(serverMap[server.id.ToString()]);
                    }

                    foreach (ServerSelectionRunner.LatencyDetail detail in runner.GetLatencyDetails())
                    {
                        if (detail.GetConfig().GetId() == selectedServerConfig.GetId())
                        {
                            selectedLatency = detail.GetLatencyMillis();
                        }
                    }

                    // The long cast truncates the latency to whole milliseconds, so 23.8 becomes
                    // 23.
                    finished(selectedSettingServerServer, newList, (long)selectedLatency, runner.GetServerSelectionJSONString());
                }, selectionTaskCancelToken.Token);
            }
            catch (OperationCanceledException)
            {
                errored(null, new Exception("Server selection cancelled"));
            }
        }

        private void pingManual(int numPings)
        {
            // Reached once the index passes the last server. It reports the best server so far, or
            // an error if no reading arrived.
            if(testedServersIndex >= servers.Length)
            {
                //all done
                if (selectedServer == null)
                {
                    onErroredDelegate(null, new Exception("No servers responded"));
                }
                else
                {
                    onFinishedDelegate(selectedServer, null, lowestLatency, null);
                }
            }
            else
            {
                // Stop the previous server's suite and detach its listener so its late events
                // cannot drive the chain again.
                if (listener != null && suite != null)
                {
                    suite.cancelStage();
                    suite.setProgressListener(null);
                }
                
                settingsServersServer server = servers[testedServersIndex];

                SuiteConfig sc = new SuiteConfig();

                Pair<string, Int32> urlPortPair = Url.getUrlPort(server.host);
                // The server under test gets an empty id. The handlers below capture this call's
                // server variable, so each reading is credited to the server it was created for.
                var serverUT = new Jalvevan.SharedSuite.Generated.Server("", urlPortPair.First(), (ushort)urlPortPair.Second());
                sc.setServerUnderTest(serverUT);
                
                int algoInt;
                var algo = resolveLatencyType(int.TryParse(config.latencyAlgorithm, out algoInt) ? algoInt : LATENCY_ALGO_MIN);
                // The sample count comes from latencySampleCount, which is separate from the
                // selectServerlatencySampleCount used by the runner.
                var latencyStage = new Latency(algo, (uint)config.latencySampleCount, 10);
                sc.addStage(latencyStage);

                var sysClock = new SystemClock();
                var clock = new SuiteClock((config.useMonotonicClock ? ThroughputClockType.CLOCK_NOFIX_MONOTONIC : ThroughputClockType.CLOCK_NOFIX_SYSTEM), sysClock);

                SocketFactory sf = new SocketFactory();
                ThreadFactory tf = new ThreadFactory();
                suite = Suite.create(sc, sf, clock, tf);

                listener = new ProgressListener(config);
                // Example with numPings 3 and CLOSEST_SERVER_COUNT 5: readings of 40, 25 and 30 ms
                // from servers 0, 1 and 2 raise the count to 3. The third reading then reports
                // server 1 at 25 ms.
                listener.TestEventEnded += ((ProgressListener.TestEvent evt, Suite st, Reading reading, settingsConfig cfg) =>
                {
                    if (cancelled)
                    {
                        return;
                    }
                    long latency = reading.latency;
                    if (latency < lowestLatency)
                    {
                        lowestLatency = latency;
                        selectedServer = server;
                    }
                    testedServersCount++;
                    // Finishes after numPings readings and errors in total, or once the index
                    // reaches CLOSEST_SERVER_COUNT, whichever comes first. Otherwise it advances
                    // the index and starts the next server from inside this handler.
                    if (testedServersCount >= numPings ||
                        testedServersIndex >= CLOSEST_SERVER_COUNT)
                    {
                        onFinishedDelegate(selectedServer, null, lowestLatency, null);
                    }
                    else
                    {
                        testedServersIndex++;
                        pingManual(numPings);
                    }
                });
                listener.TestEventErrored += ((ProgressListener.TestEvent evt, Suite st, JalvevanEngineException ex) =>
                {
                    if (cancelled)
                    {
                        return;
                    }
                    // Failures share the same counter as readings; once it reaches
                    // CLOSEST_SERVER_COUNT, the lowest latency seen so far is reported, or the
                    // error along with the failing server when no server answered.
                    if (testedServersCount >= CLOSEST_SERVER_COUNT)
                    {
                        if (selectedServer != null)
                        {
                            onFinishedDelegate(selectedServer, null, lowestLatency, null);
                        }
                        else
                        {
                            onErroredDelegate(server, ex);
                        }
                    }
                    else
                    {
                        testedServersIndex++;
                        pingManual(numPings);
                        // The count is raised only after pingManual returns, by which time the
                        // next server has already been started.
                        testedServersCount++;
                    }
                });
                // Attach the listener and then start the latency stage; its reading or error
                // events continue the chain.
                suite.setProgressListener(listener);
                suite.startNextStage();
            }
        }
        /// <summary>
        /// Maps config codes 0 to 3 onto LatencyMethod values; any other value yields the mean.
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
        public bool IsCancelled()
        {
            return cancelled;
        }

        /// <summary>
        /// Works for both paths: it stops the active suite stage and detaches its listener, and
        /// cancels the token when a selection task was created.
        /// </summary>
        public void Cancel()
        {
            cancelled = true;
            if (suite != null)
            {
                suite.cancelStage();
                suite.setProgressListener(null);
            }
            // The token only stops the task if it has not started yet; a task already running
            // checks the flag once RunSync returns.
            if (selectionTask != null && !selectionTask.IsCanceled)
            {
                selectionTaskCancelToken.Cancel();
            }
        }

        /// <summary>
        /// Unlike Cancel, this does not set the cancelled flag or stop the active stage; it only
        /// detaches listeners and drops both callbacks.
        /// </summary>
        public void RemoveAllListeners()
        {
            if(listener != null)
            {
                listener.removeAllListeners();
            }
            if(suite != null)
            {
                suite.setProgressListener(null);
            }
            onErroredDelegate = null;
            onFinishedDelegate = null;
        }
    }
}
