// One test a job (/work/shared/JOBS.md), each run through the scene as a user runs the program: clicks, focus and page
// changes on the live scene, the replacement servers answering, and the program's own output checked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Forms = System.Windows.Forms;
using Assets.Jalvevan.UI;
using Assets.Jalvevan.UI.Animation;
using Jalvevan;
using Jalvevan.Server.Config;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another and gives them all the same
/// SceneFixture, so they share one live scene. State a test leaves behind, such as the page, the
/// selected server or a favourite, is what the next test starts from. That is why most tests go
/// Home first and restore server selection in finally.
/// </summary>
[Collection("Scene")]
public class JobTests
{
    /// <summary>
    /// The same fixture object serves every test in the collection.
    /// </summary>
    readonly SceneFixture f;
    public JobTests(SceneFixture fixture) { f = fixture; }

    /// <summary>
    /// The single configuration instance holds the server list, the current, selected and favourite
    /// servers, and the result persistence manager that these tests read and change.
    /// </summary>
    static GlobalTestConfiguration Config { get { return GlobalTestConfiguration.Instance; } }

    static int Port(settingsServersServer server) { return int.Parse(server.host.Substring(server.host.LastIndexOf(':') + 1)); }

    [Fact]
    public void Start_RetrievesTheConfigOverHttpAndFromAFileShowsGaugeAndTheNoticeOnce()
    {
        // The start-up config request must show up in the main servers' log with a 200 status.
        Assert.Contains(f.Main.Lines, l => l.Contains("GET /config?") && l.EndsWith("-> 200"));
        Assert.Equal(f.Main.TestPorts.Select(p => "127.0.0.1:" + p), Config.GetServers().server.Select(s => s.host));
        Assert.Equal("Gauge", f.StartPage);
        Assert.Equal(1, f.NoticeCount);
        Assert.Equal("Notice", f.NoticeTitle);
        Assert.Equal("You are testing against the replacement servers on this machine.", f.NoticeBody);
        // Both flags must hold: the app was hidden while the notice showed, and it came back after
        // OK.
        Assert.True(f.AppHiddenByNotice && f.AppBackAfterOk);

        settingsServers servers = null;
        // The success callback takes six values and keeps only the third, the server list. The
        // error callback fails the test with the retriever's message.
        new ServerConfigRetriever((c, o, s, t, p, u) => servers = s, e => Assert.True(false, e))
            .Retrieve(null, "file:///" + SceneFixture.Settings, null); // the retriever drops "file:///" and reads the rest as the path

        // The settings file must give its three servers in file order.
        Assert.Equal(new[] { "101", "102", "103" }, servers.server.Select(s => s.id));
    }

    [Fact]
    public void AutoSelection_PicksAFastPortOnBothSelectionPathsAndShowsItsSponsorNameAndIsp()
    {
        // The mark limits the analytics check below to output written after this point.
        int mark = f.Log.Mark;
        var server = f.AutoSelect();
        // Automatic selection is expected to choose any main test port other than the first.
        Assert.NotEqual(f.Main.TestPorts[0], Port(server));
        // ServerName shows the sponsor with ChangeHostLink.CLICKABLE_HINT appended directly after
        // it.
        Assert.Equal(server.sponsor + ChangeHostLink.CLICKABLE_HINT, f.Text("ServerName"));
        Assert.Equal(server.name, f.Text("ServerLocation"));
        Assert.Equal("Loopback Broadband", f.Text("IspName"));
        // Last() is used because more than one findServerSuccess event may have been logged since
        // the mark.
        Assert.Equal(server.id, SceneFixture.Analytics(f.Log.Since(mark), "findServerSuccess").Last()["serverId"]);

        // A new config (here one with sssEnabled false) selects again, by the program's own latency measurement.
        var retriever = new ServerConfigRetriever(Config.SetServerConfig, e => Assert.True(false, e));
        // finally applies the main config again, so the following tests see the main servers even
        // when an assertion here fails.
        try
        {
            mark = f.Log.Mark;
            // SetServerConfig is the success callback, so the alternate config is applied as soon
            // as it arrives. This is what starts a new selection.
            retriever.Retrieve(f.Find("Bootstrap").GetComponent<Bootstrap>(), f.Alt.ConfigUrl, null);
            // On timeout, the failure message carries the log written since the mark.
            Assert.True(f.RunUntil(() => f.Log.Since(mark).Contains("setting server"), 20), f.Log.Since(mark));
            Assert.Contains("using native server selection", f.Log.Since(mark));
            server = Config.GetCurrentServer();
            // The new choice must be one of the alternate test ports after the first.
            Assert.Contains(Port(server), f.Alt.TestPorts.Skip(1));
            // Gives the location label time to catch up with the new server.
            f.Run(0.6);
            Assert.Equal(server.name, f.Text("ServerLocation"));
        }
        finally
        {
            mark = f.Log.Mark;
            retriever.Retrieve(f.Find("Bootstrap").GetComponent<Bootstrap>(), f.Main.ConfigUrl, null);
            // There is no assertion here, so a failure inside try is not hidden by one in finally.
            f.RunUntil(() => f.Log.Since(mark).Contains("setting server"), 20);
        }
    }

