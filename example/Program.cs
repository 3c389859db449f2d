// The host's part of the Unity player: builds the scene, then runs the player loop at about 30 frames a second in real
// time while typed commands come in on stdin (click NAME, click LIST ROW [COLUMN] [image], focus NAME, focus LIST ROW,
// show, wait SECONDS, quit); each is run between two frames.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;

static class Program
{
    /// <summary>
    /// The frame length: at 30 frames a second each frame is about 0.0333 s, and after each frame
    /// and its commands the loop sleeps for whatever part of that time is left.
    /// </summary>
    const double FrameSeconds = 1.0 / 30;

    /// <summary>
    /// Builds the scene, starts a thread that reads stdin, and then runs frames until a quit
    /// command or until stdin closes and the queue is empty; in both cases it returns 0.
    /// </summary>
    static int Main(string[] args)
    {
        string configUrl = null;
        string data = Path.Combine(Path.GetTempPath(), "jalvevan-example");
        // Arguments are read as flag and value pairs, and the loop stops one word short of the end
        // so that args[++i] always exists; a trailing flag with no value is ignored, as is any
        // unknown word, so "--data out --config" sets only the data folder.
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--config") configUrl = args[++i];
            else if (args[i] == "--data") data = args[++i];
        }
        // This is set before Scene.Build, so any script that reads persistentDataPath when it
        // wakes gets the chosen folder; GetFullPath resolves a relative path against the current
        // directory.
        Application.persistentDataPath = Path.GetFullPath(data);
        Scene.Build(configUrl);

