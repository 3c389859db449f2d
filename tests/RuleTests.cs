// Rules that need no scene: the selection and config rules of GlobalTestConfiguration (on a fresh instance), stored
// result conversions, the report digest and the analytics tracker's attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Jalvevan;
using Jalvevan.Analytics;
using Jalvevan.ResultHash;
using Jalvevan.Server.Config.Generated;
using Jalvevan.SharedSuite.Generated;
using Jalvevan.Store.DataModel;
using Xunit;

/// <summary>
/// Tests GlobalTestConfiguration's rules for which selection method wins, which setters raise
/// events, and when a server config sets the location.
/// </summary>
public class GlobalTestConfigurationTests
{
    // A configuration of its own, so the scene's singleton is left alone.
    static GlobalTestConfiguration Fresh() { return (GlobalTestConfiguration)Activator.CreateInstance(typeof(GlobalTestConfiguration), true); }

    [Fact]
    public void TheMethodFollowsTheLastNonNullChoiceNullsRaiseNoEventButAFavouriteNullDoesAndEveryChangeRenewsTheToken()
    {
        var g = Fresh();
        var events = new List<string>();
        g.SelectedChanged += s => events.Add("selected " + s.id);
        g.AutoSelectedChanged += s => events.Add("auto " + s.id);
        g.FavoriteChanged += s => events.Add("favourite " + (s == null ? "none" : s.id));
        var tokens = new List<string> { g.UpdateToken };
        // Applies one setter, checks the method it leaves in force, and records the token after
        // every call, so the assertion at the end can compare all of them.
        Action<Action, GlobalTestConfiguration.SelectedServerMethod> step = (set, method) =>
        {
            set();
            Assert.Equal(method, g.GetCurrentSelectedServerMethod());
            tokens.Add(g.UpdateToken);
        };
        // The trace runs manual (1), then auto (2). A null manual choice leaves auto in place, 3
        // makes it manual again, and a null auto choice and a null favourite both leave manual.
        step(() => g.SetSelectedServer(new settingsServersServer { id = "1" }), GlobalTestConfiguration.SelectedServerMethod.manual);
        step(() => g.SetAutoSelectedServer(new settingsServersServer { id = "2" }), GlobalTestConfiguration.SelectedServerMethod.auto);
        step(() => g.SetSelectedServer(null), GlobalTestConfiguration.SelectedServerMethod.auto);
        step(() => g.SetSelectedServer(new settingsServersServer { id = "3" }), GlobalTestConfiguration.SelectedServerMethod.manual);
        step(() => g.SetAutoSelectedServer(null), GlobalTestConfiguration.SelectedServerMethod.manual);
        step(() => g.SetFavoriteServer(null), GlobalTestConfiguration.SelectedServerMethod.manual);
        // The null manual and null auto calls raise nothing, while the null favourite still raises
        // FavoriteChanged, which the handler records as "none".
        Assert.Equal(new[] { "selected 1", "auto 2", "selected 3", "favourite none" }, events);
        // Seven tokens are recorded, the first plus one after each of six calls, and all must
        // differ. So even the calls that raise no event renew the token.
        Assert.Equal(tokens.Count, tokens.Distinct().Count());
    }

    [Fact]
    public void AConfigSetsTheLocationFromTheClientOnlyOnceAndItsHandlersMayReadTheSettings()
    {
        var g = Fresh();
        var read = new List<object>();
        // These handlers read the settings back while the event is raised, so SetServerConfig must
        // store config and servers before raising, config's event first.
        g.SettingsConfigChanged += c => read.Add(g.GetServerConfigOptions());
        g.SettingsServersChanged += s => read.Add(g.GetServers());
        var config = new settingsConfig();
        var servers = new settingsServers();
        g.SetServerConfig(new settingsClient { lat = "52.52", lon = "-13.405" }, config, servers, null, new settingsPacketLoss(), new settingsResultUpload());
        Assert.Equal(new object[] { config, servers }, read);
        // The client's lat and lon strings are parsed into doubles, including the negative
        // longitude.
        Assert.Equal(new[] { 52.52, -13.405 }, new[] { g.Location.latitude, g.Location.longitude });
        Assert.Equal(2, g.Location.locationSrc);

        // A second config with other coordinates must leave the first location as it was.
        g.SetServerConfig(new settingsClient { lat = "1", lon = "2" }, config, servers, null, new settingsPacketLoss(), new settingsResultUpload());
        Assert.Equal(52.52, g.Location.latitude);
    }

