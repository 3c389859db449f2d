// The rules, branches and error paths the jobs rest on, checked on the live scene: config parsing and retries as retrieved
// over HTTP, the notice's 3-day rule, the refresh timer, upload failures and the uploaded JSON, the server list's guards,
// navigation history, the message flow and stage order of a test, the accessibility elements it hides, and localisation.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Assets.Jalvevan.UI.Animation;
using Assets.Jalvevan.Util;
using Jalvevan;
using Jalvevan.ResultHash;
using Jalvevan.Server;
using Jalvevan.Server.Config;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;
using TMPro;
using UnityEngine;
using Xunit;

[Collection("Scene")]
public class SceneRuleTests
{
    /// <summary>
    /// The shared fixture xUnit passes to every test in the Scene collection. Tests in one
    /// collection run one after another, so scene state a test changes (selected server, page,
    /// prefs, config) carries into the next test, which is why many tests restore it in finally
    /// blocks.
    /// </summary>
    readonly SceneFixture f;
    public SceneRuleTests(SceneFixture fixture) { f = fixture; }

    static GlobalTestConfiguration Config { get { return GlobalTestConfiguration.Instance; } }

    // A loopback HTTP endpoint answering every request with reply, keeping each request's X-Cache-Id and body; the n-th
    // request gets the n-th of statuses (the last one from then on), 200 when none are given.
    sealed class Endpoint : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// HttpListener prefixes must end in a slash, and the free port keeps parallel endpoints
        /// from clashing.
        /// </summary>
        public readonly string Url = "http://127.0.0.1:" + Servers.FreePort() + "/";
        public readonly List<KeyValuePair<string, string>> Requests = new List<KeyValuePair<string, string>>();
        public Endpoint(string reply, params int[] statuses)
        {
            listener.Prefixes.Add(Url);
            listener.Start();
            // One background thread answers requests one at a time, and IsBackground keeps a
            // forgotten endpoint from holding the process open.
            new Thread(() =>
            {
                try
                {
                    // The loop only ends when Dispose closes the listener and GetContext throws;
                    // the empty catch swallows that exception.
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                        int n;
                        // The lock is needed because the test thread reads Requests while this
                        // thread adds to it. n is the zero-based index of this request.
                        lock (Requests) { Requests.Add(new KeyValuePair<string, string>(c.Request.Headers["X-Cache-Id"], body)); n = Requests.Count - 1; }
                        // For example, with statuses 503, 503, 200, 503 the requests get 503, 503,
                        // 200, then 503 for the fourth and every later one.
                        if (statuses.Length > 0) c.Response.StatusCode = statuses[Math.Min(n, statuses.Length - 1)];
                        byte[] bytes = Encoding.UTF8.GetBytes(reply);
                        c.Response.ContentLength64 = bytes.Length;
                        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }
        public void Dispose() { listener.Close(); }
    }

    // The config as the program retrieves it over HTTP: the success callback's arguments, or the failure text.
    object[] Retrieve(string xml, string overrideServer = null)
    {
        // Either callback sets got: six arguments on success, one failure string otherwise. The
        // caller tells them apart by length.
        object[] got = null;
        using (var endpoint = new Endpoint(xml))
        {
            var retriever = new ServerConfigRetriever((c, o, s, t, p, u) => got = new object[] { c, o, s, t, p, u }, e => got = new object[] { e });
            retriever.Retrieve(f.Find("Bootstrap").GetComponent<Bootstrap>(), endpoint.Url + "config", overrideServer);
            Assert.True(f.RunUntil(() => got != null, 10), "no answer");
            // Cancel stops any retry the retriever has scheduled, as the retry test shows, so a
            // failed try here does not keep retrying against the endpoint disposed below.
            retriever.Cancel();
        }
        return got;
    }

    [Fact]
    public void Config_AnOverrideServerGoesFirstAndMissingSectionsGetDefaults()
    {
        // The override server is prepended with id "1" and sponsor "Custom Server" ahead of the
        // config's own server 7.
        object[] got = Retrieve("<settings><servers><server id=\"7\" host=\"h:1\" name=\"Seven\" /></servers></settings>", "10.0.0.1:8080");
        var servers = (settingsServers)got[2];
        Assert.Equal(new[] { "1", "7" }, servers.server.Select(s => s.id));
        Assert.Equal(new[] { "10.0.0.1:8080", "Custom Server" }, new[] { servers.server[0].host, servers.server[0].sponsor });
        // The XML has no client section, so the first argument stays null, while the missing
        // config and later sections are still filled in.
        Assert.Null(got[0]);
        Assert.NotNull(((settingsConfig)got[1]).dynamic);
        Assert.True(got.Skip(3).All(x => x != null));

        // Without a servers section and without an override, the servers argument is null, but the
        // config section's attributes are still read.
        got = Retrieve("<settings><config downloadThreadCount=\"2\" /></settings>");
        Assert.Equal(2, ((settingsConfig)got[1]).downloadThreadCount);
        Assert.NotNull(((settingsConfig)got[1]).dynamic);
        Assert.Null(got[2]);
    }

    [Fact]
    public void Config_TheLocationIsSentWithADecimalPointUnderACommaCulture()
    {
        // Only main-server log lines written after this mark are searched, so earlier config
        // requests can't satisfy the check.
        int seen = f.Main.Lines.Length;
        var retriever = new ServerConfigRetriever((c, o, s, t, p, u) => { }, e => { });
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            // de-DE writes decimals with a comma. The culture is restored in finally so later
            // tests don't inherit it, and "lat=52.52" in the query shows the location was not
            // formatted with that comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            retriever.Retrieve(f.Find("Bootstrap").GetComponent<Bootstrap>(), f.Main.ConfigUrl, null);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        Func<string> request = () => f.Main.Lines.Skip(seen).FirstOrDefault(l => l.Contains("GET /config?"));
        Assert.True(f.RunUntil(() => request() != null, 10), "no config request");
        retriever.Cancel();
        Assert.Contains("lat=52.52&lon=13.405&", request());
    }

    [Fact]
    public void Config_MalformedXmlIsReportedAsAFailure()
    {
        // Truncated XML gives a single string argument, which is the failure callback's shape.
        object[] got = Retrieve("<settings><client ip=");
        Assert.IsType<string>(Assert.Single(got));
    }

    [Fact]
    public void Config_EachFailedTryIsReportedAndRetriedAfter1ThenThreeSecondsUntilItSucceedsAndCancelStopsTheRetries()
    {
        var calls = new List<KeyValuePair<double, object>>();
        var clock = Stopwatch.StartNew();
        // Each callback is stored with the seconds elapsed since the stopwatch started, so the
        // gaps between tries can be measured.
        Action<object> call = x => calls.Add(new KeyValuePair<double, object>(clock.Elapsed.TotalSeconds, x));
        var retriever = new ServerConfigRetriever((c, o, s, t, p, u) => call(s), e => call(e));
        var behaviour = f.Find("Bootstrap").GetComponent<Bootstrap>();
        // The statuses make the first two tries fail and the third succeed. The later try on this
        // endpoint gets the final 503.
        using (var endpoint = new Endpoint("<settings><servers><server id=\"7\" host=\"h:1\" name=\"Seven\" /></servers></settings>", 503, 503, 200, 503))
        {
            retriever.Retrieve(behaviour, endpoint.Url + "config", null);
            // Three calls means two failure callbacks and then one success carrying the servers
            // section.
            Assert.True(f.RunUntil(() => calls.Count == 3, 10), "no success after two failures");
            Assert.Equal(new object[] { "503 Service Unavailable", "503 Service Unavailable" }, calls.Take(2).Select(c => c.Value));
            Assert.Equal("7", ((settingsServers)calls[2].Value).server.Single().id);
            // first is the gap from the first failure to the second, expected near 1 s. second is
            // the gap from the second failure to the success, expected near 3 s. The upper bounds
            // leave room for frame timing.
            double first = calls[1].Key - calls[0].Key, second = calls[2].Key - calls[1].Key;
            Assert.True(first > 0.9 && first < 1.8 && second > 2.9 && second < 3.8, "waited " + first + " s, then " + second + " s");

            // A failure starts the 1 s wait; a cancel in it leaves no further try or callback.
            retriever.Retrieve(behaviour, endpoint.Url + "config", null);
            Assert.True(f.RunUntil(() => calls.Count == 4, 5), "no failure");
            retriever.Cancel();
            // 1.5 s is longer than the 1 s wait, so a retry that survived the cancel would have
            // added a fifth request or callback.
            f.Run(1.5);
            Assert.Equal(4, calls.Count);
            Assert.Equal(4, endpoint.Requests.Count);
        }
    }

    [Fact]
    public void Notice_ShowsAMessageNeverShownOrShownOverThreeDaysAgoAndNothingElse()
    {
        // Under this prefs key the program keeps the time a notice was last shown. It is saved
        // first so the finally block can restore it.
        const string key = "serverMessage";
        string saved = PlayerPrefs.GetString(key, "");
        var client = new settingsClient { msg = "Maintenance tonight", isp = "Loopback Broadband", lat = "52.52", lon = "13.405" };
        // shows stores the given last-shown time, raises SettingsClientChanged and runs a frame.
        // It then reports whether Body shows the message while App is hidden, and presses OK if it
        // is there so the next call starts clean.
        Func<string, bool> shows = last =>
        {
            PlayerPrefs.SetString(key, last);
            Config.SettingsClientChanged(client);
            f.Frame();
            bool shown = f.Find("Body") != null && f.Text("Body") == client.msg && !f.Find("App").activeSelf;
            if (f.Find("OK") != null) f.Click("OK");
            f.Run(0.1);
            return shown;
        };
        try
        {
            Assert.True(shows(""), "first message not shown");
            // After a first showing, the key holds the current UTC time, checked to within a
            // minute.
            Assert.True(Math.Abs((DateTime.Parse(PlayerPrefs.GetString(key, "")) - DateTime.UtcNow).TotalMinutes) < 1, "time shown not kept");
            // 2.9 days since the last showing is inside the 3-day rule and 3.1 is outside it.
            // ToString and Parse both use the current culture, so the value round-trips.
            Assert.False(shows(DateTime.UtcNow.AddDays(-2.9).ToString()), "shown again within 3 days");
            Assert.True(shows(DateTime.UtcNow.AddDays(-3.1).ToString()), "not shown again after 3 days");
            // An empty message is never shown, even with no record of a previous showing, and App
            // stays active.
            client.msg = "";
            Assert.False(shows(""), "empty message shown");
            Assert.True(f.Find("App").activeSelf);
        }
        finally
        {
            PlayerPrefs.SetString(key, saved);
        }
    }

    [Fact]
    public void Notice_ADestroyedDialogNoLongerListensForTheSettingsClient()
    {
        var go = new GameObject("Notices");
        var dialog = go.AddComponent<ServerMessageDialog>();
        // Destroy takes effect at the end of the frame, hence the frame before checking that no
        // handler on SettingsClientChanged still targets the dialog.
        UnityEngine.Object.Destroy(go);
        f.Frame();
        Assert.DoesNotContain(Config.SettingsClientChanged.GetInvocationList(), d => ReferenceEquals(d.Target, dialog));
    }

    [Fact]
    public void AutoSelection_RefocusWithinTwentyMinutesKeepsTheServerAndAfterwardsSelectsAgain()
    {
        f.AutoSelect();
        int mark = f.Log.Mark;
        // Focus(true) acts as the application regaining focus, which is what triggers the refresh
        // check.
        EngineLoop.Focus(true);
        f.Run(1.5);
        Assert.DoesNotContain("findServerSuccess", f.Log.Since(mark));

        // Setting the private lastRefreshTime to 20.5 minutes ago puts the last refresh just past
        // the 20-minute limit without waiting.
        typeof(ServerSelection).GetField("lastRefreshTime", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(f.Find("Server").GetComponent<ServerSelection>(), new DateTimeOffset(DateTime.UtcNow.AddMinutes(-20.5)));
        EngineLoop.Focus(true);
        Assert.True(f.RunUntil(() => f.Log.Since(mark).Contains("setting server"), 20), "no new selection after 20 minutes");
        Assert.Contains("findServerSuccess", f.Log.Since(mark));
    }

    // The replacement servers' settings as a file for Retrieve: the given selection path, pingClosestCount 2 and a server
    // (ids 201, 202, ...) on each host.
    string SelectionConfig(string name, bool sharedSuite, params string[] hosts)
    {
        string path = Path.Combine(f.Data, name);
        // The file is built from the fixture's settings with every msg attribute removed, the
        // shared suite switched as asked, and pingClosestCount changed from 3 to 2. The given
        // servers are inserted at the start of the servers section. Each replacement only applies
        // if the settings contain that exact text. With two hosts, the ids are 201 on the first
        // and 202 on the second.
        File.WriteAllText(path, Regex.Replace(File.ReadAllText(SceneFixture.Settings), " msg=\"[^\"]*\"", "")
            .Replace("sssEnabled=\"true\"", "sssEnabled=\"" + sharedSuite.ToString().ToLower() + "\"").Replace("pingClosestCount=\"3\"", "pingClosestCount=\"2\"")
            .Replace("<servers>", "<servers>" + string.Concat(hosts.Select((h, i) => string.Format(
                "<server id=\"20{0}\" name=\"S{0}\" sponsor=\"S\" url=\"http://{1}/speedtest/upload.php\" host=\"{1}\" lat=\"52.52\" lon=\"13.405\" />", i + 1, h)))));
        return path;
    }

    // Applies the config at url as the program's start does and waits for the server it selects.
    void Apply(string url)
    {
        int mark = f.Log.Mark;
        // SetServerConfig receives the same six arguments as the success callback. A failure text
        // fails the test at once.
        new ServerConfigRetriever(Config.SetServerConfig, e => Assert.True(false, e)).Retrieve(f.Find("Bootstrap").GetComponent<Bootstrap>(), url, null);
        Assert.True(f.RunUntil(() => f.Log.Since(mark).Contains("setting server"), 20), "no server selected:\n" + f.Log.Since(mark));
    }

    [Fact]
    public void AutoSelection_NativeSelectionKeepsTheServerThatAnsweredWhenTheServersAfterItFail()
    {
        f.AutoSelect();
        string closed = "127.0.0.1:" + f.ClosedPort;
        try
        {
            // The first host answers and the two after it are closed ports, so the selection must
            // keep 201 instead of failing as a whole.
            Apply("file:///" + SelectionConfig("failing.xml", false, "127.0.0.1:" + f.Main.TestPorts[1], closed, closed));
            Assert.Equal("201", Config.GetCurrentServer().id);
        }
        finally
        {
            // Applying the fixture's own config again and re-selecting automatically returns the
            // scene to the state the other tests expect.
            Apply(f.Main.ConfigUrl);
            f.AutoSelect();
        }
    }

    [Fact]
    public void AutoSelection_AManualPickWhileTheSharedSuiteMeasuresStaysWhenTheMeasurementEnds()
    {
        f.AutoSelect();
        // The first test port delays its answers, so the selection is still measuring when the pick arrives.
        string path = SelectionConfig("measuring.xml", true, "127.0.0.1:" + f.Main.TestPorts[0], "127.0.0.1:" + f.Main.TestPorts[1]);
        try
        {
            int mark = f.Log.Mark;
            new ServerConfigRetriever(Config.SetServerConfig, e => Assert.True(false, e)).Retrieve(f.Find("Bootstrap").GetComponent<Bootstrap>(), "file:///" + path, null);
            // The wait is only for the log line showing the shared-suite selection has begun, so
            // the manual pick lands while it still measures.
            Assert.True(f.RunUntil(() => f.Log.Since(mark).Contains("using ss server selection"), 5), "no selection started");
            Config.SetSelectedServer(Config.GetServers().server[1]);
            f.Run(2);
            // No findServerSuccess after 2 s, with the method still manual, means the
            // measurement's end did not override the pick.
            Assert.Empty(SceneFixture.Analytics(f.Log.Since(mark), "findServerSuccess"));
            Assert.Equal(GlobalTestConfiguration.SelectedServerMethod.manual, Config.GetCurrentSelectedServerMethod());
        }
        finally
        {
            Apply(f.Main.ConfigUrl);
            f.AutoSelect();
        }
    }

    [Fact]
    public void Cancel_DuringTheDownloadStillLetsTheServerBeSelectedAutomaticallyAgain()
    {
        f.Home();
        bool downloading = false, selected = false;
        // The observer attaches a start handler to each new runner, and |= keeps downloading true
        // once a Download event has been seen.
        Action<TestRunner> started = runner => runner.addStartHandler((evt, suite) => downloading |= evt == ProgressListener.TestEvent.Download);
        MessageKit<TestRunner>.addObserver(Events.Test_Started, started);
        try
        {
            f.Click("Go");
            Assert.True(f.RunUntil(() => downloading && f.Shown("GaugeBack"), 30), "download never started");
            // GaugeBack cancels the running test while it is in its download stage.
            f.Click("GaugeBack");
            f.Run(1);
            selected = f.TryAutoSelect();
        }
        finally
        {
            MessageKit<TestRunner>.removeObserver(Events.Test_Started, started);
            // A finished test frees the selection for the tests after this one.
            if (!selected) f.SpeedTest(true);
        }
        Assert.True(selected, "no new selection after the cancel");
    }

    JSONResult Pending(string exceptions, bool download)
    {
        // A fresh Guid keeps each saved result distinct. With download false the Download stage is
        // null, which the upload test relies on.
        var json = new JSONResult { Guid = Guid.NewGuid().ToString(), AppVersion = "1.0", DeviceId = "device-1", Latency = "{\"minimum\":12.5}",
            Download = download ? "{\"speed\":1000}" : null, Exceptions = exceptions };
        Config.GetJSONResultPersistenceManager().SaveResult(json);
        return json;
    }

    [Fact]
    public void Upload_FailuresAreCountedAndTheResultIsDroppedOnTheFourthWithAFailUploadEvent()
    {
        var handler = f.Find("Bootstrap").GetComponent<ResultUploadHandler>();
        settingsResultUpload upload = Config.GetResultUploadConfig();
        string endpoint = upload.endpoint;
        int every = ResultUploadHandler.TRY_EVERY_MINUTES;
        JSONResult json = Pending("\"boom\"", true);
        var counts = new List<int>();
        int mark = f.Log.Mark;
        try
        {
            // This endpoint answers every POST with 500, as the later count of "-> 500" lines
            // shows.
            upload.endpoint = "http://127.0.0.1:" + f.Alt.UploadPort + "/reports/";
            // int.MaxValue keeps the handler's timer from uploading on its own, so only the
            // explicit calls below count.
            ResultUploadHandler.TRY_EVERY_MINUTES = int.MaxValue;
            for (int i = 1; i <= 4; i++)
            {
                handler.UploadFromLocalStore(ResultUploadHandler.MAX_UPLOAD_RESULTS);
                Func<int> failures = () => { JSONResult row = f.Db.Find<JSONResult>(json.Id); return row == null ? 0 : row.NumFailures; };
                // The expected counts are 1, 2, 3 and then 0 (i % 4), because after the fourth
                // failure the row is gone and failures() returns 0. The wait's result is not
                // asserted; the recorded counts are checked afterwards.
                f.RunUntil(() => failures() == i % 4, 10);
                counts.Add(failures());
            }
        }
        finally
        {
            upload.endpoint = endpoint;
            ResultUploadHandler.TRY_EVERY_MINUTES = every;
        }
        Assert.Equal(new[] { 1, 2, 3, 0 }, counts);
        Assert.Equal(4, f.Alt.Lines.Count(l => l.Contains("POST /reports/ -> 500")));
        // The failUploadTest analytics event carries the result's Exceptions text as its message.
        Assert.Contains(SceneFixture.Analytics(f.Log.Since(mark), "failUploadTest"), e => e["message"] == "\"boom\"");
    }

    [Fact]
    public void Upload_TheBodyIsTheResultJsonWithTheErrorOnTheFirstMissingStageSeededByItsDigest()
    {
        settingsResultUpload upload = Config.GetResultUploadConfig();
        string endpoint = upload.endpoint;
        int every = ResultUploadHandler.TRY_EVERY_MINUTES;
        var handler = f.Find("Bootstrap").GetComponent<ResultUploadHandler>();
        using (var capture = new Endpoint("stored"))
        {
            JSONResult json = Pending("[{\"code\":7}]", false);
            try
            {
                upload.endpoint = capture.Url;
                ResultUploadHandler.TRY_EVERY_MINUTES = int.MaxValue;
                // The capture endpoint answers 200 with a non-empty body, which is what lets the
                // row be removed.
                handler.UploadFromLocalStore(1);
                Assert.True(f.RunUntil(() => f.Db.Find<JSONResult>(json.Id) == null, 10), "not removed after a 200 with a body");
            }
            finally
            {
                upload.endpoint = endpoint;
                ResultUploadHandler.TRY_EVERY_MINUTES = every;
            }
            KeyValuePair<string, string> request = capture.Requests.Single();
            // The body is decoded with the request's X-Cache-Id header value.
            string body = ObfuscatorTests.Decode(request.Key, request.Value);
            // Download is missing, so the exceptions go into an error on the download stage.
            // Latency is inserted as raw JSON, and Upload, also missing, does not appear.
            Assert.Equal("[{\"guid\": \"" + json.Guid + "\",\"latency\": {\"minimum\":12.5},\"download\": { \"error\": { \"exception\": [{\"code\":7}] } }}]", body);
            // The header value is the digest of the decoded body, salted with the result's
            // AppVersion and DeviceId.
            Assert.Equal(new Digester(new Salter("1.0", "device-1")).Hash(body), request.Key);
        }
    }

    [Fact]
    public void ServerList_AnOutOfRangeRowIsIgnoredAndTheStarOnARestoredFavouriteClearsIt()
    {
        f.AutoSelect();
        settingsServersServer[] servers = Config.GetServers().server;
        // Passing through FavoriteServer and back mirrors a favourite restored from the database.
        Config.SetFavoriteServer(new FavoriteServer(servers[1]).ToSettingsServer());
        f.Click("ChangeServer");
        var list = f.Find("ServerList").GetComponent<Endgame.ListView>();
        try
        {
            Assert.True(f.RunUntil(() => list.Items.Count == servers.Length, 5));
            // Row names are used as server indexes. A name equal to the server count is one past
            // the last index, so clicking that row must change nothing.
            list.Items[2].Name = servers.Length.ToString();
            list.Click(2, 0, false);
            Assert.Equal("ServerSelection", f.Page);
            Assert.Null(Config.GetSelectedServer());
            list.Items[2].Name = "2";

            // The third argument true is a click on the row's star. On the favourite row, it
            // clears the favourite both from the config and from the database table.
            list.Click(1, 0, true);
            Assert.Null(Config.GetFavoriteServer());
            Assert.Empty(f.Db.Table<FavoriteServer>());
        }
        finally
        {
            list.Items[2].Name = "2";
            f.AutoSelect();
        }
    }

    [Fact]
    public void Navigation_UnknownPagesAreIgnoredRepeatsAreNotStackedBackStopsAtTheFirstPageAndCallbacksGetTheContext()
    {
        f.Home();
        var calls = new List<string>();
        Action<string, string, object> callback = (previous, next, context) => calls.Add(previous + ">" + next + ":" + context);
        NavigationManager.AddTransitionCallback(callback);
        try
        {
            // An unknown page name leaves the page unchanged and calls no callback.
            NavigationManager.TransitionTo("Nowhere");
            Assert.Equal("Gauge", f.Page);
            NavigationManager.TransitionTo("About", "context");
            // A transition to the current page still reaches callbacks as About>About but is not
            // pushed again, so a single Back returns to Gauge.
            NavigationManager.TransitionTo("About");
            NavigationManager.Back();
            Assert.Equal("Gauge", f.Page);
            // Back on the first page stays on Gauge and calls no callback.
            NavigationManager.Back();
            Assert.Equal("Gauge", f.Page);
            Assert.True(f.Find("Gauge").activeSelf);
            Assert.Equal(new[] { "Gauge>About:context", "About>About:", "About>Gauge:" }, calls);
            NavigationManager.RemoveTransitionCallback(callback);
            // After removal, the callback is not called, so the count stays at the three calls
            // recorded above.
            NavigationManager.TransitionTo("About");
            Assert.Equal(3, calls.Count);
        }
        finally
        {
            NavigationManager.RemoveTransitionCallback(callback);
            f.Home();
        }
    }

    [Fact]
    public void EventWiring_AGoClickPostsEachStepOfTheTestFlowOnceInOrder()
    {
        // Codes lists each event posted during a full Go-started test, so any repeat or reordering
        // fails the comparison.
        Assert.Equal(new[] { Events.Connecting, Events.Test_Prepared, Events.Start_Latency_Test, ApplicationEvent.EndConnectingCircle,
            Events.Testing_Start, Events.Test_Started, Events.Test_Finished }, f.SpeedTest().Codes);
    }

    [Fact]
    public void StageOrder_TheRunnersHandlersSeeLatencyDownloadUploadEachEndingOnItsMeasuredValueAndNothingAfterCancelStage()
    {
        SpeedRun r = f.SpeedTest();
        string[] order = { "start Start", "start Latency", "end Latency", "start Download", "end Download", "start Upload", "end Upload", "finished" };
        Assert.Equal(order, r.Stages);
        // Each stage's end handler receives the same value that is stored for that stage in the
        // result.
        Assert.Equal(new[] { r.Stored.Latency, r.Stored.Download, r.Stored.Upload }, r.Ends);
        Assert.All(r.Ends, v => Assert.True(v > 0));

        // GaugeAnim cancelled the runner before posting Test_Finished: the engine's error for a stage past the last one
        // reaches no handler.
        r.Runner.StartNextStage();
        f.Run(0.5);
        Assert.Equal(order, r.Stages);
    }

    [Fact]
    public void Accessibility_GoHidesWhileATestRunsTheMenuUntilItFinishesAndShareUntilItIsShown()
    {
        SpeedRun r = f.SpeedTest();
        // Each snapshot has three space-separated fields, with "-" for a hidden element. Column i
        // becomes 0/1 digits, and runs collapse to one digit: for example 1,1,0,0,1 becomes
        // "11001", then "101", meaning visible, hidden, visible again.
        Func<int, string> changes = i => Regex.Replace(string.Concat(r.Accessible.Select(s => s.Split(' ')[i] == "-" ? 0 : 1)), @"(.)\1+", "$1");
        // Columns 0 and 1 must hide once and come back. Column 2, Share, starts hidden and is
        // shown once.
        Assert.True(changes(0) == "101" && changes(1) == "101" && changes(2) == "01", string.Join(" | ", r.Accessible));
        Assert.Contains("- - Share", r.Accessible);
    }

    [Fact]
    public void Translation_TextsAreLookedUpByTheirTrimmedTextInactiveAndUiTextsIncludedNotLocalizedAndUnknownLeft()
    {
        var root = new GameObject("Texts");
        Func<string, string, bool, TMP_Text> text = (value, tag, isUi) =>
        {
            var go = new GameObject(value);
            go.transform.SetParent(root.transform, false);
            // The NotLocalized tag makes the translation skip this text.
            if (tag != null) go.tag = tag;
            TMP_Text t = isUi ? (TMP_Text)go.AddComponent<TextMeshProUGUI>() : go.AddComponent<TextMeshPro>();
            t.text = value;
            return t;
        };
        TMP_Text key = text(" AVG SPEED", null, false), kept = text("AVG SPEED", "NotLocalized", false),
            unknown = text("Zz unknown", null, false), ui = text("HIGHEST SPEED", null, true);
        // The UI text is made inactive to show that inactive texts are still translated.
        ui.gameObject.SetActive(false);
        TranslationUtil.updateLocalization(root);
        // Destroy only takes effect at the end of the frame, so the texts are still read by the
        // assert after the frame.
        UnityEngine.Object.Destroy(root);
        f.Frame();
        // The leading space is trimmed before the lookup, the tagged copy keeps its text, and the
        // unknown text is left unchanged.
        Assert.Equal(new[] { "AVG SPEED ", "AVG SPEED", "Zz unknown", "HIGHEST SPEED " }, new[] { key.text, kept.text, unknown.text, ui.text });
    }
}
