/*
 * Runs a native server selection over a caller-supplied list of servers and maps the outcome back
 * to the caller's ServerConfig objects. RunSync turns each ServerConfig into a native Server with
 * the same id. It builds a session with HTTP and thread factories and a monotonic clock, applies
 * the latency method, ping count and server counts, and runs the selection. The resulting
 * ServerSelection is kept in a field, and every getter reads its results, so the getters belong
 * after RunSync. GetSelectedServer and GetLatencyDetails check that the results exist first, while
 * GetSelectedServers and GetServerSelectionJSONString call serverSelection directly.
 * LatencyDetail, SuiteError and ServerConfig are immutable managed carriers for these inputs and
 * outputs.
 */
using Jalvevan.SharedSuite.Generated;
using System.Collections.Generic;
using System.Linq;

namespace Jalvevan.SharedSuite
{
    internal class ServerSelectionRunner
    {
        public class LatencyDetail
        {
            private readonly ServerConfig config;
            private readonly double latencyMillis;
            private readonly double jitterMillis;
            /// <summary>
            /// Null when the native ping detail carried no error.
            /// </summary>
            private readonly SuiteError error;
            /// <summary>
            /// Copied from the native detail's own success flag, not derived from whether error is
            /// null.
            /// </summary>
            private readonly bool isSuccess;

            public LatencyDetail(ServerConfig config, double latencyMillis, double jitterMillis, SuiteError error, bool isSuccess)
            {
                this.config = config;
                this.latencyMillis = latencyMillis;
                this.jitterMillis = jitterMillis;
                this.error = error;
                this.isSuccess = isSuccess;
            }

            public ServerConfig GetConfig()
            {
                return config;
            }

            public double GetLatencyMillis()
            {
                return latencyMillis;
            }

            public double GetJitterMillis()
            {
                return jitterMillis;
            }

            public SuiteError GetError()
            {
                return error;
            }

            public bool GetIsSuccess()
            {
                return isSuccess;
            }
        }

        public class SuiteError
        {
            private readonly int code;
            private readonly string description;

            public SuiteError(int code, string description)
            {
                this.code = code;
                this.description = description;
            }

            public int GetCode()
            {
                return code;
            }

            public string GetDescription()
            {
                return description;
            }
        }

        public class ServerConfig
        {
            private readonly int id;
            private readonly string url;
            private readonly string host;
            private readonly ushort port;

            public ServerConfig(int id, string url, string host, ushort port)
            {
                this.id = id;
                this.url = url;
                this.host = host;
                this.port = port;
            }

            public string GetUrl()
            {
                return url;
            }

            public string GetHost()
            {
                return host;
            }

            public ushort GetPort()
            {
                return port;
            }

            public int GetId()
            {
                return id;
            }
        }

        private readonly LatencyMethod method;
        private readonly short pingCount;
        private readonly short serverCount;
        private readonly short maxConcurrency;
        private readonly bool isDisableAAAA;
        private readonly int endpointMode;
        /// <summary>
        /// The lookup list used to map native ids back to the caller's instances. With duplicate
        /// ids, the first match wins.
        /// </summary>
        private readonly List<ServerConfig> servers;
        /// <summary>
        /// Assigned only in RunSync. Until then it is null, and IsSelectionSuccess reports false.
        /// </summary>
        private ServerSelection serverSelection;
        private HttpFactory httpFactory;
        private global::Jalvevan.SharedSuite.Generated.Session session;

        public ServerSelectionRunner(LatencyMethod method, short pingCount, short serverCount, short maxConcurrency,
            bool isDisableAAAA, int endpointMode, List<ServerConfig> servers)
        {
            this.method = method;
            this.pingCount = pingCount;
            this.serverCount = serverCount;
            this.maxConcurrency = maxConcurrency;
            this.isDisableAAAA = isDisableAAAA;
            this.endpointMode = endpointMode;
            this.servers = servers;
        }