    [Fact]
    public void AClientLocationThatDoesNotParseSetsNoLocationAndTheNextConfigFillsIt()
    {
        var g = Fresh();
        // A tracker is set only when none exists, so one installed elsewhere in the process is
        // kept.
        if (AnalyticsFactory.Tracker == null) AnalyticsFactory.Tracker = new AnalyticsTracker();
        // "n/a" does not parse, so no location is set. The once-only rule then still lets the next
        // config set one.
        g.SetServerConfig(new settingsClient { lat = "n/a", lon = "13.405" }, new settingsConfig(), new settingsServers(), null, new settingsPacketLoss(), new settingsResultUpload());
        Assert.Null(g.Location);
        g.SetServerConfig(new settingsClient { lat = "52.52", lon = "13.405" }, new settingsConfig(), new settingsServers(), null, new settingsPacketLoss(), new settingsResultUpload());
        Assert.Equal(new[] { 52.52, 13.405 }, new[] { g.Location.latitude, g.Location.longitude });
    }
}

public class StoredResultTests
{
    [Fact]
    public void FiguresConvertFromMicrosecondsAndBytesPerSecondAndPacketLossIsThePercentLost()
    {
        // Worked conversions: 23500 µs is 23.5 ms. 12500000 bytes/s × 8 is 100 Mbps. 42000000
        // bytes is 42 MB. (200 − 194) / 200 is 3% lost.
        var r = new JalvevanResult { Latency = 23500, Jitter = 1200, Download = 12500000, Upload = 1250000, DownloadBytes = 42000000,
            UploadBytes = 5500000, PacketsSent = 200, PacketsReceived = 194 };
        Assert.Equal(new[] { 23.5f, 1.2f, 100f, 10f, 42f, 5.5f, 3f },
            new[] { r.LatencyMS, r.JitterMS, r.DownloadMbps, r.UploadMbps, r.DownloadMB, r.UploadMB, r.PacketlossPercentage });
        // With no packets sent, the loss is 0 rather than the result of a division by zero.
        Assert.Equal(0f, new JalvevanResult { PacketsReceived = 5 }.PacketlossPercentage);

        var reading = new Reading { bandwidth = 12500000, latency = 23500, jitter = 1200 };
        Assert.Equal(new[] { 100f, 23.5f, 1.2f }, new[] { reading.AsSpeedMbps(), reading.AsLatencyMS(), reading.AsJitterMS() });
    }

    [Fact]
    public void SecondaryServersGoThroughTheirJsonColumnAndNoneIsNull()
    {
        // A sponsor with embedded quotes must come back intact after being stored.
        var r = new JalvevanResult { DownloadSecondaryServers = new[] { new SecondaryServer("Hamburg", "Elbe \"Fibre\""), new SecondaryServer("Munich", "Isar") } };
        Assert.Equal(new[] { "Hamburg/Elbe \"Fibre\"", "Munich/Isar" }, r.DownloadSecondaryServers.Select(s => s.getServerName() + "/" + s.getSponsor()));
        // A result with no secondary servers set gives null, not an empty array.
        Assert.Null(new JalvevanResult().DownloadSecondaryServers);
    }

    [Fact]
    public void TheDigestIsTheUppercaseHexSha256OfTheDataWithTheSaltAppended()
    {
        var salter = new Salter("1.0", "device-1");
        string digest = new Digester(salter).Hash("[{\"guid\": \"g\"}]");
        // The expected value is SHA-256 over the UTF-8 bytes of the data followed by the salt
        // value.
        byte[] sha = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes("[{\"guid\": \"g\"}]" + salter.getValue()));
        // "X2" writes each byte as two uppercase hex digits, 64 characters in all.
        Assert.Equal(string.Concat(sha.Select(b => b.ToString("X2"))), digest);
        // Only the device id differs, so the salt must depend on it.
        Assert.NotEqual(digest, new Digester(new Salter("1.0", "device-2")).Hash("[{\"guid\": \"g\"}]"));
    }
}

public class AnalyticsTrackerTests
{
    [Fact]
    public void EachEventCarriesItsAttributesOverTheOnesKeptFromAddAttribute()
    {
        // The tracker prints to stdout, so the test swaps Console.Out for a StringWriter and
        // restores it in finally.
        var tracker = new AnalyticsTracker();
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // The attribute is kept and added to every later event unless that event sets the same
            // key.
            tracker.addAttribute("serverSelectMethod", "Auto");
            tracker.addEvent("selectServer", new Dictionary<string, string> { { "serverSelectMethod", "Selected" }, { "serverId", "103" } });
            // An event without attributes of its own still carries the kept "Auto".
            tracker.addEvent("cancelTest");
        }
        finally
        {
            Console.SetOut(console);
        }
        // Only the two lines of interest are kept, so any other console output cannot break the
        // match. Each line is "[analytics] name {k=v, ...}".
        Assert.Equal(new[] { "[analytics] selectServer {serverSelectMethod=Selected, serverId=103}", "[analytics] cancelTest {serverSelectMethod=Auto}" },
            output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Where(l => l.StartsWith("[analytics] selectServer") || l.StartsWith("[analytics] cancelTest")));
    }
}