        // The reader thread adds lines and the frame loop only calls TryTake, so frames keep
        // running while no input arrives.
        var commands = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) commands.Add(line);
            // Once stdin ends and the queue is drained, IsCompleted turns true and the loop
            // returns 0.
            commands.CompleteAdding();
        }) { IsBackground = true }.Start();

        var clock = Stopwatch.StartNew();
        // last is zero only before the first frame. waitUntil holds commands back until the clock
        // reaches it.
        double last = 0, waitUntil = 0;
        while (true)
        {
            double now = clock.Elapsed.TotalSeconds;
            EngineLoop.Frame((float)(now - last));
            if (last == 0) EngineLoop.Focus(true); // the player window takes the focus once it runs, as Unity's does
            last = now;
            // Runs every queued command before the next frame unless a wait moves waitUntil past
            // now; for example, "wait 1.5" at now = 2.0 sets waitUntil to 3.5, so the remaining
            // commands run on the first frame at or after 3.5 s.
            while (now >= waitUntil)
            {
                string command;
                if (!commands.TryTake(out command))
                {
                    if (commands.IsCompleted) return 0;
                    break;
                }
                command = command.Trim();
                // A blank line is skipped without being echoed.
                if (command.Length == 0) continue;
                // Each command is echoed so that the output lines after it can be matched to it.
                Console.WriteLine("> " + command);
                try
                {
                    // An exception from a command, such as int.Parse on a column that is not a
                    // number, is logged, and the loop goes on to the next command.
                    if (!Run(command, now, ref waitUntil)) return 0;
                }
                catch (Exception e) { UnityEngine.Debug.LogException(e); }
            }
            // The sleep is counted from the start of this frame; if the commands overran the
            // frame, there is no sleep and the next frame's delta is larger.
            double rest = last + FrameSeconds - clock.Elapsed.TotalSeconds;
            if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
        }
    }

    // click LIST ROW [COLUMN] [image] clicks a list row's sub-item (ROW "header" clicks the column's header instead).
    static bool ClickList(string[] words)
    {
        // At least two words are needed; a single word makes this return false, so Run treats it
        // as a plain object name.
        GameObject go = words.Length > 1 ? EngineLoop.Find(words[0]) : null;
        var servers = go == null ? null : go.GetComponent<Endgame.ListView>();
        var results = go == null ? null : go.GetComponent<EndgameResultList.ListView>();
        // Returning false makes Run try the whole text as an object name instead.
        if (servers == null && results == null) return false;
        // The column defaults to 0; a column that is not a number throws, and Main catches it.
        int column = words.Length > 2 ? int.Parse(words[2]) : 0;
        bool image = words.Length > 3 && words[3] == "image";
        if (words[1] == "header")
        {
            if (servers != null) servers.ClickColumn(column); else results.ClickColumn(column);
        }
        else if (servers != null) servers.Click(int.Parse(words[1]), column, image);
        else results.Click(int.Parse(words[1]), column, image);
        return true;
    }

    // focus LIST ROW: the list's row object (one per list, refilled per row) with the row's accessibility element.
    static GameObject RowElement(string[] words)
    {
        // Exactly two words are needed, a list name and a row number.
        GameObject list = words.Length == 2 ? EngineLoop.Find(words[0]) : null;
        var servers = list == null ? null : list.GetComponent<Endgame.ListView>();
        var results = list == null ? null : list.GetComponent<EndgameResultList.ListView>();
        int row;
        // Null makes Run fall back to focusing the object named by the whole text.
        if ((servers == null && results == null) || !int.TryParse(words[1], out row)) return null;
        // One child named Row is kept per list and created on first use, so repeated focus
        // commands reuse it and only rewrite its fields.
        Transform found = list.transform.Find("Row");
        GameObject go = found != null ? found.gameObject : new GameObject("Row");
        go.transform.SetParent(list.transform, false);
        if (servers != null)
        {
            var item = (go.GetComponent<ServerListItemAccessibility>() ?? go.AddComponent<ServerListItemAccessibility>());
            item.listView = servers;
            item.ServerName = servers.Items[row].Text;
            item.Location = servers.Items[row].Location;
            item.Distance = servers.Items[row].Distance;
        }
        else
        {
            var item = (go.GetComponent<ResultListItemAccessibility>() ?? go.AddComponent<ResultListItemAccessibility>());
            item.listView = results;
            item.subItemTexts = results.Items[row].SubItems.Select(s => s.Text).ToArray();
        }
        return go;
    }

    /// <summary>
    /// Returns the row lines of whichever list view the object carries, or an empty array, so show
    /// can call it on every object.
    /// </summary>
    static string[] Rows(GameObject go)
    {
        var servers = go.GetComponent<Endgame.ListView>();
        var results = go.GetComponent<EndgameResultList.ListView>();
        return servers != null ? servers.Rows() : results != null ? results.Rows() : new string[0];
    }

    // Runs one command; false means quit.
    static bool Run(string command, double now, ref double waitUntil)
    {
        // The verb is the text before the first space; rest is everything after it, trimmed.
        int space = command.IndexOf(' ');
        string verb = space < 0 ? command : command.Substring(0, space);
        string rest = space < 0 ? "" : command.Substring(space + 1).Trim();
        switch (verb)
        {
            case "quit":
                return false;
            case "wait":
                double seconds;
                // The invariant culture makes "0.5" parse the same in every locale; a zero or
                // negative value leaves waitUntil at or before now, so the commands that follow
                // run at once.
                if (double.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) waitUntil = now + seconds;
                else Console.WriteLine("error: wait needs a number of seconds");
                break;
            case "show":
                // Prints only the texts that can be seen: the object is active in the hierarchy,
                // the component is enabled, and alpha is above 0.01, so a figure faded to 0 is
                // left out.
                foreach (GameObject go in EngineLoop.AllObjects)
                    if (go.activeInHierarchy)
                        foreach (TMP_Text text in go.GetComponents<TMP_Text>())
                            if (text.enabled && text.alpha > 0.01f) Console.WriteLine(go.name + ": " + text.text);
                foreach (GameObject go in EngineLoop.AllObjects)
                    if (go.activeInHierarchy)
                        foreach (string row in Rows(go)) Console.WriteLine(go.name + " " + row);
                break;
            case "focus":
                // A LIST ROW pair is tried first, and otherwise the whole text is taken as an
                // object name.
                UAP_AccessibilityManager.Focus(RowElement(rest.Split(' ')) ?? EngineLoop.Find(rest));
                break;
            case "click":
                // A list click is tried first; if the words do not name a list, the whole text is
                // taken as an object name.
                if (ClickList(rest.Split(' '))) break;
                GameObject target = EngineLoop.Find(rest);
                if (target == null) Console.WriteLine("error: no object named " + rest);
                else if (!EngineLoop.Click(target)) Console.WriteLine("error: " + rest + " takes no click");
                break;
            default:
                Console.WriteLine("error: unknown command " + command);
                break;
        }
        return true;
    }
}