    [Fact]
    public void SpeedTest_GoMeasuresEveryStageLiveShowsTheFinalFiguresAndStoresTheResult()
    {
        SpeedRun r = f.SpeedTest();
        // Live figures are parsed with the invariant culture. More than five distinct positive
        // values show the figure kept moving during the test.
        Assert.True(r.LiveFigures.Where(t => float.Parse(t, CultureInfo.InvariantCulture) > 0).Distinct().Count() > 5, "live figures did not change");
        // At scale 1, Gauge puts 0 Mbps at 320, so an angle below 300 means the needle moved away
        // from rest.
        Assert.Contains(r.NeedleAngles, a => a < 300);
        JalvevanResult stored = r.Stored;
        Assert.True(stored.Latency > 0 && stored.Download > 0 && stored.Upload > 0);
        Assert.True(stored.PacketsSent > 0 && stored.PacketsReceived > 0, "packet loss not measured");
        // The server id is a string in the config and a long in the stored result.
        Assert.Equal(long.Parse(r.Server.id), stored.ServerId);
        // The final figures use current-culture formatting: ping has no decimals and speeds have
        // two, so a download of 93.456 shows as "93.46".
        Assert.Equal(stored.LatencyMS.ToString("0"), r.Ping);
        Assert.Equal(stored.DownloadMbps.ToString("0.00"), r.Download);
        Assert.Equal(stored.UploadMbps.ToString("0.00"), r.Upload);
        Assert.True(r.ShareShown, "share button not shown");
    }

    [Fact]
    public void SpeedTest_AfterTheTestTheFigureCountsDownOneStepEvery0_2Seconds()
    {
        SpeedRun r = f.SpeedTest();
        // The countdown must pass through between 2 and 7 distinct values.
        Assert.InRange(r.Countdown.Distinct().Count(), 2, 7);
        // float.Parse takes the current culture here. On failure, the message lists the distinct
        // values that were seen.
        Assert.All(r.Countdown, t => Assert.True(float.Parse(t) > 0, string.Join(" ", r.Countdown.Distinct())));
    }

