// Stand-in for the native speed-test engine behind libooklasuitePINVOKE (the C++ library is not here).
// Native objects are managed objects behind GCHandle pointers; plain structs keep their fields by name.
// The suite talks a line protocol to stubs/Servers over TCP: "PING t" -> "PONG t", "IP" -> "YOURIP addr",
// "DOWNLOAD n" -> n bytes, "UPLOAD n" + up to n bytes, then a half close -> "OK bytes micros";
// packet loss sends "PL seq" datagrams to the same port and counts the echoes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Jalvevan.SharedSuite.Generated {

partial class libooklasuitePINVOKE {
  public class SWIGPendingException {
    [ThreadStatic] private static Exception pending;
    public static bool Pending { get { return pending != null; } }
    /// <summary>
    /// A second Set overwrites an exception that is still pending on this thread. SWIG's generated
    /// SWIGPendingException throws an ApplicationException in that case instead.
    /// </summary>
    public static void Set(Exception e) { pending = e; }
    public static Exception Retrieve() { Exception e = pending; pending = null; return e; }
  }

  class Obj : Dictionary<string, object> { }
  class Vec : List<object> { }

  static IntPtr P(object o) { return o == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(o)); }
  static object T(IntPtr p) { return p == IntPtr.Zero ? null : GCHandle.FromIntPtr(p).Target; }
  static object T(HandleRef h) { return T(h.Handle); }
  static Obj O(HandleRef h) { return (Obj)T(h); }
  static void Free(HandleRef h) { if (h.Handle != IntPtr.Zero) GCHandle.FromIntPtr(h.Handle).Free(); }
  static IntPtr Up(IntPtr p) { return P(T(p)); }
  static Exception No() { return new NotSupportedException("The engine stand-in has no use for this member."); }
  static IntPtr New(params object[] kv) {
    var o = new Obj();
    for (int i = 0; i < kv.Length; i += 2) o[(string)kv[i]] = kv[i + 1] is HandleRef ? T((HandleRef)kv[i + 1]) : kv[i + 1];
    return P(o);
  }
  static void Set(HandleRef h, string k, object v) { Obj o = O(h); lock (o) o[k] = v is HandleRef ? T((HandleRef)v) : v; }
  static X Get<X>(Obj o, string k) {
    object v;
    lock (o) if (!o.TryGetValue(k, out v) || v == null) return default(X);
    return v is X ? (X)v : (X)Convert.ChangeType(v, typeof(X));
  }
  static X Get<X>(HandleRef h, string k) { return Get<X>(O(h), k); }
  static string Str(HandleRef h, string k) { return Get<string>(h, k) ?? ""; }
  static IntPtr Ref(HandleRef h, string k) { return P(Get<object>(h, k)); }
  /// <summary>A member held by value: a default one is made on first read.</summary>
  static X Member<X>(Obj o, string k) where X : new() {
    lock (o) { object v; if (!o.TryGetValue(k, out v) || v == null) o[k] = v = new X(); return (X)v; }
  }
  static IntPtr Val(HandleRef h, string k) { return P(Member<Obj>(O(h), k)); }
  static IntPtr Item(HandleRef h, int i) {
    var v = (Vec)T(h);
    if (i >= 0 && i < v.Count) return P(v[i]);
    SWIGPendingException.Set(new ArgumentOutOfRangeException("index"));
    return IntPtr.Zero;
  }

  static string Json(object v) {
    return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(v);
  }

  /// <summary>
  /// A progress listener: the director delegates of a managed subclass, or for a smoothing listener
  /// the listener it hands on to, with the bandwidth averaged over the last window of readings.
  /// </summary>
  class Listener : Obj {
    public Listener inner;
    public long window = 1000000;
    readonly Queue<long[]> recent = new Queue<long[]>();

    bool Call(int i, params object[] args) {
      var d = Get<Delegate[]>(this, "director");
      if (d == null || d[i] == null) return false;
      try { d[i].DynamicInvoke(args); } catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
      return true;
    }
    public void Progress(IntPtr suite, Obj r) {
      if (Call(0, suite, P(r)) || inner == null) return;
      long e = Get<long>(r, "elapsed");
      if (recent.Count > 0 && recent.Last()[0] > e) recent.Clear();
      recent.Enqueue(new[] { e, Get<long>(r, "bandwidth") });
      while (e - recent.Peek()[0] > window) recent.Dequeue();
      var s = new Obj();
      foreach (var p in r) s[p.Key] = p.Value;
      s["bandwidth"] = (long)recent.Average(x => x[1]);
      inner.Progress(suite, s);
    }
    public void Complete(IntPtr suite, Obj r) { recent.Clear(); if (!Call(1, suite, P(r)) && inner != null) inner.Complete(suite, r); }
    public void Error(IntPtr suite, Obj err) { if (!Call(2, suite, P(err)) && inner != null) inner.Error(suite, err); }
    public void IpLookup(IntPtr suite, string server, Obj info) {
      IntPtr p = P(info);
      try { if (!Call(4, suite, server, p) && inner != null) inner.IpLookup(suite, server, info); } finally { GCHandle.FromIntPtr(p).Free(); }
    }
  }

  /// <summary>
  /// A suite runs its config's stages one at a time, each on a background thread. A cancelled or
  /// replaced run reports nothing more: every callback checks its run number under the gate.
  /// </summary>
  class SuiteImpl : Obj {
    public Obj config;
    public Listener listener;
    public readonly IntPtr self;
    public int stage = -1;
    public readonly Obj iface = new Obj();
    public readonly Obj stats = new Obj();
    readonly object gate = new object();
    readonly List<Socket> sockets = new List<Socket>();
    int run;
    string target;
    bool ipReported;
    int lossSent, lossReceived;
    CancellationTokenSource lossStop = new CancellationTokenSource();

    public SuiteImpl(Obj config) { this.config = config; self = P(this); }

    public Vec Stages { get { return Member<Vec>(config, "stages"); } }
    public StageType CurrentType { get { lock (gate) return stage < 0 || stage >= Stages.Count ? StageType.StageTypeUnknown : (StageType)Get<int>((Obj)Stages[stage], "type"); } }
    public void SetListener(Listener l) { lock (gate) listener = l; }

    public void StartNext() {
      int id; Obj cfg = null;
      lock (gate) {
        id = ++run;
        if (stage + 1 < Stages.Count) cfg = (Obj)Stages[++stage];
      }
      if (cfg == null) { Fail(id, new InvalidOperationException("The suite has no stage left to start.")); return; }
      var t = new Thread(() => Run(id, cfg));
      t.IsBackground = true;
      t.Start();
    }

    public void Cancel() {
      lock (gate) {
        run++;
        lossStop.Cancel();
        foreach (Socket s in sockets) s.Close();
        sockets.Clear();
      }
    }

    bool Emit(int id, Action<Listener> call) {
      lock (gate) {
        if (id != run) return false;
        if (listener != null) call(listener);
        return true;
      }
    }

    Socket Open(int id, string host, int port, int timeoutSeconds) {
      var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
      lock (gate) { if (id != run) { s.Close(); throw new OperationCanceledException(); } sockets.Add(s); }
      IAsyncResult ar = s.BeginConnect(host, port, null, null);
      if (!ar.AsyncWaitHandle.WaitOne(timeoutSeconds * 1000)) { s.Close(); throw new TimeoutException(string.Format("Connecting to {0}:{1} timed out", host, port)); }
      s.EndConnect(ar);
      s.NoDelay = true;
      s.ReceiveTimeout = s.SendTimeout = timeoutSeconds * 1000;
      return s;
    }

    void Run(int id, Obj cfg) {
      try {
        Obj server = Server(config);
        string host = Get<string>(server, "host");
        int port = Get<int>(server, "port");
        target = host + ":" + port;
        var type = (StageType)Get<int>(cfg, "type");
        if (type == StageType.StageTypeLatency) Latency(id, cfg, host, port);
        else if (type == StageType.StageTypeDownload || type == StageType.StageTypeUpload) Throughput(id, cfg, server, host, port, type == StageType.StageTypeUpload);
        else throw new NotSupportedException("Unsupported stage type " + type);
      } catch (Exception e) {
        Fail(id, e);
      }
    }

    void Fail(int id, Exception e) {
      var se = e as SocketException;
      var type = se != null ? RalretixErrorType.RalretixErrorTypeConnect : e is TimeoutException ? RalretixErrorType.RalretixErrorTypeTimeout : RalretixErrorType.RalretixErrorTypeProtocol;
      var err = new Obj { { "ralretixErrorType", (int)type }, { "code", se != null ? se.ErrorCode : -1 }, { "description", target == null ? e.Message : e.Message + " (" + target + ")" } };
      Emit(id, l => l.Error(self, err));
    }

    void Latency(int id, Obj cfg, string host, int port) {
      Socket s = Open(id, host, port, Math.Max(1, (int)Get<byte>(cfg, "networkTimeout")));
      ReportIp(id, s);
      var sw = Stopwatch.StartNew();
      var method = (LatencyMethod)Get<int>(cfg, "latencyMethod");
      List<long> pings = Ping(s, Math.Max(1, Get<int>(cfg, "numPings")), p => Emit(id, l => l.Progress(self, LatencyReading(method, p, sw))));
      s.Close();
      stats["latency"] = new Obj { { "pings", pings.Select(p => p / 1000.0).ToList() }, { "latency", Reduce(method, pings) }, { "jitter", Jitter(pings) } };
      Emit(id, l => l.Complete(self, LatencyReading(method, pings, sw)));
    }

    void ReportIp(int id, Socket s) {
      var local = (IPEndPoint)s.LocalEndPoint;
      iface["ip"] = local.Address.ToString();
      iface["name"] = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.Equals(local.Address))).Select(n => n.Name).FirstOrDefault() ?? "";
      if (ipReported) return;
      ipReported = true;
      string[] reply = Exchange(s, "IP");
      var info = new Obj { { "external", reply.Length > 1 ? reply[1] : "" }, { "internal_", iface } };
      Emit(id, l => l.IpLookup(self, ((IPEndPoint)s.RemoteEndPoint).Address.ToString(), info));
    }

    void Throughput(int id, Obj cfg, Obj server, string host, int port, bool upload) {
      int conns = Math.Max(1, (int)Get<byte>(cfg, "numThreads"));
      long perConn = Get<long>(cfg, "testSize") > 0 ? Get<long>(cfg, "testSize") : long.MaxValue;
      long duration = Math.Max(1, (int)Get<ushort>(cfg, "testDuration")) * 1000000L;
      var socks = Enumerable.Range(0, conns).Select(i => Open(id, host, port, 10)).ToList();
      Obj loss = config.ContainsKey("packetLoss") ? (Obj)config["packetLoss"] : null;
      Thread lossSender = !upload && loss != null ? PacketLoss(loss, host, port) : null;
      long total = 0, serverBytes = 0, serverMicros = 0;
      var sw = Stopwatch.StartNew();
      Func<long> micros = () => sw.ElapsedTicks * 1000000L / Stopwatch.Frequency;
      var workers = socks.Select(s => Task.Factory.StartNew(() => {
        var buf = new byte[65536];
        try {
          if (upload) {
            Send(s, "UPLOAD " + perConn);
            for (long sent = 0; sent < perConn && micros() < duration; ) {
              int n = s.Send(buf, (int)Math.Min(buf.Length, perConn - sent), SocketFlags.None);
              sent += n;
              Interlocked.Add(ref total, n);
            }
            s.Shutdown(SocketShutdown.Send);
            string[] ok = ReadLine(s).Split(' ');
            Interlocked.Add(ref serverBytes, long.Parse(ok[1]));
            lock (socks) serverMicros = Math.Max(serverMicros, long.Parse(ok[2]));
          } else {
            Send(s, "DOWNLOAD " + perConn);
            for (long got = 0, n; got < perConn && micros() < duration && (n = s.Receive(buf, (int)Math.Min(buf.Length, perConn - got), SocketFlags.None)) > 0; got += n) {
              Interlocked.Add(ref total, n);
            }
          }
        } catch (Exception) {
          if (micros() < duration) throw;
        }
      }, TaskCreationOptions.LongRunning)).ToArray();
      try {
        while (!Task.WaitAll(workers, 100) && micros() < duration) {
          long b = Interlocked.Read(ref total), e = micros();
          if (!Emit(id, l => l.Progress(self, ThroughputReading(b, e, conns)))) return;
        }
        if (!upload) foreach (Socket s in socks) s.Close();
        Task.WaitAll(workers);
      } catch (AggregateException e) {
        throw e.InnerException;
      }
      long bytes = Interlocked.Read(ref total), elapsed = Math.Min(micros(), duration);
      if (lossSender != null) lossSender.Join(); // the download's sent count is the final one
      Obj client = ThroughputReading(bytes, elapsed, conns), final = client;
      client["m_measureMethod"] = (int)BandwidthMeasureMethod.BandwidthMeasureMethodClient;
      if (upload && serverMicros > 0) {
        Obj measured = ThroughputReading(serverBytes, serverMicros, conns);
        measured["m_measureMethod"] = (int)BandwidthMeasureMethod.BandwidthMeasureMethodServer;
        bool serverFirst = Get<int>(cfg, "primaryMeasureMethod") == (int)BandwidthMeasureMethod.BandwidthMeasureMethodServer;
        final = serverFirst ? measured : client;
        final["secondaryReading"] = serverFirst ? client : measured;
      }
      final["numSentPackets"] = (uint)lossSent;
      final["numReceivedPackets"] = (uint)lossReceived;
      stats[upload ? "upload" : "download"] = new Obj { { "connectionStats", new Obj {
        { "servers", new Vec { new Obj { { "id", Get<int>(server, "id") } } } }, { "connections", conns }, { "bytes", bytes }, { "elapsed", elapsed } } } };
      foreach (Socket s in socks) s.Close();
      Emit(id, l => l.Complete(self, final));
    }

    /// <summary>
    /// Sends the configured number of datagrams, spaced by the configured delay, and counts the
    /// echoes until the suite is cancelled or a minute has passed.
    /// </summary>
    Thread PacketLoss(Obj loss, string host, int port) {
      int count = Get<int>(loss, "numPings");
      long delay = Get<long>(loss, "packetLossDelay");
      var udp = new UdpClient(host, port);
      udp.Client.ReceiveTimeout = 1000;
      lossSent = lossReceived = 0;
      var deadline = DateTime.UtcNow.AddMinutes(1);
      CancellationToken stop = lossStop.Token;
      Func<bool> live = () => !stop.IsCancellationRequested && DateTime.UtcNow < deadline;
      new Thread(() => {
        IPEndPoint from = null;
        while (live() && lossReceived < count) {
          try { udp.Receive(ref from); Interlocked.Increment(ref lossReceived); } catch (SocketException) { }
        }
        udp.Close();
      }) { IsBackground = true }.Start();
      var sender = new Thread(() => {
        for (int i = 0; i < count && live(); i++) {
          byte[] b = Encoding.ASCII.GetBytes("PL " + i);
          try { udp.Send(b, b.Length); } catch (Exception) { } // refused (server gone): counted as lost
          Interlocked.Increment(ref lossSent);
          Thread.Sleep(TimeSpan.FromTicks(delay * 10));
        }
      }) { IsBackground = true };
      sender.Start();
      return sender;
    }

    Obj LatencyReading(LatencyMethod method, List<long> pings, Stopwatch sw) {
      var r = Reading(0, sw.ElapsedTicks * 1000000L / Stopwatch.Frequency, 0, 1);
      r["latency"] = Reduce(method, pings);
      r["jitter"] = Jitter(pings);
      return r;
    }
    Obj ThroughputReading(long bytes, long elapsed, int conns) { return Reading(bytes, elapsed, elapsed > 0 ? bytes * 1000000L / elapsed : 0, conns); }
    static Obj Reading(long bytes, long elapsed, long bandwidth, int conns) {
      return new Obj { { "bytes", bytes }, { "elapsed", elapsed }, { "bandwidth", bandwidth }, { "numConnections", (byte)Math.Min(conns, 255) }, { "dynamicStop", new Obj() } };
    }
  }

  static Obj Server(Obj config) {
    var servers = Member<Vec>(config, "servers");
    return servers.Count > 0 ? (Obj)servers[0] : Member<Obj>(config, "server");
  }

  static void Send(Socket s, string line) { s.Send(Encoding.ASCII.GetBytes(line + "\n")); }
  static string ReadLine(Socket s) {
    var sb = new StringBuilder();
    var b = new byte[1];
    while (true) {
      if (s.Receive(b) == 0) throw new SocketException((int)SocketError.ConnectionReset);
      if (b[0] == '\n') return sb.ToString();
      sb.Append((char)b[0]);
    }
  }
  static string[] Exchange(Socket s, string line) { Send(s, line); return ReadLine(s).Split(' '); }

  /// <summary>Round trips in microseconds; each() sees the pings so far after every one.</summary>
  static List<long> Ping(Socket s, int count, Action<List<long>> each) {
    var pings = new List<long>();
    for (int i = 0; i < count; i++) {
      long t0 = Stopwatch.GetTimestamp();
      string[] reply = Exchange(s, "PING " + t0);
      if (reply.Length < 2 || reply[0] != "PONG" || reply[1] != t0.ToString()) throw new InvalidOperationException("Unexpected reply to PING: " + string.Join(" ", reply));
      pings.Add((Stopwatch.GetTimestamp() - t0) * 1000000L / Stopwatch.Frequency);
      if (each != null) each(pings);
    }
    return pings;
  }
  static long Reduce(LatencyMethod method, List<long> pings) {
    var sorted = pings.OrderBy(p => p).ToList();
    switch (method) {
      case LatencyMethod.LatencyMethodMin: return sorted[0];
      case LatencyMethod.LatencyMethodMedian: return sorted[sorted.Count / 2];
      case LatencyMethod.LatencyMethodTrimmedMean:
        int cut = sorted.Count / 10;
        return (long)sorted.Skip(cut).Take(Math.Max(1, sorted.Count - 2 * cut)).Average();
      default: return (long)sorted.Average();
    }
  }
  static long Jitter(List<long> pings) { return pings.Count < 2 ? 0 : (long)pings.Zip(pings.Skip(1), (a, b) => Math.Abs(a - b)).Average(); }

  /// <summary>
  /// Pings every candidate of the session (up to serverCount, maxConcurrency at a time) and ranks the
  /// ones that answered by latency.
  /// </summary>
  static Obj Select(Obj session) {
    var sw = Stopwatch.StartNew();
    Obj sel = Member<Obj>(Member<Obj>(session, "suite"), "serverSelection");
    var servers = Member<Vec>(session, "servers").Cast<Obj>().ToList();
    int count = Get<int>(sel, "serverCount");
    if (count > 0) servers = servers.Take(count).ToList();
    var method = (LatencyMethod)Get<int>(sel, "latencyMethod");
    int pingCount = Math.Max(1, Get<int>(sel, "pingCount"));
    var details = new Obj[servers.Count];
    Parallel.For(0, servers.Count, new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Get<int>(sel, "maxConcurrency")) }, i => {
      var d = details[i] = new Obj { { "server", servers[i] }, { "protocol", (int)TestProtocol.TestProtocolTcp } };
      try {
        using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)) {
          s.ReceiveTimeout = 5000;
          s.Connect(Get<string>(servers[i], "host"), Get<int>(servers[i], "port"));
          d["remoteIp"] = ((IPEndPoint)s.RemoteEndPoint).Address.ToString();
          List<long> pings = Ping(s, pingCount, null);
          d["latency"] = Reduce(method, pings) / 1000.0;
          d["jitter"] = Jitter(pings) / 1000.0;
          d["success"] = true;
        }
      } catch (Exception e) {
        var se = e as SocketException;
        d["success"] = false;
        d["error"] = new Obj { { "ralretixErrorType", (int)RalretixErrorType.RalretixErrorTypeConnect }, { "code", se != null ? se.ErrorCode : -1 }, { "description", e.Message } };
      }
    });
    var selected = new Vec();
    selected.AddRange(details.Where(d => Get<bool>(d, "success")).OrderBy(d => Get<double>(d, "latency")).Select(d => d["server"]));
    var pingDetails = new Vec();
    pingDetails.AddRange(details);
    var result = new Obj { { "selectedServers", selected }, { "pingDetails", pingDetails },
      { "timestamp", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture) }, { "elapsed", sw.ElapsedMilliseconds * 1000 } };
    session["selectionResult"] = result;
    return result;
  }

  static string SelectionJson(Obj result) {
    Func<Obj, object> server = s => new Obj { { "id", Get<int>(s, "id") }, { "host", Get<string>(s, "host") + ":" + Get<int>(s, "port") } };
    return Json(new Obj { { "serverSelection", new Obj {
      { "timestamp", result["timestamp"] }, { "elapsed", result["elapsed"] },
      { "selectedServers", ((Vec)result["selectedServers"]).Cast<Obj>().Select(server).ToList() },
      { "pingDetails", ((Vec)result["pingDetails"]).Cast<Obj>().Select(d => new Obj { { "server", server((Obj)d["server"]) },
        { "success", Get<bool>(d, "success") }, { "latency", Get<double>(d, "latency") }, { "jitter", Get<double>(d, "jitter") },
        { "error", d.ContainsKey("error") ? Get<string>((Obj)d["error"], "description") : null } }).ToList() } } } });
  }

  static string RandomText(string seed) {
    const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
    byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(seed ?? ""));
    return new string(hash.Select(b => chars[b % chars.Length]).ToArray());
  }
}

}
