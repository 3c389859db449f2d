/*
 * Relays the native suite's callbacks to C# events. progress and complete first pass through
 * started, which fires start events when the suite's current stage index changes, and then raise
 * their own event tagged with the stage's TestEvent. error and ipLookupComplete forward straight
 * to their events, and complete also hands on the settingsConfig given at construction. The only
 * state is startedStage, the index last announced.
 */
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Util;

namespace Jalvevan.SharedSuite
{
    /// <summary>
    /// Turns the suite's callbacks into test events. The engine has no start callback, so a stage's
    /// start is raised with its first reading, and the suite's first stage raises Start before it.
    /// Callbacks arrive on the engine's thread.
    /// </summary>
    public class ProgressListener : IProgressListener
    {
        public enum TestEvent
        {
            Start,
            Latency,
            Download,
            Upload
        }

        public delegate void TestEventStartHandler(TestEvent evt, Suite suite);
        public delegate void TestEventProgressHandler(TestEvent evt, Suite suite, Reading reading);
        public delegate void TestEventEndHandler(TestEvent evt, Suite suite, Reading reading, settingsConfig config);
        public delegate void TestEventErrorHandler(TestEvent evt, Suite suite, JalvevanEngineException ex);
        public delegate void TestEventIpLookupHandler(string serverIp, IpInfo info);

        public event TestEventStartHandler TestEventStarted;
        public event TestEventProgressHandler TestEventProgressed;
        public event TestEventEndHandler TestEventEnded;
        public event TestEventErrorHandler TestEventErrored;
        public event TestEventIpLookupHandler TestEventIpLookup;

        private readonly settingsConfig config;
        /// <summary>
        /// -1 means no stage announced yet; it drives the one-time Start event.
        /// </summary>
        private int startedStage = -1;

        public ProgressListener(settingsConfig config)
        {
            this.config = config;
        }

        public override void progress(Suite suite, Reading reading)
        {
            TestEvent evt = started(suite);
            // Copying the delegate first means a subscriber removed after the null check cannot
            // turn the call into a null invocation.
            var handler = TestEventProgressed;
            if (handler != null)
            {
                handler(evt, suite, reading);
            }
        }

        public override void complete(Suite suite, Reading reading)
        {
            TestEvent evt = started(suite);
            var handler = TestEventEnded;
            if (handler != null)
            {
                handler(evt, suite, reading, config);
            }
        }

        public override void error(Suite suite, Error err)
        {
            var handler = TestEventErrored;
            if (handler != null)
            {
                // Does not go through started, so an error before any reading raises no start
                // events.
                handler(toEvent(suite.getCurrentStageType()), suite, new JalvevanEngineException(err.code, err.description));
            }
        }

        public override void ipLookupComplete(Suite suite, string serverIp, IpInfo info)
        {
            var handler = TestEventIpLookup;
            if (handler != null)
            {
                handler(serverIp, info);
            }
        }

        public void removeAllListeners()
        {
            // Setting an event to null inside the class drops every subscriber at once.
            TestEventStarted = null;
            TestEventProgressed = null;
            TestEventEnded = null;
            TestEventErrored = null;
            TestEventIpLookup = null;
        }

        private TestEvent started(Suite suite)
        {
            TestEvent evt = toEvent(suite.getCurrentStageType());
            int stage = suite.getCurrentStage();
            // Example with stage 0 of type latency and stage 1 of type download: the first reading
            // at stage 0 raises Start, then Latency; further readings and the completion of stage
            // 0 raise none; the first reading at stage 1 raises Download.
            if (stage != startedStage)
            {
                var handler = TestEventStarted;
                if (handler != null && startedStage < 0)
                {
                    handler(TestEvent.Start, suite);
                }
                // Updated even with no subscriber, so a handler attached mid-stage gets no start
                // for that stage; startedStage never returns to -1, so Start fires once per
                // listener.
                startedStage = stage;
                if (handler != null)
                {
                    handler(evt, suite);
                }
            }
            return evt;
        }

        private static TestEvent toEvent(StageType type)
        {
            switch (type)
            {
                case StageType.StageTypeDownload:
                    return TestEvent.Download;
                case StageType.StageTypeUpload:
                    return TestEvent.Upload;
                // Unknown, Latency and PacketLoss stages all report as Latency.
                default:
                    return TestEvent.Latency;
            }
        }
    }
}