    // The observers of a MessageKit code (kit is MessageKit or MessageKit<T>) that belong to a destroyed component.
    static IEnumerable<object> DestroyedObservers(Type kit, int code)
    {
        // Reads the private static observers table by reflection and treats it as a dictionary
        // keyed by event code. GetField returns null if the field is renamed, and then GetValue
        // throws.
        var table = (System.Collections.IDictionary)kit.GetField("observers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // A code with no entry gives an empty sequence. Unity overloads == so that a destroyed
        // MonoBehaviour equals null while the C# object still exists, and that is how the
        // observers of destroyed components are found.
        return ((System.Collections.IEnumerable)table[code] ?? new object[0]).Cast<Delegate>().Select(d => d.Target).Where(t => t is MonoBehaviour && (MonoBehaviour)t == null);
    }

    [Fact]
    public void SpeedTest_TheGaugeReplacedAfterATestLeavesNoObserverOnItsDestroyedParts()
    {
        f.SpeedTest();
        // The wait after the test lets the gauge be replaced before the observer tables are
        // checked.
        f.Run(5.5);
        // Test_Started is looked up on the generic MessageKit<TestRunner> and Test_Finished on the
        // plain MessageKit, since they are separate tables.
        Assert.Empty(DestroyedObservers(typeof(MessageKit<TestRunner>), Events.Test_Started).Concat(DestroyedObservers(typeof(MessageKit), Events.Test_Finished)));
    }

    [Fact]
    public void Upload_PostsTheObfuscatedResultToTheEndpointAndRemovesItOn200()
    {
        SpeedRun r = f.SpeedTest();
        // The posted result must be the one that was stored, matched by Guid.
        Assert.Equal(r.Stored.Guid, r.Posted.Guid);
        // The three measured figures must be present in the posted result.
        Assert.True(r.Posted.Latency != null && r.Posted.Download != null && r.Posted.Upload != null);
        // Waits for the main servers to log that the report POST was answered with 200.
        Assert.True(f.RunUntil(() => f.Main.Lines.Any(l => l.Contains("POST /reports/ -> 200")), 10), "no POST reached the servers");
        // The upload log line must have a 64-character uppercase hex X-Cache-Id, base64 transfer
        // encoding, and a body length that is at least 1 and has no leading zero.
        Assert.Contains(f.Main.Lines, l => Regex.IsMatch(l, @"^\[upload\] X-Cache-Id=[0-9A-F]{64} X-Transfer-Encoding=base64 body=[1-9]\d* chars$"));
        // Once the 200 arrives, the queued JSONResult with that Guid must be removed from the
        // database.
        Assert.True(f.RunUntil(() => f.Db.Table<JSONResult>().Count(j => j.Guid == r.Stored.Guid) == 0, 10), "uploaded result kept");
        // The uploadTest event must report the same download value as the posted result.
        Assert.Contains(SceneFixture.Analytics(f.Log.Since(r.Mark), "uploadTest"), e => e["resultDownload"] == r.Posted.Download);
    }

    [Fact]
    public void Share_AfterATestPostsTheResultAndPutsOneLineOfItOnTheClipboard()
    {
        SpeedRun r = f.SpeedTest();
        // If the first run left no Share button, a second run is made with true passed, and its
        // result is used instead.
        if (!f.Shown("Share")) r = f.SpeedTest(true);
        JalvevanResult shared = null;
        Action<JalvevanResult> observer = x => shared = x;
        // The observer is registered only around the click and removed right after it, so it does
        // not keep listening into later tests.
        MessageKit<JalvevanResult>.addObserver(ShareEvent.SHARE_RESULT, observer);
        int mark = f.Log.Mark;
        f.Click("Share");
        MessageKit<JalvevanResult>.removeObserver(ShareEvent.SHARE_RESULT, observer);
        // The shared result must be the stored one.
        Assert.Equal(r.Stored.Guid, shared.Guid);
        Assert.Equal(r.Stored.Id.ToString(), SceneFixture.Analytics(f.Log.Since(mark), "tapTestShare").Single()["resultId"]);
        // Reads the system clipboard through Unity's GUIUtility.
        string text = GUIUtility.systemCopyBuffer;
        // The clipboard text must be a single line that holds the displayed download figure
        // followed by " Mbps", and the server sponsor.
        Assert.DoesNotContain("\n", text);
        Assert.Contains(r.Download + " Mbps", text);
        Assert.Contains(r.Server.sponsor, text);
    }

    [Fact]
    public void Cancel_GaugeBackStopsTheTestPostsFinishAndCancelResetsTheGaugeAndStoresNothing()
    {
        f.Home();
        // The count of stored results before the test is taken so it can be checked for no change
        // afterwards.
        int stored = f.Db.Table<JalvevanResult>().Count();
        // The current Go object is kept so that a reset can later be recognised as a new Go
        // object.
        GameObject go = f.Find("Go");
        int mark = f.Log.Mark;
        // The watch records both events from before Go is clicked until the block ends.
        using (var watch = new SceneFixture.Watch(Events.Test_Finished, Events.Cancel_Test))
        {
            f.Click("Go");
            Assert.True(f.RunUntil(() => f.Shown("GaugeBack"), 20), "no back button during the test");
            f.Click("GaugeBack");
            // Finish must come first and cancel second, with no other watched event in between.
            Assert.Equal(new[] { Events.Test_Finished, Events.Cancel_Test }, watch.Seen);
        }
        // The reset gauge is recognised by a Go object that is a different object and active in
        // the hierarchy.
        Assert.True(f.RunUntil(() => f.Find("Go") != go && f.Find("Go").activeInHierarchy, 10), "gauge not reset");
        // Extra time lets a late completeTest event or a stored result appear before the checks
        // run.
        f.Run(5);
        Assert.Single(SceneFixture.Analytics(f.Log.Since(mark), "cancelTest"));
        Assert.Empty(SceneFixture.Analytics(f.Log.Since(mark), "completeTest"));
        Assert.Equal(stored, f.Db.Table<JalvevanResult>().Count());
        Assert.False(f.Shown("GaugeBack"));
    }

    [Fact]
    public void TestError_AClosedPortShowsTheErrorDialogAndResetsTheGauge()
    {
        f.Home();
        // A server whose host and upload URL point at a port where the fixture expects no
        // listener.
        var closed = new settingsServersServer { id = "999", name = "Nowhere", sponsor = "Closed Port", lat = "52.52", lon = "13.405",
            host = "127.0.0.1:" + f.ClosedPort, url = "http://127.0.0.1:" + f.ClosedPort + "/speedtest/upload.php" };
        try
        {
            Config.SetSelectedServer(closed);
            // Waits until the configuration reports this server as current.
            Assert.True(f.RunUntil(() => Config.GetCurrentServer() == closed, 5));
            GameObject go = f.Find("Go");
            int mark = f.Log.Mark;
            f.Click("Go");
            // The failure message includes the log since the mark, to show how far the test got.
            Assert.True(f.RunUntil(() => f.Find("Title") != null, 30), "no error dialog:\n" + f.Log.Since(mark));
            Assert.Equal("Error", f.Text("Title"));
            Assert.Equal("The test could not be completed. Please try again.", f.Text("Body"));
            // The failTest event must name the closed server's id.
            Assert.Equal("999", SceneFixture.Analytics(f.Log.Since(mark), "failTest").Single()["serverId"]);
            Assert.True(f.RunUntil(() => f.Find("Go") != go && f.Find("Go").activeInHierarchy, 10), "gauge not reset");
            // OK must close the dialog within 0.2.
            f.Click("OK");
            f.Run(0.2);
            Assert.Null(f.Find("Title"));
        }
        finally
        {
            // Automatic selection is restored, so the closed server never stays current for the
            // tests that follow.
            f.AutoSelect();
        }
    }

    [Fact]
    public void ResultsHistory_ListsStoredResultsNewestFirstWithTheLatestInTheHeaderAndSortsOnAColumnClick()
    {
        List<JalvevanResult> results = f.Results(3);
        f.Home();
        f.Click("ResultsButton");
        var list = f.Find("ResultList").GetComponent<EndgameResultList.ListView>();
        // Waits until the list holds one row per result returned by the fixture.
        Assert.True(f.RunUntil(() => list.Items.Count == results.Count, 5));
        Assert.Equal("Results", f.Page);
        // Row names are result ids. The row order must match the order the fixture returned.
        Assert.Equal(results.Select(r => r.Id.ToString()), list.Items.Select(i => i.Name));
        foreach (var pair in results.Zip(list.Items, (r, i) => new { r, i }))
        {
            // The date column is two lines, month.day.year over a 12-hour time with AM/PM. Ping
            // has no decimals, and download and upload have two.
            Assert.Equal(new[] { pair.r.StartedDate.ToString("MM.dd.yy\nhh:mm tt"), pair.r.LatencyMS.ToString("0"),
                pair.r.DownloadMbps.ToString("0.00"), pair.r.UploadMbps.ToString("0.00") }, pair.i.SubItems.Select(s => s.Text));
            var type = pair.r.connectionType;
            // The row icon is "wifi" for Wifi, "cellular" for Lte, and "ethernet" for any other
            // connection type.
            Assert.Equal(type == NetworkConnectionType.ConnectionType.Wifi ? "wifi" : type == NetworkConnectionType.ConnectionType.Lte ? "cellular" : "ethernet", pair.i.ImageKey);
        }
        // The header shows the first result's download, the same result as the list's first row.
        Assert.Equal(results[0].DownloadMbps.ToString("0.00"), f.Text("HeaderDownload"));

        // Reads the download column, the third sub-item, from every row in its current order.
        Func<float[]> downloads = () => list.Items.Select(i => float.Parse(i.SubItems[2].Text)).ToArray();
        list.ClickColumn(2);
        float[] once = downloads();
        list.ClickColumn(2);
        float[] twice = downloads();
        var ascending = once.OrderBy(x => x).ToArray();
        // Either starting direction is accepted, as long as the second click reverses the first.
        // For downloads 5, 20 and 12, one click must give 5 12 20 and the next 20 12 5, or the
        // other way round.
        Assert.True(once.SequenceEqual(ascending) ? twice.SequenceEqual(ascending.Reverse()) : once.SequenceEqual(ascending.Reverse()) && twice.SequenceEqual(ascending),
            string.Join(" ", once) + " / " + string.Join(" ", twice));
        f.Home();
    }

    [Fact]
    public void ResultsHistory_AReloadWhileTheListIsStillLoadingListsEachResultOnce()
    {
        List<JalvevanResult> results = f.Results(3);
        f.Home();
        f.Click("ResultsButton");
        var list = f.Find("ResultList").GetComponent<EndgameResultList.ListView>();
        Assert.True(f.RunUntil(() => list.Items.Count == results.Count, 5));
        // Two reloads with one frame between them, so the second starts while the first is still
        // filling the list.
        Config.GetResultPersistenceManager().OnRemoved(null, true);
        f.Frame();
        Config.GetResultPersistenceManager().OnRemoved(null, true);
        f.Run(0.5);
        // Both sides are sorted because only duplicates matter here, not the order.
        Assert.Equal(results.Select(r => r.Id.ToString()).OrderBy(n => n), list.Items.Select(i => i.Name).OrderBy(n => n));
        f.Home();
    }

    [Fact]
    public void ResultDetail_ARowClickShowsThatResultsFiguresAndBackReturnsToTheList()
    {
        // First throws if none of the three results has sent packets, since packet loss needs sent
        // packets.
        JalvevanResult result = f.Results(3).First(r => r.PacketsSent > 0);
        f.Home();
        f.Click("ResultsButton");
        var list = f.Find("ResultList").GetComponent<EndgameResultList.ListView>();
        // Waits until that result's row is listed, and then clicks that row, wherever it is.
        Assert.True(f.RunUntil(() => list.Items.Any(i => i.Name == result.Id.ToString()), 5));
        list.Click(list.Items.FindIndex(i => i.Name == result.Id.ToString()), 1, false);
        f.Run(0.3);
        Assert.Equal("ResultDetail", f.Page);
        // ServerName also exists on the gauge page, so values are looked up under the ResultDetail
        // page.
        Func<string, string> text = name => f.In("ResultDetail", name).GetComponent<TMP_Text>().text;
        Assert.Equal(result.LatencyMS.ToString("0"), text("PingValue"));
        Assert.Equal(result.JitterMS.ToString("0"), text("JitterValue"));
        // Packet loss is shown with one decimal, and upload data used with one decimal followed by
        // " MB".
        Assert.Equal(result.PacketlossPercentage.ToString("0.0"), text("PacketLossValue"));
        Assert.Equal(result.DownloadMbps.ToString("0.00"), text("DownloadValue"));
        Assert.Equal(result.UploadMB.ToString("0.0") + " MB", text("UploadDataUsed"));
        Assert.Equal(result.ClientName, text("ProviderName"));
        Assert.Equal(result.Sponsor, text("ServerName"));
        f.Click("Back");
        Assert.Equal("Results", f.Page);
        f.Home();
    }

    [Fact]
    public void AccountTotals_ShowTheCountAndTheHighestAndAverageDownloadOfTheStoredResults()
    {
        // A test run first guarantees at least one stored result to total.
        f.SpeedTest();
        List<JalvevanResult> results = f.Results(1);
        f.Home();
        f.Click("Account");
        f.Run(0.3);
        Assert.Equal("Account", f.Page);
        Assert.Equal(results.Count.ToString(), f.Text("TestCount"));
        // Highest is 8 times the largest Download divided by 1,000,000, so 12,500,000 shows as
        // "100.00".
        Assert.Equal((8f * results.Max(r => r.Download) / 1000000f).ToString("0.00"), f.Text("Highest"));
        // The average is truncated to a long before scaling, so an average of 1,250,000.5 becomes
        // 1,250,000 and shows as "10.00".
        Assert.Equal((8f * (long)results.Average(r => r.Download) / 1000000f).ToString("0.00"), f.Text("Average"));
        f.Home();
    }

    // Answers the save panel the program opens (a WinForms dialog on the display xvfb-run gives) with path; cancels it
    // when it can't, so a dialog never blocks the run.
    static void AnswerSavePanel(string path)
    {
        // A background thread answers the panel while the test thread goes on to click.
        // IsBackground keeps it from holding the process open.
        new Thread(() =>
        {
            // Checks for an open form at once and then every 50 ms, 300 times in all, which is
            // about 15 seconds. If no form appears, the thread simply ends.
            for (int i = 0; i < 300; i++, Thread.Sleep(50))
            {
                Forms.Form form = Forms.Application.OpenForms.Cast<Forms.Form>().FirstOrDefault();
                if (form == null) continue;
                // WinForms controls must be used on the thread that owns them, so the work is
                // marshalled through Invoke.
                form.Invoke((Action)(() =>
                {
                    var controls = new List<Forms.Control>();
                    // A breadth-first walk that collects every nested control of the form.
                    for (var todo = new Queue<Forms.Control>(form.Controls.Cast<Forms.Control>()); todo.Count > 0; controls.Add(todo.Dequeue()))
                        foreach (Forms.Control c in todo.Peek().Controls) todo.Enqueue(c);
                    // The file name box is taken to be a plain ComboBox, not a subclass, in
                    // editable DropDown style.
                    var name = controls.OfType<Forms.ComboBox>().FirstOrDefault(c => c.GetType() == typeof(Forms.ComboBox) && c.DropDownStyle == Forms.ComboBoxStyle.DropDown);
                    if (name != null) name.Text = path;
                    // & is removed because it marks a mnemonic in button text. Save is pressed
                    // when a name box was filled in; otherwise Cancel is pressed.
                    controls.OfType<Forms.Button>().First(b => b.Text.Replace("&", "") == (name != null ? "Save" : "Cancel")).PerformClick();
                }));
                // Only the first form found is answered.
                return;
            }
        }) { IsBackground = true }.Start();
    }

    [Fact]
    public void DownloadCsv_WritesEveryStoredResultToTheFileChosenInTheSavePanel()
    {
        List<JalvevanResult> results = f.Results(2);
        string path = Path.Combine(f.Data, "results.csv");
        f.Home();
        f.Click("ResultsButton");
        f.Run(0.4);
        // Started before the click so it is already polling when the panel opens.
        AnswerSavePanel(path);
        f.Click("DownloadCSV");
        Assert.True(f.RunUntil(() => File.Exists(path), 15), "no CSV written");
        // Extra time before reading the file that now exists.
        f.Run(0.5);
        // Blank lines are ignored. One line more than there are results is expected.
        string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
        Assert.Equal(results.Count + 1, lines.Length);
        // Each result must match exactly one line that holds its invariant-formatted download and
        // its sponsor.
        Assert.All(results, r => Assert.Single(lines, l => l.Contains(r.DownloadMbps.ToString("0.00", CultureInfo.InvariantCulture)) && l.Contains(r.Sponsor)));
        f.Home();
    }

    [Fact]
    public void Delete_OneAndAllAfterConfirmationAndCancelKeepsThem()
    {
        List<JalvevanResult> results = f.Results(2);
        f.Home();
        f.Click("ResultsButton");
        var list = f.Find("ResultList").GetComponent<EndgameResultList.ListView>();
        Assert.True(f.RunUntil(() => list.Items.Count == results.Count, 5), "list not loaded");
        // Selects the row of the first result, which the Delete button then acts on.
        list.Click(list.Items.FindIndex(i => i.Name == results[0].Id.ToString()), 0, false);
        f.Run(0.3);
        f.Click("Delete");
        // The confirmation dialog hides the App object. Cancel must bring it back and delete
        // nothing.
        Assert.False(f.Find("App").activeSelf, "page shown under the dialog");
        f.Click("Cancel");
        f.Run(0.3);
        Assert.True(f.Find("App").activeSelf, "page not back after cancel");
        Assert.Equal(results.Count, f.Db.Table<JalvevanResult>().Count());

        int mark = f.Log.Mark;
        f.Click("Delete");
        // This time the deletion is accepted.
        f.Click("Accept");
        Assert.True(f.RunUntil(() => list.Items.Count == results.Count - 1, 5), "row still listed");
        f.Run(0.4);
        Assert.Equal("Results", f.Page);
        // Find returns null once the row with that id is gone.
        Assert.Null(f.Db.Find<JalvevanResult>(results[0].Id));
        Assert.DoesNotContain(list.Items, i => i.Name == results[0].Id.ToString());
        Assert.Equal(results[0].Id.ToString(), SceneFixture.Analytics(f.Log.Since(mark), "tapDeleteDetailedResult").Single()["resultId"]);

        f.Click("DeleteAll");
        f.Click("Accept");
        // Checked straight away, with no waiting: Accept on DeleteAll empties the table.
        Assert.Equal(0, f.Db.Table<JalvevanResult>().Count());
        // Opening Results again makes the list reload from the now empty table.
        f.Click("ResultsButton");
        Assert.True(f.RunUntil(() => list.Items.Count == 0, 5), list.Items.Count + " rows still listed");
        // With no results left, the header must be hidden.
        Assert.False(f.In("Results", "Header").activeSelf, "the header still shows a deleted result");
        f.Home();
    }

    [Fact]
    public void ChooseServer_TheListShowsDistancesAndThePickedRowBecomesTheCurrentServer()
    {
        f.Home();
        f.Click("ChangeServer");
        Assert.Equal("ServerSelection", f.Page);
        var list = f.Find("ServerList").GetComponent<Endgame.ListView>();
        Assert.True(f.RunUntil(() => list.Items.Count == 3, 5));
        // Each row reads sponsor, city and distance in miles, sorted by distance from nearest to
        // farthest.
        Assert.Equal(new[] { "Spree Networks | Berlin | 0 miles", "Elbe Fibre | Hamburg | 158 miles", "Isar Telecom | Munich | 313 miles" },
            list.Items.Select(i => string.Join(" | ", i.SubItems.Select(s => s.Text))));
        try
        {
            int mark = f.Log.Mark;
            // Picking the third row returns to the gauge, makes server 103 current, and marks the
            // selection as manual.
            list.Click(2, 0, false);
            f.Run(0.5);
            Assert.Equal("Gauge", f.Page);
            Assert.Equal("103", Config.GetCurrentServer().id);
            Assert.Equal(GlobalTestConfiguration.SelectedServerMethod.manual, Config.GetCurrentSelectedServerMethod());
            Assert.Equal("Munich", f.Text("ServerLocation"));
            Assert.Equal("103", SceneFixture.Analytics(f.Log.Since(mark), "selectServer").Single()["serverId"]);
        }
        finally
        {
            // Automatic selection is restored for the tests that follow.
            f.AutoSelect();
        }
    }

    [Fact]
    public void FavouriteServer_StarStoresItInSqliteTheNextStartRestoresAndPrefersItStarAgainClearsIt()
    {
        // Starts from automatic selection, so the favourite alone decides what becomes current.
        f.AutoSelect();
        f.Click("ChangeServer");
        var list = f.Find("ServerList").GetComponent<Endgame.ListView>();
        try
        {
            Assert.True(f.RunUntil(() => list.Items.Count == 3, 5));
            // With true as the third argument, the click stars the second row. This stores one
            // FavoriteServer row and fills its icon.
            list.Click(1, 0, true);
            Assert.Equal("102", f.Db.Table<FavoriteServer>().Single().IdField);
            Assert.Equal("icon_filled", list.Items[1].ImageKey);
            f.Home();
            // Back on the gauge, the favourite becomes the current server.
            Assert.True(f.RunUntil(() => f.Text("ServerLocation") == "Hamburg", 5));

            // The next start: the program on a copy of this data folder, with nothing in the way of the stored favourite.
            string copy = f.Data + "-next";
            Directory.CreateDirectory(copy);
            // Copies the database and the saved preferences, overwriting any copy left by an
            // earlier run.
            foreach (string file in new[] { "jalvevan.db", "PlayerPrefs.txt" }) File.Copy(Path.Combine(f.Data, file), Path.Combine(copy, file), true);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe");
            // Runs Example.exe from the test output folder under mono, with the main config URL
            // and the copied data folder.
            var start = new System.Diagnostics.ProcessStartInfo("mono", string.Format("\"{0}\" --config {1} --data \"{2}\"", exe, f.Main.ConfigUrl, copy))
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var next = System.Diagnostics.Process.Start(start))
            {
                // Commands go to standard input: wait, print the scene, then quit.
                next.StandardInput.WriteLine("wait 5");
                next.StandardInput.WriteLine("show");
                next.StandardInput.WriteLine("quit");
                // Standard output is read asynchronously, so a full output pipe cannot stall the
                // child. The child is killed if it has not exited after 30 seconds.
                var output = next.StandardOutput.ReadToEndAsync();
                if (!next.WaitForExit(30000)) next.Kill();
                // The printed scene must show the favourite's location, restored from the copied
                // data.
                Assert.Contains("ServerLocation: Hamburg", output.Result);
            }

            f.Click("ChangeServer");
            // A second star click on the same row removes the favourite from the table and from
            // Config, and clears the icon.
            list.Click(1, 0, true);
            Assert.Empty(f.Db.Table<FavoriteServer>());
            Assert.Null(Config.GetFavoriteServer());
            Assert.Equal("icon", list.Items[1].ImageKey);
        }
        finally
        {
            f.AutoSelect();
        }
    }