        public ServerConfig RunSync()
        {
            VectorServerConfig swigServerConfigs = new VectorServerConfig();
            foreach (ServerConfig serverConfig in servers)
            {
                Generated.Server server = new Generated.Server(serverConfig.GetUrl(), serverConfig.GetHost(), serverConfig.GetPort());
                server.id = serverConfig.GetId();
                server.resolveEndpointDisableAAAA = isDisableAAAA;
                // An endpointMode of 0 selects Both, and any other value selects Single. For
                // example, 1 and -1 both give Single.
                server.resolveEndpointMode = endpointMode == 0 ? Generated.Server.EndpointSelectMode.Both : Generated.Server.EndpointSelectMode.Single;
                swigServerConfigs.Add(server);
            }

            httpFactory = new HttpFactory();
            session = new global::Jalvevan.SharedSuite.Generated.Session(httpFactory);
            session.setServers(swigServerConfigs);
            session.setThreadFactory(new ThreadFactory());
            var clock = new SuiteClock(ThroughputClockType.Clock_Monotonic, new SystemClock());
            session.setClock(clock);

            ServerSelectionConfig serverSelectionConfig = new ServerSelectionConfig();
            // The unchecked short-to-byte cast wraps, so 300 becomes 44 and -1 becomes 255. The
            // same holds for maxConcurrency and pingCount.
            serverSelectionConfig.serverCount = (byte)serverCount;
            // A value of 0 leaves maxConcurrency at whatever the native config already holds.
            if (maxConcurrency != 0)
            {
                serverSelectionConfig.maxConcurrency = (byte)maxConcurrency;
            }
            serverSelectionConfig.latencyMethod = method;
            serverSelectionConfig.pingCount = (byte)pingCount;
            session.suite.setServerSelection(serverSelectionConfig);

            serverSelection = new ServerSelection(session);
            serverSelection.run();

            // The results are read straight after run returns.
            return GetSelectedServer();
        }

        public ServerConfig GetSelectedServer()
        {
            if (!IsSelectionSuccess())
            {
                return null;
            }

            // The first selected server is taken as the winner. Its id is matched against the
            // caller's list so the caller gets back its own instance, or null if no id matches.
            Generated.Server server = serverSelection.getResults().selectedServers[0];
            foreach (ServerConfig serverConfig in servers)
            {
                if (serverConfig.GetId() == server.id)
                {
                    return serverConfig;
                }
            }
            return null;
        }

        public VectorServerConfig GetSelectedServers()
        {
            return serverSelection.getResults().selectedServers;
        }

        public List<LatencyDetail> GetLatencyDetails()
        {
            if (!IsSelectionSuccess())
            {
                return new List<LatencyDetail>();
            }

            var info = new List<LatencyDetail>();
            var pingDetails = serverSelection.getResults().pingDetails;
            // Count() comes from LINQ over the native vector. Each detail gets a fresh
            // ServerConfig built from the native server, not the caller's instance.
            for (var i = 0; i < pingDetails.Count(); i++)
            {
                var detail = pingDetails[i];
                var serverConfig = new ServerConfig(detail.server.id, detail.server.url, detail.server.host, detail.server.port);

                SuiteError error = null;
                if (detail.error != null)
                {
                    // The code and description are copied out, so the managed result holds no
                    // reference to the native error.
                    error = new SuiteError(detail.error.code, detail.error.description);
                }

                info.Add(new LatencyDetail(serverConfig, detail.latency, detail.jitter, error, detail.success));
            }

            return info;
        }

        public string GetServerSelectionJSONString()
        {
            ServerSelectionResult result = serverSelection.getResults();

            if (result != null) { return result.toJsonString(); }

            return null;
        }

        private bool IsSelectionSuccess()
        {
            // Success needs a non-null result with at least one selected server. An empty
            // selection counts as failure.
            return !(serverSelection == null || serverSelection.getResults() == null ||
                    serverSelection.getResults().selectedServers == null ||
                    serverSelection.getResults().selectedServers.Count == 0);
        }
    }
}
