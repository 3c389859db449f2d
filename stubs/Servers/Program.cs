// Stand-in for the servers the client talks to (config, speed test, result upload), which can't be had.
// Loopback only, ports from the arguments:
//   Servers --config-port 8080 --test-ports 5060,5061,5062 --upload-port 8081 [--slow-port 5062] [--fail-upload] [--config PATH]
// The config port answers any GET with the config XML, its servers pointing at the test ports and its
// result upload endpoint at the upload port. Each test port speaks the engine stand-in's line protocol
// over TCP ("PING t" -> "PONG t", "IP" -> "YOURIP addr", "DOWNLOAD n" -> n bytes, "UPLOAD n" + up to n
// bytes and a half close -> "OK bytes micros") and echoes "PL seq" datagrams over UDP. A slow port
// delays its PONGs and throttles its byte streams. The upload port accepts the result POST and answers
// 200 with a short body, or 500 with --fail-upload. The config XML is --config PATH, by default
// src/jalvevan/Server/Config/settings.xml of the repository around the working directory or the exe.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

class Program
{
    const int SlowPingDelayMs = 60;
    const long SlowBytesPerSecond = 2000000;
    static readonly byte[] Payload = new byte[65536];

    static int Main(string[] args)
    {
        var opts = new Dictionary<string, string>();
        for (int i = 0; i < args.Length; i++)
            opts[args[i]] = i + 1 < args.Length && !args[i + 1].StartsWith("--") ? args[++i] : "true";
        if (!opts.ContainsKey("--config-port") || !opts.ContainsKey("--test-ports"))
        {
            Console.Error.WriteLine("usage: Servers --config-port PORT --test-ports P1,P2,... [--upload-port PORT] [--slow-port PORT] [--fail-upload] [--config PATH]");
            return 2;
        }
        int[] testPorts = opts["--test-ports"].Split(',').Select(int.Parse).ToArray();
        int slowPort = opts.ContainsKey("--slow-port") ? int.Parse(opts["--slow-port"]) : -1;
        int uploadPort = opts.ContainsKey("--upload-port") ? int.Parse(opts["--upload-port"]) : -1;
        bool failUpload = opts.ContainsKey("--fail-upload");
        string xml = Rewrite(File.ReadAllText(opts.ContainsKey("--config") ? opts["--config"] : FindConfig()), testPorts, uploadPort);
        new Random(1).NextBytes(Payload);

        foreach (int port in testPorts)
        {
            var tcp = new TcpListener(IPAddress.Loopback, port);
            tcp.Start();
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            bool slow = port == slowPort;
            Run(() => { while (true) { TcpClient c = tcp.AcceptTcpClient(); Run(() => Serve(c, port, slow)); } });
            Run(() => Echo(udp));
        }
        Http(int.Parse(opts["--config-port"]), ctx => Reply(ctx, 200, "application/xml", xml));
        if (uploadPort > 0) Http(uploadPort, ctx => Upload(ctx, failUpload));
        Console.WriteLine("Servers ready: config http://127.0.0.1:{0}/config, test ports {1}{2}, upload {3}{4}",
            opts["--config-port"], string.Join(",", testPorts), slowPort > 0 ? " (slow " + slowPort + ")" : "",
            uploadPort > 0 ? "http://127.0.0.1:" + uploadPort + "/reports/" : "none", failUpload ? " (failing)" : "");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    static void Run(ThreadStart body)
    {
        new Thread(body) { IsBackground = true }.Start();
    }

    static string FindConfig()
    {
        const string rel = "src/jalvevan/Server/Config/settings.xml";
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory })
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, rel))) return Path.Combine(dir.FullName, rel);
        throw new FileNotFoundException("Config XML not found; pass --config PATH", rel);
    }

    /// <summary>Points the i-th server at the i-th test port (round robin) and the upload endpoint at the upload port.</summary>
    static string Rewrite(string xml, int[] testPorts, int uploadPort)
    {
        XDocument doc = XDocument.Parse(xml);
        int i = 0;
        foreach (XElement server in doc.Descendants("server"))
        {
            int port = testPorts[i++ % testPorts.Length];
            server.SetAttributeValue("host", "127.0.0.1:" + port);
            server.SetAttributeValue("url", "http://127.0.0.1:" + port + "/speedtest/upload.php");
        }
        foreach (XElement upload in doc.Descendants("resultUpload"))
            if (uploadPort > 0) upload.SetAttributeValue("endpoint", "http://127.0.0.1:" + uploadPort + "/reports/");
        return doc.Declaration + Environment.NewLine + doc;
    }

    static void Http(int port, Action<HttpListenerContext> handle)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        Run(() =>
        {
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Run(() => { try { handle(ctx); } catch (Exception e) { Console.WriteLine("[http {0}] {1}", port, e.Message); } });
            }
        });
    }

    static void Reply(HttpListenerContext ctx, int status, string type, string body)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type;
        ctx.Response.ContentLength64 = bytes.Length;
        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        ctx.Response.Close();
        Console.WriteLine("[http {0}] {1} {2} -> {3}", ctx.Request.LocalEndPoint.Port, ctx.Request.HttpMethod, ctx.Request.RawUrl, status);
    }

    static void Upload(HttpListenerContext ctx, bool fail)
    {
        string cacheId = ctx.Request.Headers["X-Cache-Id"], encoding = ctx.Request.Headers["X-Transfer-Encoding"];
        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
        Console.WriteLine("[upload] X-Cache-Id={0} X-Transfer-Encoding={1} body={2} chars", cacheId, encoding, body.Length);
        if (ctx.Request.HttpMethod != "POST" || cacheId == null || encoding == null || body.Length == 0)
            Reply(ctx, 400, "text/plain", "expected a POST with X-Cache-Id, X-Transfer-Encoding and a body");
        else if (fail)
            Reply(ctx, 500, "text/plain", "upload failing on request (--fail-upload)");
        else
            Reply(ctx, 200, "text/plain", "stored " + cacheId);
    }

    static void Serve(TcpClient client, int port, bool slow)
    {
        string peer = client.Client.RemoteEndPoint.ToString();
        int pings = 0;
        long down = 0, up = 0;
        try
        {
            using (client)
            {
                Socket s = client.Client;
                s.NoDelay = true;
                for (string line; (line = ReadLine(s)) != null; )
                {
                    string[] cmd = line.Split(' ');
                    if (cmd[0] == "PING")
                    {
                        if (slow) Thread.Sleep(SlowPingDelayMs);
                        Send(s, "PONG " + (cmd.Length > 1 ? cmd[1] : ""));
                        pings++;
                    }
                    else if (cmd[0] == "IP")
                        Send(s, "YOURIP " + ((IPEndPoint)s.RemoteEndPoint).Address);
                    else if (cmd[0] == "DOWNLOAD")
                        down += Transfer(s, long.Parse(cmd[1]), slow, false);
                    else if (cmd[0] == "UPLOAD")
                    {
                        var sw = Stopwatch.StartNew();
                        long n = Transfer(s, long.Parse(cmd[1]), slow, true);
                        up += n;
                        Send(s, "OK " + n + " " + sw.ElapsedTicks * 1000000L / Stopwatch.Frequency);
                        break;
                    }
                    else
                        Send(s, "ERR unknown command " + cmd[0]);
                }
            }
        }
        catch (Exception)
        {
            // The client ends a download by closing its connection.
        }
        Console.WriteLine("[test {0}] {1}: {2} pings, {3} bytes down, {4} bytes up", port, peer, pings, down, up);
    }

    /// <summary>Sends or receives up to count bytes, at most SlowBytesPerSecond on a slow port; returns the bytes moved.</summary>
    static long Transfer(Socket s, long count, bool slow, bool receive)
    {
        var buf = receive ? new byte[Payload.Length] : Payload;
        var sw = Stopwatch.StartNew();
        long done = 0;
        while (done < count)
        {
            int chunk = (int)Math.Min(slow ? 16384 : buf.Length, count - done);
            int n = receive ? s.Receive(buf, chunk, SocketFlags.None) : s.Send(buf, chunk, SocketFlags.None);
            if (n == 0) break;
            done += n;
            if (slow)
            {
                long ahead = done * 1000 / SlowBytesPerSecond - sw.ElapsedMilliseconds;
                if (ahead > 0) Thread.Sleep((int)ahead);
            }
        }
        return done;
    }

    static void Echo(UdpClient udp)
    {
        while (true)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                byte[] data = udp.Receive(ref from);
                if (data.Length > 3 && Encoding.ASCII.GetString(data, 0, 3) == "PL ") udp.Send(data, data.Length, from);
            }
            catch (SocketException)
            {
                // An ICMP "port unreachable" from a client that has gone shows up here.
            }
        }
    }

    static void Send(Socket s, string line)
    {
        s.Send(Encoding.ASCII.GetBytes(line + "\n"));
    }

    static string ReadLine(Socket s)
    {
        var sb = new StringBuilder();
        var b = new byte[1];
        while (s.Receive(b) == 1)
        {
            if (b[0] == '\n') return sb.ToString();
            sb.Append((char)b[0]);
        }
        return null;
    }
}
