/*
 * Gives static .NET access to native helper functions and native constants. Each method forwards
 * its arguments to one native entry point, passing enums as int and wrapper objects as their
 * native handles. Most methods then check for a pending native exception and throw it before
 * returning. The k-prefixed properties query the native side on every read, while the last three
 * fields are read only once, when the class is first initialized.
 */
namespace Jalvevan.SharedSuite.Generated {
public class libooklasuite {
  /// <summary>
  /// The string is passed as a pointer to a native string object, so whatever the native call does
  /// to it applies to that native object. Because rot is a byte, only values 0 to 255 can be
  /// passed.
  /// </summary>
  public static void rotN(SWIGTYPE_p_std__string inout, byte rot) {
    libooklasuitePINVOKE.rotN__SWIG_0(SWIGTYPE_p_std__string.getCPtr(inout), rot);
    // An error raised during the native call is stored as pending and rethrown here as a .NET
    // exception. The overloads that take a .NET string and a length have no such check.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unrotN(SWIGTYPE_p_std__string inout, byte rot) {
    libooklasuitePINVOKE.unrotN__SWIG_0(SWIGTYPE_p_std__string.getCPtr(inout), rot);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload marshals a .NET string together with a separate length instead of a native
  /// string handle. Unlike the handle overload, it does not check for a pending exception
  /// afterward.
  /// </summary>
  public static void rotN(string inout, uint len, byte rot) {
    libooklasuitePINVOKE.rotN__SWIG_1(inout, len, rot);
  }

  public static void unrotN(string inout, uint len, byte rot) {
    libooklasuitePINVOKE.unrotN__SWIG_1(inout, len, rot);
  }

  /// <summary>
  /// The 64-bit value is passed unchanged to the native function, and its double result is returned
  /// as is.
  /// </summary>
  public static double Mbps(long bandwidth) {
    double ret = libooklasuitePINVOKE.Mbps(bandwidth);
    return ret;
  }

  /// <summary>
  /// The pretty flag is passed through to the native serializer. The one-argument overload below
  /// calls a separate native entry that supplies its own setting.
  /// </summary>
  public static string propertyTreeToJson(SWIGTYPE_p_boost__property_tree__ptree tree, bool pretty) {
    string ret = libooklasuitePINVOKE.propertyTreeToJson__SWIG_0(SWIGTYPE_p_boost__property_tree__ptree.getCPtr(tree), pretty);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string propertyTreeToJson(SWIGTYPE_p_boost__property_tree__ptree tree) {
    string ret = libooklasuitePINVOKE.propertyTreeToJson__SWIG_1(SWIGTYPE_p_boost__property_tree__ptree.getCPtr(tree));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isUrl(string url) {
    bool ret = libooklasuitePINVOKE.isUrl(url);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int result is cast to the enum without a range check. An int that matches no
  /// defined member still becomes a LatencyMethod value.
  /// </summary>
  public static LatencyMethod getLatencyMethod(string method) {
    LatencyMethod ret = (LatencyMethod)libooklasuitePINVOKE.getLatencyMethod__SWIG_0(method);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts in the other direction, from the enum to a name. shortName selects between the two
  /// forms the native side offers, and the overload without it uses that side's default.
  /// </summary>
  public static string getLatencyMethod(LatencyMethod method, bool shortName) {
    string ret = libooklasuitePINVOKE.getLatencyMethod__SWIG_1((int)method, shortName);
    return ret;
  }

  public static string getLatencyMethod(LatencyMethod method) {
    string ret = libooklasuitePINVOKE.getLatencyMethod__SWIG_2((int)method);
    return ret;
  }

  /// <summary>
  /// The returned wrapper is created with ownership set to true, so disposing it frees the native
  /// vector that the call returned.
  /// </summary>
  public static SWIGTYPE_p_std__vectorT_char_t convert(VectorUint8 data) {
    SWIGTYPE_p_std__vectorT_char_t ret = new SWIGTYPE_p_std__vectorT_char_t(libooklasuitePINVOKE.convert(VectorUint8.getCPtr(data)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sleep time is passed as a pointer to a native 64-bit integer wrapper rather than as a .NET
  /// long.
  /// </summary>
  public static void usleep(SWIGTYPE_p___int64 sleepTime) {
    libooklasuitePINVOKE.usleep(SWIGTYPE_p___int64.getCPtr(sleepTime));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// None of these constant properties caches its value. Each read makes a fresh native call, so
  /// reading one in a tight loop costs an interop call every time.
  /// </summary>
  public static string kTypeKey { get {
      return libooklasuitePINVOKE.kTypeKey_get();
    }   }

  public static string kUploadStatsValue { get {
      return libooklasuitePINVOKE.kUploadStatsValue_get();
    }   }

  public static string kIndexKey { get {
      return libooklasuitePINVOKE.kIndexKey_get();
    }   }

  public static string kElapsedTimeKey { get {
      return libooklasuitePINVOKE.kElapsedTimeKey_get();
    }   }

  public static string kBytesTransferredKey { get {
      return libooklasuitePINVOKE.kBytesTransferredKey_get();
    }   }

  public static string kUploadStats { get {
      return libooklasuitePINVOKE.kUploadStats_get();
    }   }

  public static string kServerHostAuth { get {
      return libooklasuitePINVOKE.kServerHostAuth_get();
    }   }

  public static string kNone { get {
      return libooklasuitePINVOKE.kNone_get();
    }   }

  public static string kPrimer { get {
      return libooklasuitePINVOKE.kPrimer_get();
    }   }

  public static string kLatency { get {
      return libooklasuitePINVOKE.kLatency_get();
    }   }

  public static string kDownload { get {
      return libooklasuitePINVOKE.kDownload_get();
    }   }

  public static string kUpload { get {
      return libooklasuitePINVOKE.kUpload_get();
    }   }

  public static string kTraceroute { get {
      return libooklasuitePINVOKE.kTraceroute_get();
    }   }

  public static string kMetadata { get {
      return libooklasuitePINVOKE.kMetadata_get();
    }   }

  public static string kPacketLoss { get {
      return libooklasuitePINVOKE.kPacketLoss_get();
    }   }

  public static string kCpuMetrics { get {
      return libooklasuitePINVOKE.kCpuMetrics_get();
    }   }

  /// <summary>
  /// The numeric defaults keep their native widths. For example, byte limits a value to 0 to 255
  /// and ushort to 0 to 65535, which bounds what callers can compare against or pass back.
  /// </summary>
  public static byte kDefaultNetworkTimeout { get {
      return libooklasuitePINVOKE.kDefaultNetworkTimeout_get();
    }   }

  public static uint kDefaultLatencyPings { get {
      return libooklasuitePINVOKE.kDefaultLatencyPings_get();
    }   }

  public static uint kDefaultPacketLossPings { get {
      return libooklasuitePINVOKE.kDefaultPacketLossPings_get();
    }   }

  public static ushort kDefaultPacketLossDuration { get {
      return libooklasuitePINVOKE.kDefaultPacketLossDuration_get();
    }   }

  public static long kDefaultPacketLossDelay { get {
      return libooklasuitePINVOKE.kDefaultPacketLossDelay_get();
    }   }

  public static double kDefaultPacketLossCutoffPercentage { get {
      return libooklasuitePINVOKE.kDefaultPacketLossCutoffPercentage_get();
    }   }

  public static byte kDefaultResolveEndpointMaxConnectCount { get {
      return libooklasuitePINVOKE.kDefaultResolveEndpointMaxConnectCount_get();
    }   }

  public static long kDefaultMinThroughputUpdateFrequency { get {
      return libooklasuitePINVOKE.kDefaultMinThroughputUpdateFrequency_get();
    }   }

  public static int kDefaultSndBufferSize { get {
      return libooklasuitePINVOKE.kDefaultSndBufferSize_get();
    }   }

  public static int kDefaultRcvBufferSize { get {
      return libooklasuitePINVOKE.kDefaultRcvBufferSize_get();
    }   }

  /// <summary>
  /// These boolean defaults cross the interop boundary as .NET bool, and each is read again on
  /// every access.
  /// </summary>
  public static bool kIsUploadFirst { get {
      return libooklasuitePINVOKE.kIsUploadFirst_get();
    }   }

  public static bool kIsSuperSpeedEnabled { get {
      return libooklasuitePINVOKE.kIsSuperSpeedEnabled_get();
    }   }

  public static bool kIsIPv6Enabled { get {
      return libooklasuitePINVOKE.kIsIPv6Enabled_get();
    }   }

  public static bool kIsSimpleProgressEnabled { get {
      return libooklasuitePINVOKE.kIsSimpleProgressEnabled_get();
    }   }

  public static ushort kTestDurationSeconds { get {
      return libooklasuitePINVOKE.kTestDurationSeconds_get();
    }   }

  public static ushort kMinTestDurationSeconds { get {
      return libooklasuitePINVOKE.kMinTestDurationSeconds_get();
    }   }

  public static byte kThreadCount { get {
      return libooklasuitePINVOKE.kThreadCount_get();
    }   }

  public static int kTcpDownloadBufferSizeBytes { get {
      return libooklasuitePINVOKE.kTcpDownloadBufferSizeBytes_get();
    }   }

  public static int kTcpUploadBufferSizeBytes { get {
      return libooklasuitePINVOKE.kTcpUploadBufferSizeBytes_get();
    }   }

  public static int kLatencyTestCount { get {
      return libooklasuitePINVOKE.kLatencyTestCount_get();
    }   }

  public static long kPacketSizeBytes { get {
      return libooklasuitePINVOKE.kPacketSizeBytes_get();
    }   }

  public static long kDownloadMaxBytesPerConnection { get {
      return libooklasuitePINVOKE.kDownloadMaxBytesPerConnection_get();
    }   }

  public static long kUploadMaxBytesPerConnection { get {
      return libooklasuitePINVOKE.kUploadMaxBytesPerConnection_get();
    }   }

  public static bool kIsStableStopEnabled { get {
      return libooklasuitePINVOKE.kIsStableStopEnabled_get();
    }   }

  public static bool kIsStableStopReportEnabled { get {
      return libooklasuitePINVOKE.kIsStableStopReportEnabled_get();
    }   }

  public static bool kIsStableStopLoggingEnabled { get {
      return libooklasuitePINVOKE.kIsStableStopLoggingEnabled_get();
    }   }

  public static bool kIsAverageUsedForStop { get {
      return libooklasuitePINVOKE.kIsAverageUsedForStop_get();
    }   }

  public static ushort kFastEmaPeriod { get {
      return libooklasuitePINVOKE.kFastEmaPeriod_get();
    }   }

  public static ushort kSlowEmaPeriod { get {
      return libooklasuitePINVOKE.kSlowEmaPeriod_get();
    }   }

  public static ushort kStopDelta { get {
      return libooklasuitePINVOKE.kStopDelta_get();
    }   }

  public static ushort kStopCount { get {
      return libooklasuitePINVOKE.kStopCount_get();
    }   }

  public static bool kIsScalingEnabled { get {
      return libooklasuitePINVOKE.kIsScalingEnabled_get();
    }   }

  public static long kScalingFactor { get {
      return libooklasuitePINVOKE.kScalingFactor_get();
    }   }

  /// <summary>
  /// The connection limit is a byte, so it cannot exceed 255.
  /// </summary>
  public static byte kMaxConnections { get {
      return libooklasuitePINVOKE.kMaxConnections_get();
    }   }

  public static uint kDefaultRandomBufferBytes { get {
      return libooklasuitePINVOKE.kDefaultRandomBufferBytes_get();
    }   }

  /// <summary>
  /// Unlike the properties above, these fields are read once when the class is first initialized
  /// and never refreshed. If a native read throws here, the exception surfaces as a
  /// TypeInitializationException on first use of the class.
  /// </summary>
  public static readonly int nullptr = libooklasuitePINVOKE.nullptr_get();
  public static readonly string __LOG_FILE = libooklasuitePINVOKE.__LOG_FILE_get();
  public static readonly int DEFAULT_TIMEOUT = libooklasuitePINVOKE.DEFAULT_TIMEOUT_get();
}

}