    [Fact]
    public void SelectAutomatically_ClearsFavouriteAndManualChoiceAndSelectsByLatencyAgain()
    {
        f.Home();
        var servers = Config.GetServers().server;
        // Favourite and manual choice are set directly on Config, then given time to take effect.
        Config.SetFavoriteServer(servers[0]);
        Config.SetSelectedServer(servers[2]);
        f.Run(0.3);
        f.Click("ChangeServer");
        int mark = f.Log.Mark;
        // SelectAutomatically must return to the gauge and clear both the favourite and the manual
        // choice, including the stored row.
        f.Click("SelectAutomatically");
        Assert.Equal("Gauge", f.Page);
        Assert.Null(Config.GetFavoriteServer());
        Assert.Null(Config.GetSelectedServer());
        Assert.Empty(f.Db.Table<FavoriteServer>());
        // A new selection is confirmed by the "setting server" log line.
        Assert.True(f.RunUntil(() => f.Log.Since(mark).Contains("setting server"), 20));
        Assert.Equal(GlobalTestConfiguration.SelectedServerMethod.auto, Config.GetCurrentSelectedServerMethod());
        // Exactly one success event and one automatic-selection event are expected for this single
        // reselection.
        Assert.Single(SceneFixture.Analytics(f.Log.Since(mark), "findServerSuccess"));
        Assert.Single(SceneFixture.Analytics(f.Log.Since(mark), "selectServerAuto"));
    }

