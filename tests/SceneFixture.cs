// The program as a user runs it: the replacement servers (stubs/Servers) as child processes, the scene built by
// example/'s Scene.Build against them, frames driven in real time, and stdout captured for the lines the program prints.
// Static state (scene, GlobalTestConfiguration, MessageKit, PlayerPrefs) is process-wide, so one scene serves every test.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Assets.Jalvevan.UI.Animation;
using Jalvevan;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;
using SQLite;
using TMPro;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCaseOrderer("DeclarationOrder", "Tests")]

// Runs a class's tests in the order they are written, so the scene tests follow a user's session.
public class DeclarationOrder : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase
    {
        return cases.OrderBy(c => c.TestMethod.Method.ToRuntimeMethod().MetadataToken);
    }
}

[CollectionDefinition("Scene")]
public class SceneCollection : ICollectionFixture<SceneFixture> { }

// One stubs/Servers process on free loopback ports; its first test port is the slow one.
public sealed class Servers : IDisposable
{
    readonly Process process;
    readonly List<string> lines = new List<string>();
    public readonly int ConfigPort = FreePort(), UploadPort = FreePort();
    public readonly int[] TestPorts = { FreePort(), FreePort(), FreePort() };
    public string ConfigUrl { get { return "http://127.0.0.1:" + ConfigPort + "/config"; } }
    public string[] Lines { get { lock (lines) return lines.ToArray(); } }

    public Servers(string exe, string config, string extra = "")
    {
        string args = string.Format("\"{0}\" --config-port {1} --test-ports {2} --upload-port {3} --slow-port {4} --config \"{5}\" {6}",
            exe, ConfigPort, string.Join(",", TestPorts), UploadPort, TestPorts[0], config, extra);
        process = Process.Start(new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardOutput = true });
        process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
        process.BeginOutputReadLine();
        for (int i = 0; i < 200 && !Lines.Any(l => l.StartsWith("Servers ready")); i++) Thread.Sleep(50);
        if (!Lines.Any(l => l.StartsWith("Servers ready"))) throw new Exception("stubs/Servers did not start: mono " + args);
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        try { process.Kill(); } catch (Exception) { }
    }
}

// stdout, kept in memory (and in console.log in the data folder while the tests run) for the lines the program and its
// stand-ins print.
public sealed class Log : TextWriter
{
    readonly StringBuilder text = new StringBuilder();
    readonly TextWriter file;
    public Log(string path) { file = new StreamWriter(path) { AutoFlush = true }; }
    public override Encoding Encoding { get { return Encoding.UTF8; } }
    public override void Write(char c) { lock (text) { text.Append(c); file.Write(c); } }
    public override void Write(string s) { lock (text) { text.Append(s); file.Write(s); } }
    public int Mark { get { lock (text) return text.Length; } }
    public string Since(int mark) { lock (text) return text.ToString(mark, text.Length - mark); }
}

// What one speed test started with a click on Go showed and left behind.
public sealed class SpeedRun
{
    public readonly List<int> Codes = new List<int>();
    public readonly List<string> LiveFigures = new List<string>();
    public readonly List<float> NeedleAngles = new List<float>();
    // The live figure at each frame of the second after the test finished and stored its result.
    public readonly List<string> Countdown = new List<string>();
    // The runner, its start, end and error handler calls ("start Latency", "end Latency", ...) and "finished" where
    // Test_Finished is posted; each end handler's reading (latency, then bandwidth).
    public TestRunner Runner;
    public readonly List<string> Stages = new List<string>();
    public readonly List<long> Ends = new List<long>();
    // Which of the Go, Account (menu) and Share accessibility elements were active, as "Go Account Share" with "-" for an
    // inactive one: before the click, then at each change until Test_Finished.
    public readonly List<string> Accessible = new List<string>();
    public int Mark;
    public string Log, Ping, Download, Upload;
    public bool ShareShown;
    public settingsServersServer Server;
    public JalvevanResult Stored;
    public JSONResult Posted;
}

