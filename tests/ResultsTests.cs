/*
 * Exercises the result store, the result list's column comparer and the stored throughput samples.
 * Each store test works on a SQLite file of its own. The tests cover summaries over an empty table
 * and over speeds past the int range, newest-first loading and removal events, and sorting by
 * number and by date in either direction, including under a day-first culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using EndgameResultList;
using Jalvevan.Store;
using Jalvevan.Store.DataModel;
using jalvevan.ui.results;
using SQLite;
using Xunit;

public class ResultsTests
{
    static ResultPersistenceManager Store(out SQLiteConnection connection)
    {
        // A new GUID-named file in the temp folder gives each test its own empty database.
        connection = new SQLiteConnection(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
        connection.CreateTable<JalvevanResult>();
        return new ResultPersistenceManager(connection);
    }

    static JalvevanResult Stored(SQLiteConnection connection, long download, int minutesAgo)
    {
        var result = new JalvevanResult { Download = download, StartedDate = DateTime.Now.AddMinutes(-minutesAgo) };
        connection.Insert(result);
        return result;
    }

    [Fact]
    public void SummaryIsZeroOverAnEmptyTableAndHoldsSpeedsPastTheIntRange()
    {
        SQLiteConnection connection;
        var store = Store(out connection);
        var empty = store.GetSummary();
        Assert.Equal(new long[] { 0, 0, 0 }, new long[] { empty.Count, empty.Highest, empty.Average });

        // Both speeds exceed int.MaxValue (2147483647). Their mean, 16189577159 / 2 =
        // 8094788579.5, is expected as 8094788579, so the fraction is dropped.
        Stored(connection, 9440430294, 2);
        Stored(connection, 6749146865, 1);
        var summary = store.GetSummary();
        Assert.Equal(2, summary.Count);
        Assert.Equal(9440430294, summary.Highest);
        Assert.Equal(8094788579, summary.Average);
    }

    [Fact]
    public void ResultsListNewestFirstAndLeaveTheTableOnRemove()
    {
        SQLiteConnection connection;
        var store = Store(out connection);
        var older = Stored(connection, 1, 5);
        var newer = Stored(connection, 2, 1);
        // Download serves as a marker: newer, started one minute ago, must come before older,
        // started five minutes ago.
        Assert.Equal(new long[] { 2, 1 }, store.LoadResults(10).Cast<JalvevanResult>().Select(r => r.Download).ToArray());

        int removed = 0;
        store.OnRemoved += (result, all) => removed++;
        Assert.Equal(1, store.RemoveResult(store.GetResult(newer.Id)));
        Assert.Null(store.GetResult(newer.Id));
        Assert.NotNull(store.GetResult(older.Id));
        store.RemoveAll();
        Assert.Empty(store.LoadResults(10).Cast<JalvevanResult>());
        // One event comes from RemoveResult and one from RemoveAll.
        Assert.Equal(2, removed);
    }

    [Fact]
    public void ColumnsSortByDateAndByNumberAndDescendingReverses()
    {
        var early = new ListViewItem(new[] { "12.13.26\n09:30 AM", "9", "9.50", "1" });
        var late = new ListViewItem(new[] { "12.13.26\n09:30 PM", "10", "10.00", "1" });
        // The dates are equal, so only AM against PM in the time line can order these two.
        Assert.True(new ResultListView.ListViewItemComparer(0, true).Compare(early, late) < 0);
        // 9.50 and 10.00 must compare as numbers, since as text "9.50" would sort after "10.00".
        Assert.True(new ResultListView.ListViewItemComparer(2, true).Compare(early, late) < 0);
        // With false, the same pair compares the other way round.
        Assert.True(new ResultListView.ListViewItemComparer(2, false).Compare(early, late) > 0);
        // Equal cells in column 3 must compare as 0.
        Assert.Equal(0, new ResultListView.ListViewItemComparer(3, true).Compare(early, late));
    }

    [Fact]
    public void ThroughputSamplesAreStoredAndReadBack()
    {
        SQLiteConnection connection;
        Store(out connection);
        var result = new JalvevanResult { DownloadSamples = new[] { new ThroughputSample(100, 125000), new ThroughputSample(200, 250000) },
            UploadSamples = new[] { new ThroughputSample(150, 5000) } };
        connection.Insert(result);
        JalvevanResult stored = connection.Find<JalvevanResult>(result.Id);
        // Each sample is rendered as "elapsed ms/total bytes", so whole arrays compare element by
        // element and in order.
        Func<ThroughputSample[], string[]> pairs = samples => samples.Select(x => x.getElapsedTimeMillis() + "/" + x.getTotalBytes()).ToArray();
        Assert.Equal(new[] { "100/125000", "200/250000" }, pairs(stored.DownloadSamples));
        Assert.Equal(new[] { "150/5000" }, pairs(stored.UploadSamples));
    }

    [Fact]
    public void DatesSortInOrderUnderADayFirstCulture()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            // en-GB reads dates day first, but these strings are written month first. "01.10.26"
            // is 10 January, and read day first it would be 1 October, which sorts after February.
            var january = new ListViewItem(new[] { new DateTime(2026, 1, 10, 21, 30, 0).ToString("MM.dd.yy\nhh:mm tt"), "1", "1", "1" });
            var february = new ListViewItem(new[] { new DateTime(2026, 2, 1, 9, 30, 0).ToString("MM.dd.yy\nhh:mm tt"), "1", "1", "1" });
            Assert.True(new ResultListView.ListViewItemComparer(0, true).Compare(january, february) < 0);
        }
        finally
        {
            // CurrentCulture is shared by later code on this thread, so it is put back even when
            // an assertion fails.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