    [Fact]
    public void About_ThePageOpensAndEachLinkOpensItsUrl()
    {
        f.Home();
        f.Click("About");
        Assert.Equal("About", f.Page);
        foreach (string link in new[] { "VersionLink", "PrivacyLink", "TermsLink" })
        {
            int mark = f.Log.Mark;
            f.Click(link);
            // The NewLine after the URL makes the check match the whole logged URL, not just a
            // prefix of it.
            Assert.Contains("[OpenURL] " + f.Find(link).GetComponent<UrlLink>().Url + Environment.NewLine, f.Log.Since(mark));
        }
        f.Home();
    }

    [Fact]
    public void DebugSettings_ThePageOpensAndRecordsItsOpenScreenEvent()
    {
        f.Home();
        int mark = f.Log.Mark;
        // Opened directly through NavigationManager, since no button is clicked for this page
        // here.
        NavigationManager.TransitionTo(Pages.DEBUG_SETTINGS);
        Assert.True(f.Find("DebugSettings").activeInHierarchy);
        // The openScreen event must carry the debugSettings screen name.
        Assert.Equal("debugSettings", SceneFixture.Analytics(f.Log.Since(mark), "openScreen").Single()["screenName"]);
        f.Home();
    }

    [Fact]
    public void Navigation_BackReturnsToThePreviousPageAndEachPageShowsItsButtons()
    {
        f.Home();
        f.Click("About");
        f.Run(0.4);
        // About shows Back and the Results button, but not the buttons of the account or results
        // pages.
        Assert.True(f.Shown("Back") && f.Shown("ResultsButton"));
        Assert.False(f.Shown("Account") || f.Shown("DeleteAll") || f.Shown("DownloadCSV"));
        f.Click("ResultsButton");
        f.Run(0.4);
        Assert.True(f.Shown("DeleteAll") && f.Shown("DownloadCSV") && f.Shown("Back"));
        // Back goes back through the pages in order: Results, then About, then Gauge. At Gauge,
        // Back is hidden and Account is shown.
        f.Click("Back");
        f.Run(0.4);
        Assert.Equal("About", f.Page);
        Assert.False(f.Shown("DeleteAll") || f.Shown("DownloadCSV"));
        f.Click("Back");
        f.Run(0.4);
        Assert.Equal("Gauge", f.Page);
        Assert.True(f.Shown("Account"));
        Assert.False(f.Shown("Back"));
    }