public sealed class SceneFixture : IDisposable
{
    public static readonly string Root = FindRoot();
    public static readonly string Settings = Path.Combine(Root, "src/jalvevan/Server/Config/settings.xml");
    public readonly string Data = Path.Combine(Path.GetTempPath(), "jalvevan-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
    public readonly Servers Main, Alt;
    public readonly int ClosedPort = Servers.FreePort();
    public readonly Log Log;
    public readonly SQLiteConnection Db;
    // What the start showed before any test ran.
    public readonly string StartPage, NoticeTitle, NoticeBody;
    public readonly bool AppHiddenByNotice, AppBackAfterOk;
    public readonly int NoticeCount;
    readonly TextWriter console = Console.Out;
    readonly Stopwatch clock = Stopwatch.StartNew();
    double last;
    SpeedRun run;

    public SceneFixture()
    {
        Directory.CreateDirectory(Data);
        Log = new Log(Path.Combine(Data, "console.log"));
        Console.SetOut(Log);
        string exe = Directory.GetFiles(Path.Combine(Root, "stubs/Servers/bin"), "Servers.exe", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();
        Main = new Servers(exe, Settings);
        // The second servers: native (not shared-suite) server selection, no notice, and an upload endpoint that fails.
        string alt = Path.Combine(Data, "alt.xml");
        File.WriteAllText(alt, Regex.Replace(File.ReadAllText(Settings), " msg=\"[^\"]*\"", "").Replace("sssEnabled=\"true\"", "sssEnabled=\"false\""));
        Alt = new Servers(exe, alt, "--fail-upload");

        Application.persistentDataPath = Data;
        Db = new SQLiteConnection(Path.Combine(Data, "jalvevan.db"));
        Db.CreateTable<JalvevanResult>();
        Db.CreateTable<JSONResult>();
        Db.CreateTable<FavoriteServer>();
        Seed(History.Length);

        Scene.Build(Main.ConfigUrl);
        Frame();
        EngineLoop.Focus(true);
        RunUntil(() => Find("Title") != null, 20);
        StartPage = NavigationManager.GetCurrentPage().name;
        NoticeCount = EngineLoop.AllObjects.Count(g => g.name == "Dialog(Clone)");
        NoticeTitle = Find("Title") == null ? null : Text("Title");
        NoticeBody = Find("Body") == null ? null : Text("Body");
        AppHiddenByNotice = !Find("App").activeSelf;
        if (Find("OK") != null) Click("OK");
        Run(0.3);
        AppBackAfterOk = Find("App").activeSelf;
        RunUntil(() => GlobalTestConfiguration.Instance.GetCurrentServer() != null, 20);
    }

    static string FindRoot()
    {
        for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            if (File.Exists(Path.Combine(dir.FullName, "Jalvevan.sln"))) return dir.FullName;
        throw new DirectoryNotFoundException("Jalvevan.sln above " + AppDomain.CurrentDomain.BaseDirectory);
    }

    // Older results a user would have stored: odd speeds (9.5, 10.25, 100 Mbps) so that text order is not number order.
    static readonly JalvevanResult[] History =
    {
        new JalvevanResult { StartedDate = new DateTime(2024, 3, 5, 9, 15, 0), Download = 1187500, Upload = 625000, Latency = 12400, Jitter = 1500,
            PacketsSent = 200, PacketsReceived = 194, connectionType = NetworkConnectionType.ConnectionType.Wifi, ServerId = 102,
            ServerName = "Hamburg", Sponsor = "Elbe Fibre", ClientName = "Loopback Broadband", DownloadBytes = 7000000, UploadBytes = 3500000 },
        new JalvevanResult { StartedDate = new DateTime(2025, 1, 20, 18, 40, 0), Download = 12500000, Upload = 2500000, Latency = 8000, Jitter = 900,
            connectionType = NetworkConnectionType.ConnectionType.Lte, ServerId = 103, ServerName = "Munich", Sponsor = "Isar Telecom",
            ClientName = "Loopback Broadband", DownloadBytes = 60000000, UploadBytes = 12000000 },
        new JalvevanResult { StartedDate = new DateTime(2023, 11, 2, 7, 5, 0), Download = 1281250, Upload = 1000000, Latency = 25600, Jitter = 3000,
            connectionType = NetworkConnectionType.ConnectionType.Ethernet, ServerId = 101, ServerName = "Berlin", Sponsor = "Spree Networks",
            ClientName = "Loopback Broadband", DownloadBytes = 8000000, UploadBytes = 6000000 },
    };

    void Seed(int count)
    {
        foreach (JalvevanResult r in History.Take(count))
            Db.Insert(new JalvevanResult { StartedDate = r.StartedDate, Download = r.Download, Upload = r.Upload, Latency = r.Latency, Jitter = r.Jitter,
                PacketsSent = r.PacketsSent, PacketsReceived = r.PacketsReceived, connectionType = r.connectionType, ServerId = r.ServerId,
                ServerName = r.ServerName, Sponsor = r.Sponsor, ClientName = r.ClientName, DownloadBytes = r.DownloadBytes, UploadBytes = r.UploadBytes });
    }

    // The stored results (at least count of them, topping up with History), newest first; the list is told the store changed.
    public List<JalvevanResult> Results(int count)
    {
        if (Db.Table<JalvevanResult>().Count() < count)
        {
            Seed(count - Db.Table<JalvevanResult>().Count());
            GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnRemoved(null, true);
            Run(0.3);
        }
        return Db.Table<JalvevanResult>().ToList().OrderByDescending(r => r.StartedDate).ToList();
    }

    public void Frame()
    {
        double now = clock.Elapsed.TotalSeconds;
        EngineLoop.Frame((float)(now - last));
        last = now;
    }

    public void Run(double seconds)
    {
        RunUntil(() => false, seconds);
    }

    // Frames at about 60 a second until the condition holds or the time is up; says whether it held.
    public bool RunUntil(Func<bool> condition, double seconds)
    {
        var sw = Stopwatch.StartNew();
        while (sw.Elapsed.TotalSeconds < seconds)
        {
            Frame();
            if (condition()) return true;
            Thread.Sleep(15);
        }
        return condition();
    }

    // "[analytics] NAME {k=v, ...}" lines in a log, as attribute maps.
    public static List<Dictionary<string, string>> Analytics(string log, string name)
    {
        return Regex.Matches(log, @"\[analytics\] " + name + @" \{(.*)\}").Cast<Match>()
            .Select(m => m.Groups[1].Value.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : ""))
            .ToList();
    }

    public GameObject Find(string name) { return EngineLoop.Find(name); }

    // An object of that name under a parent, active or not.
    public GameObject In(string parent, string name)
    {
        return EngineLoop.AllObjects.Where(g => g.name == parent).SelectMany(g => g.GetComponentsInChildren<Transform>(true))
            .Select(t => t.gameObject).First(g => g.name == name);
    }

    public string Text(string name) { return Find(name).GetComponent<TMP_Text>().text; }

    public string Page { get { return NavigationManager.GetCurrentPage().name; } }

    // A button is shown when its collider takes clicks (ButtonBase keeps that as its state).
    public bool Shown(string name) { return Find(name).GetComponent<BoxCollider>().enabled; }

    public void Click(string name)
    {
        Assert.True(EngineLoop.Click(Find(name)), name + " takes no click");
        Frame();
    }

    public void Home()
    {
        while (Page != "Gauge") NavigationManager.Back();
        Run(0.4);
    }

    // MessageKit codes seen while it is open.
    public sealed class Watch : IDisposable
    {
        public readonly List<int> Seen = new List<int>();
        readonly List<KeyValuePair<int, Action>> observers = new List<KeyValuePair<int, Action>>();
        public Watch(params int[] codes)
        {
            foreach (int code in codes)
            {
                Action a = () => Add(code);
                observers.Add(new KeyValuePair<int, Action>(code, a));
                MessageKit.addObserver(code, a);
            }
        }
        public void Add(int code) { lock (Seen) Seen.Add(code); }
        public bool Has(int code) { lock (Seen) return Seen.Contains(code); }
        public void Dispose() { foreach (var o in observers) MessageKit.removeObserver(o.Key, o.Value); }
    }

    // Clears favourite and manual choice as the auto-select button does, and waits for the new selection.
    public bool TryAutoSelect()
    {
        Home();
        int mark = Log.Mark;
        GlobalTestConfiguration.Instance.SetFavoriteServer(null);
        GlobalTestConfiguration.Instance.SetSelectedServer(null);
        MessageKit.post(ServerSelectionEvent.AUTO_SELECT);
        bool selected = RunUntil(() => Log.Since(mark).Contains("setting server"), 10);
        Run(0.6);
        return selected;
    }

    public settingsServersServer AutoSelect()
    {
        Assert.True(TryAutoSelect(), "no server selected");
        return GlobalTestConfiguration.Instance.GetCurrentServer();
    }

    // The test a click on Go runs on the Gauge page, once; fresh runs another (e.g. when its share button has gone).
    public SpeedRun SpeedTest(bool fresh = false)
    {
        if (run != null && !fresh) return run;
        Home();
        var cfg = GlobalTestConfiguration.Instance;
        if (cfg.GetCurrentServer() == null || !Main.TestPorts.Any(p => cfg.GetCurrentServer().host.EndsWith(":" + p))) AutoSelect();
        var r = new SpeedRun { Server = cfg.GetCurrentServer(), Mark = Log.Mark };
        int stored = Db.Table<JalvevanResult>().Count();
        Action<JSONResult> posted = j => r.Posted = j;
        MessageKit<JSONResult>.addObserver(ResultDataCollectorEvent.COMPLETED, posted);
        using (var watch = new Watch(Events.Connecting, Events.Test_Prepared, Events.Start_Latency_Test, ApplicationEvent.EndConnectingCircle,
            Events.Testing_Start, Events.Test_Finished))
        {
            Action<string> stage = s => { lock (r.Stages) r.Stages.Add(s); };
            Action<TestRunner> started = t =>
            {
                watch.Add(Events.Test_Started);
                r.Runner = t;
                t.addStartHandler((e, suite) => stage("start " + e));
                t.addEndHandler((e, suite, reading, c) => { lock (r.Stages) r.Ends.Add(e == ProgressListener.TestEvent.Latency ? reading.latency : reading.bandwidth); stage("end " + e); });
                t.addErrorHandler((e, suite, x) => stage("error " + e));
            };
            Action finished = () => stage("finished");
            MessageKit<TestRunner>.addObserver(Events.Test_Started, started);
            MessageKit.addObserver(Events.Test_Finished, finished);
            Action accessible = () =>
            {
                string now = string.Join(" ", new[] { "Go", "Account", "Share" }.Select(n => Find(n).GetComponent<UAP_BaseElement>().IsElementActive() ? n : "-"));
                if (r.Accessible.LastOrDefault() != now) r.Accessible.Add(now);
            };
            Transform needle = Find("NeedlePivot").transform;
            TMP_Text speed = Find("SpeedValue").GetComponent<TMP_Text>();
            accessible();
            Click("Go");
            bool done = RunUntil(() =>
            {
                accessible();
                r.NeedleAngles.Add(needle.localEulerAngles.z);
                r.LiveFigures.Add(speed.text);
                return watch.Has(Events.Test_Finished) && Db.Table<JalvevanResult>().Count() > stored;
            }, 90);
            RunUntil(() => { r.Countdown.Add(speed.text); return false; }, 1);
            RunUntil(() => r.Posted != null, 10);
            MessageKit<TestRunner>.removeObserver(Events.Test_Started, started);
            MessageKit.removeObserver(Events.Test_Finished, finished);
            MessageKit<JSONResult>.removeObserver(ResultDataCollectorEvent.COMPLETED, posted);
            lock (watch.Seen) r.Codes.AddRange(watch.Seen);
            Assert.True(done, "the test did not finish and store a result:\n" + Log.Since(r.Mark));
        }
        r.Ping = Text("PingResult");
        r.Download = Text("DownloadResult");
        r.Upload = Text("UploadResult");
        r.ShareShown = Shown("Share");
        r.Stored = Db.Table<JalvevanResult>().OrderByDescending(x => x.Id).First();
        r.Log = Log.Since(r.Mark);
        return run = r;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Main.Dispose();
        Alt.Dispose();
        foreach (string dir in new[] { Data, Data + "-next" })
            try { if (Directory.Exists(dir)) Directory.Delete(dir, true); } catch (Exception) { }
    }
}