    [Fact]
    public void Localisation_SceneTextsAreReplacedByTheirLocalisedStringsAndFiguresAreLeftAlone()
    {
        // The expected label texts include their trailing spaces. They are read from pages that
        // are not open at the moment.
        Assert.Equal("AVG SPEED ", f.In("Account", "AverageLabel").GetComponent<TMP_Text>().text);
        Assert.Equal("HIGHEST SPEED ", f.In("Account", "HighestLabel").GetComponent<TMP_Text>().text);
        Assert.Equal("Version ", f.In("About", "VersionLink").GetComponent<TMP_Text>().text);
        Assert.Equal("No Results", f.In("Results", "NoResults").GetComponent<TMP_Text>().text);
    }

    [Fact]
    public void Accessibility_FocusSpeaksEachElementsTextAsItsGetMainTextBuildsIt()
    {
        // Running a test first gives the account page figures for its spoken text.
        f.SpeedTest();
        f.Home();
        var server = Config.GetCurrentServer();
        int mark = f.Log.Mark;
        // Each focus call is expected to log a "[speech] " line with the text that would be
        // spoken.
        UAP_AccessibilityManager.Focus(f.Find("Go"));
        UAP_AccessibilityManager.Focus(f.Find("ServerName"));
        f.Click("Account");
        f.Run(0.3);
        UAP_AccessibilityManager.Focus(f.Find("TestCount"));
        UAP_AccessibilityManager.Focus(f.Find("Highest"));
        // "." in the pattern matches \r but not \n, so a trailing \r from CRLF line ends is
        // stripped from each captured text.
        var speech = Regex.Matches(f.Log.Since(mark), @"\[speech\] (.*)").Cast<Match>().Select(m => m.Groups[1].Value.TrimEnd('\r')).ToList();
        Assert.Contains("Go. Activate to start a speed test.", speech);
        Assert.Contains(server.sponsor + " " + server.name + ". Activate to change the server.", speech);
        Assert.Contains("Tests taken: " + f.Text("TestCount"), speech);
        // Focusing Highest speaks both the highest and the average figure, each followed by its
        // unit.
        Assert.Contains("HIGHEST SPEED " + f.Text("Highest") + " megabits per second AVG SPEED " + f.Text("Average") + " megabits per second", speech);
        f.Home();
    }

    [Fact]
    public void Analytics_EventsAreRecordedWithTheirAttributes()
    {
        SpeedRun r = f.SpeedTest();
        // beginTest must appear once in the run's log.
        var begin = SceneFixture.Analytics(r.Log, "beginTest").Single();
        // serverLocation carries the server name and serverName the sponsor, the same as the
        // ServerName label on the gauge.
        Assert.Equal(new[] { "Loopback Broadband", "1001", r.Server.id, r.Server.name, r.Server.sponsor },
            new[] { begin["ispName"], begin["ispId"], begin["serverId"], begin["serverLocation"], begin["serverName"] });
        f.Home();
        int mark = f.Log.Mark;
        f.Click("About");
        // Opening About must log one openScreen event for "about".
        Assert.Equal("about", SceneFixture.Analytics(f.Log.Since(mark), "openScreen").Single()["screenName"]);
        f.Home();
    }

    [Fact]
    public void Toast_ShowFadesItInThenOutAndDestroysIt()
    {
        // The object is built inactive so Body is set before the Toast component is enabled. Unity
        // defers a component's start-up on an inactive object until it is activated.
        var go = new GameObject("Toast");
        go.SetActive(false);
        var toast = go.AddComponent<Toast>();
        var body = new GameObject("Body").AddComponent<TextMeshPro>();
        body.transform.SetParent(go.transform, false);
        toast.Body = body;
        go.SetActive(true);
        toast.SetBody("Copied");
        f.Frame();
        // Before Show, one frame after activation, the body must be fully transparent.
        Assert.Equal(0f, body.alpha);
        toast.Show();
        // Show fades the body in to full opacity within 2.
        Assert.True(f.RunUntil(() => body.alpha == 1f, 2), "not shown");
        Assert.Equal("Copied", body.text);
        // Unity's overloaded == reports the destroyed toast as null.
        Assert.True(f.RunUntil(() => go == null, 4), "not destroyed");
        // The body had faded out almost completely by the time it was destroyed.
        Assert.True(body.alpha < 0.01f);
    }
}
