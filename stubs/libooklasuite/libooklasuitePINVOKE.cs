// Stand-in for libooklasuitePINVOKE, the P/Invoke layer of the native engine (libooklasuite is not here):
// only the members that the SWIG wrappers in the build call. Fields of plain structs are kept by name
// (see Engine.cs); the suite, the listeners and server selection do the real work there. Members that
// the wrappers name but nothing in the project calls throw NotSupportedException.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

partial class libooklasuitePINVOKE {
  // AddressResolutionReport
  public static IntPtr new_AddressResolutionReport() { return New(); }
  public static IntPtr AddressResolutionReport_getLastEntry(HandleRef self) { throw No(); }
  public static IntPtr AddressResolutionReport_getSelectedAddress(HandleRef self) { throw No(); }
  public static IntPtr AddressResolutionReport_report_get(HandleRef self) { return Val(self, "report"); }
  public static void AddressResolutionReport_report_set(HandleRef self, HandleRef value) { Set(self, "report", value); }
  public static void delete_AddressResolutionReport(HandleRef self) { Free(self); }

  // AddressResolutionReport.ReportEntry
  public static IntPtr new_AddressResolutionReport_ReportEntry() { return New(); }
  public static IntPtr AddressResolutionReport_ReportEntry_error_get(HandleRef self) { return Ref(self, "error"); }
  public static void AddressResolutionReport_ReportEntry_error_set(HandleRef self, HandleRef value) { Set(self, "error", value); }
  public static string AddressResolutionReport_ReportEntry_ip_get(HandleRef self) { return Str(self, "ip"); }
  public static void AddressResolutionReport_ReportEntry_ip_set(HandleRef self, string value) { Set(self, "ip", value); }
  public static bool AddressResolutionReport_ReportEntry_isOk(HandleRef self) { throw No(); }
  public static void delete_AddressResolutionReport_ReportEntry(HandleRef self) { Free(self); }

  // Binding
  public static IntPtr new_Binding__SWIG_0(int type, string name) { return New("type", type, "name", name); }
  public static IntPtr new_Binding__SWIG_1(int type) { return New("type", type); }
  public static IntPtr new_Binding__SWIG_2() { return New(); }
  public static string Binding_name_get(HandleRef self) { return Str(self, "name"); }
  public static void Binding_name_set(HandleRef self, string value) { Set(self, "name", value); }
  public static int Binding_type_get(HandleRef self) { return Get<int>(self, "type"); }
  public static void Binding_type_set(HandleRef self, int value) { Set(self, "type", value); }
  public static void delete_Binding(HandleRef self) { Free(self); }

  // ConnectionScaling
  public static IntPtr new_ConnectionScaling__SWIG_0(HandleRef tree) { throw No(); }
  public static IntPtr new_ConnectionScaling__SWIG_1() { return New(); }
  public static IntPtr new_ConnectionScaling__SWIG_2(bool enabled, long scalingFactor, byte maxConnections) { return New("enabled", enabled, "factor", scalingFactor, "maxConnections", maxConnections); }
  public static bool ConnectionScaling_enabled_get(HandleRef self) { return Get<bool>(self, "enabled"); }
  public static void ConnectionScaling_enabled_set(HandleRef self, bool value) { Set(self, "enabled", value); }
  public static long ConnectionScaling_factor_get(HandleRef self) { return Get<long>(self, "factor"); }
  public static void ConnectionScaling_factor_set(HandleRef self, long value) { Set(self, "factor", value); }
  public static byte ConnectionScaling_maxConnections_get(HandleRef self) { return Get<byte>(self, "maxConnections"); }
  public static void ConnectionScaling_maxConnections_set(HandleRef self, byte value) { Set(self, "maxConnections", value); }
  public static void delete_ConnectionScaling(HandleRef self) { Free(self); }

  // ConnectionStrategyConfig
  public static IntPtr new_ConnectionStrategyConfig(int type) { return New("type", type); }
  public static IntPtr ConnectionStrategyConfig_scopeFromStr(string str) { throw No(); }
  public static string ConnectionStrategyConfig_scopeToStr(int scope) { throw No(); }
  public static int ConnectionStrategyConfig_type_get(HandleRef self) { return Get<int>(self, "type"); }
  public static void ConnectionStrategyConfig_type_set(HandleRef self, int value) { Set(self, "type", value); }
  public static void delete_ConnectionStrategyConfig(HandleRef self) { Free(self); }

  // ConnectionStrategyMap
  public static IntPtr new_ConnectionStrategyMap__SWIG_0() { return New(); }
  public static IntPtr new_ConnectionStrategyMap__SWIG_1(HandleRef other) { throw No(); }
  public static void ConnectionStrategyMap_Add(HandleRef self, int key, HandleRef value) { throw No(); }
  public static void ConnectionStrategyMap_Clear(HandleRef self) { throw No(); }
  public static bool ConnectionStrategyMap_ContainsKey(HandleRef self, int key) { throw No(); }
  public static bool ConnectionStrategyMap_Remove(HandleRef self, int key) { throw No(); }
  public static IntPtr ConnectionStrategyMap_create_iterator_begin(HandleRef self) { throw No(); }
  public static void ConnectionStrategyMap_destroy_iterator(HandleRef self, IntPtr swigiterator) { throw No(); }
  public static bool ConnectionStrategyMap_empty(HandleRef self) { throw No(); }
  public static int ConnectionStrategyMap_get_next_key(HandleRef self, IntPtr swigiterator) { throw No(); }
  public static IntPtr ConnectionStrategyMap_getitem(HandleRef self, int key) { throw No(); }
  public static void ConnectionStrategyMap_setitem(HandleRef self, int key, HandleRef x) { throw No(); }
  public static uint ConnectionStrategyMap_size(HandleRef self) { throw No(); }
  public static void delete_ConnectionStrategyMap(HandleRef self) { Free(self); }

  // Dynamic
  public static IntPtr new_Dynamic__SWIG_0() { return New(); }
  public static IntPtr new_Dynamic__SWIG_1(ushort femaPeriod, ushort semaPeriod, ushort stopCount, ushort stopDelta, bool isStableStopEnabled, bool isStableStopReportEnabled, HandleRef upload, HandleRef download, bool isStableStopLoggingEnabled, bool isAverageUsedForStop) { throw No(); }
  public static IntPtr new_Dynamic__SWIG_2(HandleRef stableStop, HandleRef upload, HandleRef download) { return New("stableStop", stableStop, "scaling", new Obj { { "upload", T(upload) }, { "download", T(download) } }); }
  public static IntPtr new_Dynamic__SWIG_3(HandleRef tree) { throw No(); }
  public static IntPtr Dynamic_scaling_get(HandleRef self) { return Val(self, "scaling"); }
  public static void Dynamic_scaling_set(HandleRef self, HandleRef value) { Set(self, "scaling", value); }
  public static IntPtr Dynamic_stableStop_get(HandleRef self) { return Val(self, "stableStop"); }
  public static void Dynamic_stableStop_set(HandleRef self, HandleRef value) { Set(self, "stableStop", value); }
  public static void delete_Dynamic(HandleRef self) { Free(self); }

  // DynamicStopReading
  public static IntPtr new_DynamicStopReading() { return New(); }
  public static long DynamicStopReading_bandwidthAverage_get(HandleRef self) { return Get<long>(self, "bandwidthAverage"); }
  public static void DynamicStopReading_bandwidthAverage_set(HandleRef self, long value) { Set(self, "bandwidthAverage", value); }
  public static long DynamicStopReading_bandwidthMST_get(HandleRef self) { return Get<long>(self, "bandwidthMST"); }
  public static void DynamicStopReading_bandwidthMST_set(HandleRef self, long value) { Set(self, "bandwidthMST", value); }
  public static long DynamicStopReading_bandwidthSuperSpeed_get(HandleRef self) { return Get<long>(self, "bandwidthSuperSpeed"); }
  public static void DynamicStopReading_bandwidthSuperSpeed_set(HandleRef self, long value) { Set(self, "bandwidthSuperSpeed", value); }
  public static long DynamicStopReading_bandwidth_get(HandleRef self) { return Get<long>(self, "bandwidth"); }
  public static void DynamicStopReading_bandwidth_set(HandleRef self, long value) { Set(self, "bandwidth", value); }
  public static long DynamicStopReading_bytes_get(HandleRef self) { return Get<long>(self, "bytes"); }
  public static void DynamicStopReading_bytes_set(HandleRef self, long value) { Set(self, "bytes", value); }
  public static long DynamicStopReading_elapsed_get(HandleRef self) { return Get<long>(self, "elapsed"); }
  public static void DynamicStopReading_elapsed_set(HandleRef self, long value) { Set(self, "elapsed", value); }
  public static bool DynamicStopReading_stopped_get(HandleRef self) { return Get<bool>(self, "stopped"); }
  public static void DynamicStopReading_stopped_set(HandleRef self, bool value) { Set(self, "stopped", value); }
  public static void delete_DynamicStopReading(HandleRef self) { Free(self); }

  // Dynamic.Scaling
  public static IntPtr new_Dynamic_Scaling__SWIG_0() { return New(); }
  public static IntPtr new_Dynamic_Scaling__SWIG_1(HandleRef upload_, HandleRef download_) { return New("upload", upload_, "download", download_); }
  public static IntPtr Dynamic_Scaling_download_get(HandleRef self) { return Val(self, "download"); }
  public static void Dynamic_Scaling_download_set(HandleRef self, HandleRef value) { Set(self, "download", value); }
  public static IntPtr Dynamic_Scaling_upload_get(HandleRef self) { return Val(self, "upload"); }
  public static void Dynamic_Scaling_upload_set(HandleRef self, HandleRef value) { Set(self, "upload", value); }
  public static void delete_Dynamic_Scaling(HandleRef self) { Free(self); }

  // Engine
  public static IntPtr new_Engine__SWIG_0(HandleRef tree) { throw No(); }
  public static IntPtr new_Engine__SWIG_1() { return New(); }
  public static long Engine_downloadMaxBytesPerConnection_get(HandleRef self) { return Get<long>(self, "downloadMaxBytesPerConnection"); }
  public static void Engine_downloadMaxBytesPerConnection_set(HandleRef self, long value) { Set(self, "downloadMaxBytesPerConnection", value); }
  public static bool Engine_isIPv6Enabled_get(HandleRef self) { return Get<bool>(self, "isIPv6Enabled"); }
  public static void Engine_isIPv6Enabled_set(HandleRef self, bool value) { Set(self, "isIPv6Enabled", value); }
  public static bool Engine_isSimpleProgressEnabled_get(HandleRef self) { return Get<bool>(self, "isSimpleProgressEnabled"); }
  public static void Engine_isSimpleProgressEnabled_set(HandleRef self, bool value) { Set(self, "isSimpleProgressEnabled", value); }
  public static bool Engine_isSuperSpeedEnabled_get(HandleRef self) { return Get<bool>(self, "isSuperSpeedEnabled"); }
  public static void Engine_isSuperSpeedEnabled_set(HandleRef self, bool value) { Set(self, "isSuperSpeedEnabled", value); }
  public static bool Engine_isUploadFirst_get(HandleRef self) { return Get<bool>(self, "isUploadFirst"); }
  public static void Engine_isUploadFirst_set(HandleRef self, bool value) { Set(self, "isUploadFirst", value); }
  public static int Engine_latencyTestCount_get(HandleRef self) { return Get<int>(self, "latencyTestCount"); }
  public static void Engine_latencyTestCount_set(HandleRef self, int value) { Set(self, "latencyTestCount", value); }
  public static ushort Engine_minTestDurationSeconds_get(HandleRef self) { return Get<ushort>(self, "minTestDurationSeconds"); }
  public static void Engine_minTestDurationSeconds_set(HandleRef self, ushort value) { Set(self, "minTestDurationSeconds", value); }
  public static long Engine_packetSizeBytes_get(HandleRef self) { return Get<long>(self, "packetSizeBytes"); }
  public static void Engine_packetSizeBytes_set(HandleRef self, long value) { Set(self, "packetSizeBytes", value); }
  public static int Engine_tcpDownloadBufferSizeBytes_get(HandleRef self) { return Get<int>(self, "tcpDownloadBufferSizeBytes"); }
  public static void Engine_tcpDownloadBufferSizeBytes_set(HandleRef self, int value) { Set(self, "tcpDownloadBufferSizeBytes", value); }
  public static int Engine_tcpUploadBufferSizeBytes_get(HandleRef self) { return Get<int>(self, "tcpUploadBufferSizeBytes"); }
  public static void Engine_tcpUploadBufferSizeBytes_set(HandleRef self, int value) { Set(self, "tcpUploadBufferSizeBytes", value); }
  public static ushort Engine_testDurationSeconds_get(HandleRef self) { return Get<ushort>(self, "testDurationSeconds"); }
  public static void Engine_testDurationSeconds_set(HandleRef self, ushort value) { Set(self, "testDurationSeconds", value); }
  public static byte Engine_threadCount_get(HandleRef self) { return Get<byte>(self, "threadCount"); }
  public static void Engine_threadCount_set(HandleRef self, byte value) { Set(self, "threadCount", value); }
  public static long Engine_uploadMaxBytesPerConnection_get(HandleRef self) { return Get<long>(self, "uploadMaxBytesPerConnection"); }
  public static void Engine_uploadMaxBytesPerConnection_set(HandleRef self, long value) { Set(self, "uploadMaxBytesPerConnection", value); }
  public static void delete_Engine(HandleRef self) { Free(self); }

  // Error
  public static IntPtr new_Error__SWIG_0() { return New(); }
  public static IntPtr new_Error__SWIG_1(int errorType, string description) { return New("ralretixErrorType", errorType, "description", description); }
  public static IntPtr new_Error__SWIG_2(int errorType, string description, HandleRef cause) { return New("ralretixErrorType", errorType, "description", description, "cause", cause); }
  public static IntPtr new_Error__SWIG_3(int errorType, string description, HandleRef causes) { return New("ralretixErrorType", errorType, "description", description, "causes", causes); }
  public static IntPtr new_Error__SWIG_4(int errorType, int code, string description) { return New("ralretixErrorType", errorType, "code", code, "description", description); }
  public static IntPtr new_Error__SWIG_5(int errorType, int code, string description, HandleRef cause) { return New("ralretixErrorType", errorType, "code", code, "description", description, "cause", cause); }
  public static IntPtr Error_cause_get(HandleRef self) { return Ref(self, "cause"); }
  public static void Error_cause_set(HandleRef self, HandleRef value) { Set(self, "cause", value); }
  public static IntPtr Error_causes_get(HandleRef self) { return Val(self, "causes"); }
  public static void Error_causes_set(HandleRef self, HandleRef value) { Set(self, "causes", value); }
  public static int Error_code_get(HandleRef self) { return Get<int>(self, "code"); }
  public static void Error_code_set(HandleRef self, int value) { Set(self, "code", value); }
  public static string Error_description_get(HandleRef self) { return Str(self, "description"); }
  public static void Error_description_set(HandleRef self, string value) { Set(self, "description", value); }
  public static IntPtr Error_fromErrno__SWIG_0() { throw No(); }
  public static IntPtr Error_fromErrno__SWIG_1(int errorCode) { throw No(); }
  public static void Error_log__SWIG_0(HandleRef self, string prefix) { throw No(); }
  public static void Error_log__SWIG_1(HandleRef self) { throw No(); }
  public static int Error_ralretixErrorType_get(HandleRef self) { return Get<int>(self, "ralretixErrorType"); }
  public static void Error_ralretixErrorType_set(HandleRef self, int value) { Set(self, "ralretixErrorType", value); }
  public static void Error_warn__SWIG_0(HandleRef self, string prefix) { throw No(); }
  public static void Error_warn__SWIG_1(HandleRef self) { throw No(); }
  public static void delete_Error(HandleRef self) { Free(self); }

  // IAnalyticsTracker
  public static IntPtr new_IAnalyticsTracker() { return New(); }
  public static void delete_IAnalyticsTracker(HandleRef self) { Free(self); }

  // IEncryptor
  public static string IEncryptor_decrypt(HandleRef self, HandleRef data, uint length, HandleRef iv, HandleRef key) { throw No(); }
  public static IntPtr IEncryptor_encrypt(HandleRef self, HandleRef data, HandleRef length, HandleRef iv, HandleRef key) { throw No(); }
  public static void delete_IEncryptor(HandleRef self) { Free(self); }

  // IEventHandler
  public static void IEventHandler_onComplete(HandleRef self, string requestUuid, HandleRef response) { throw No(); }
  public static void delete_IEventHandler(HandleRef self) { Free(self); }

  // IFactory
  public static IntPtr new_IFactory() { return New(); }
  public static IntPtr IFactory_createRequest__SWIG_0(HandleRef self, HandleRef eventHandler, long timeout) { throw No(); }
  public static IntPtr IFactory_createRequest__SWIG_1(HandleRef self, HandleRef eventHandler) { throw No(); }
  public static IntPtr IFactory_createSessionSwigExplicitIFactory__SWIG_0(HandleRef self, HandleRef eventHandler, long timeout) { throw No(); }
  public static IntPtr IFactory_createSessionSwigExplicitIFactory__SWIG_1(HandleRef self, HandleRef eventHandler) { throw No(); }
  public static IntPtr IFactory_createSession__SWIG_0(HandleRef self, HandleRef eventHandler, long timeout) { throw No(); }
  public static IntPtr IFactory_createSession__SWIG_1(HandleRef self, HandleRef eventHandler) { throw No(); }
  /// <summary>
  /// The real entry point hands these delegates to the native library, which then calls overridden
  /// C# methods back through them. This stub only stores them as an array under the director field
  /// of the object, in the order they were passed. The progress-listener and smoothing-listener
  /// versions do the same.
  /// </summary>
  public static void IFactory_director_connect(HandleRef self, IFactory.SwigDelegateIFactory_0 swigDelegate0, IFactory.SwigDelegateIFactory_1 swigDelegate1, IFactory.SwigDelegateIFactory_2 swigDelegate2, IFactory.SwigDelegateIFactory_3 swigDelegate3) { Set(self, "director", new Delegate[] { swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3 }); }
  public static void delete_IFactory(HandleRef self) { Free(self); }

  // INameResolver
  public static void delete_INameResolver(HandleRef self) { Free(self); }

  // IProgressListener
  public static IntPtr new_IProgressListener() { return P(new Listener()); }
  public static void IProgressListener_complete(HandleRef self, HandleRef suite, HandleRef reading) { throw No(); }
  public static void IProgressListener_cpuMetricReceived(HandleRef self, HandleRef metrics) { throw No(); }
  public static void IProgressListener_cpuMetricReceivedSwigExplicitIProgressListener(HandleRef self, HandleRef metrics) { throw No(); }
  public static void IProgressListener_director_connect(HandleRef self, IProgressListener.SwigDelegateIProgressListener_0 swigDelegate0, IProgressListener.SwigDelegateIProgressListener_1 swigDelegate1, IProgressListener.SwigDelegateIProgressListener_2 swigDelegate2, IProgressListener.SwigDelegateIProgressListener_3 swigDelegate3, IProgressListener.SwigDelegateIProgressListener_4 swigDelegate4, IProgressListener.SwigDelegateIProgressListener_5 swigDelegate5, IProgressListener.SwigDelegateIProgressListener_6 swigDelegate6) { Set(self, "director", new Delegate[] { swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6 }); }
  public static void IProgressListener_error(HandleRef self, HandleRef suite, HandleRef err) { throw No(); }
  public static void IProgressListener_invalidTimestamp(HandleRef self, HandleRef arg0, HandleRef arg1) { throw No(); }
  public static void IProgressListener_invalidTimestampSwigExplicitIProgressListener(HandleRef self, HandleRef arg0, HandleRef arg1) { throw No(); }
  public static void IProgressListener_ipLookupComplete(HandleRef self, HandleRef arg0, string arg1, HandleRef arg2) { throw No(); }
  public static void IProgressListener_ipLookupCompleteSwigExplicitIProgressListener(HandleRef self, HandleRef arg0, string arg1, HandleRef arg2) { throw No(); }
  public static void IProgressListener_progress(HandleRef self, HandleRef suite, HandleRef reading) { throw No(); }
  public static void IProgressListener_serverVersion(HandleRef self, HandleRef arg0, uint arg1, uint arg2, uint arg3, string arg4) { throw No(); }
  public static void IProgressListener_serverVersionSwigExplicitIProgressListener(HandleRef self, HandleRef arg0, uint arg1, uint arg2, uint arg3, string arg4) { throw No(); }
  public static void delete_IProgressListener(HandleRef self) { Free(self); }

  // IRequest
  public static IntPtr new_IRequest() { return New(); }
  public static string IRequest_getUuid(HandleRef self) { throw No(); }
  public static bool IRequest_isValid(HandleRef self) { throw No(); }
  public static void IRequest_send(HandleRef self) { throw No(); }
  public static bool IRequest_setMaxResponseSize(HandleRef self, long maxResponseSize) { throw No(); }
  public static bool IRequest_setMethod(HandleRef self, int method) { throw No(); }
  public static bool IRequest_setPostPayload(HandleRef self, string body, string contentType) { throw No(); }
  public static bool IRequest_setUrl(HandleRef self, string uri) { throw No(); }
  public static void delete_IRequest(HandleRef self) { Free(self); }

  // IResponse
  public static IntPtr new_IResponse() { return New(); }
  public static string IResponse_contentText(HandleRef self) { throw No(); }
  public static string IResponse_contentType(HandleRef self) { throw No(); }
  public static IntPtr IResponse_error(HandleRef self) { throw No(); }
  public static int IResponse_responseCode(HandleRef self) { throw No(); }
  public static bool IResponse_success(HandleRef self) { throw No(); }
  public static void delete_IResponse(HandleRef self) { Free(self); }

  // ISemaphore
  public static void delete_ISemaphore(HandleRef self) { Free(self); }

  // ISession
  public static IntPtr new_ISession() { return New(); }
  public static IntPtr ISession_createRequest(HandleRef self) { throw No(); }
  public static void delete_ISession(HandleRef self) { Free(self); }

  // ISocket
  public static void delete_ISocket(HandleRef self) { Free(self); }

  // ISocketFactory
  public static IntPtr ISocketFactory_createInterfaceInfoForHost__SWIG_0(HandleRef self, string host, ushort port) { throw No(); }
  public static IntPtr ISocketFactory_createInterfaceInfoForHost__SWIG_1(HandleRef self, string host) { throw No(); }
  public static IntPtr ISocketFactory_createNameResolver(HandleRef self) { throw No(); }
  public static IntPtr ISocketFactory_createSocket__SWIG_0(HandleRef self, HandleRef ips, ushort port, byte networkTimeout, int sendBufferSize, int recvBufferSize) { throw No(); }
  public static IntPtr ISocketFactory_createSocket__SWIG_1(HandleRef self, int fd) { throw No(); }
  public static IntPtr ISocketFactory_createUdpSocket(HandleRef self, HandleRef ips, ushort port) { throw No(); }
  public static void delete_ISocketFactory(HandleRef self) { Free(self); }

  // ISocket.InterfaceInfo
  public static string ISocket_InterfaceInfo_ip_get(HandleRef self) { return Str(self, "ip"); }
  public static void ISocket_InterfaceInfo_ip_set(HandleRef self, string value) { Set(self, "ip", value); }
  public static string ISocket_InterfaceInfo_name_get(HandleRef self) { return Str(self, "name"); }
  public static void ISocket_InterfaceInfo_name_set(HandleRef self, string value) { Set(self, "name", value); }
  public static void delete_ISocket_InterfaceInfo(HandleRef self) { Free(self); }

  // ISystemClock
  public static long ISystemClock_getCurrentTimeMicroSeconds(HandleRef self) { throw No(); }
  public static string ISystemClock_getCurrentTimeStamp__SWIG_0(HandleRef self, bool includeMilliSecs) { throw No(); }
  public static string ISystemClock_getCurrentTimeStamp__SWIG_1(HandleRef self) { throw No(); }
  public static long ISystemClock_getEpochTime(HandleRef self) { throw No(); }
  public static string ISystemClock_getMonotonicClockType(HandleRef self) { throw No(); }
  public static long ISystemClock_getMonotonicMicroSeconds(HandleRef self) { throw No(); }
  public static void delete_ISystemClock(HandleRef self) { Free(self); }

  // IThreadFactory
  public static IntPtr IThreadFactory_createLock(HandleRef self) { throw No(); }
  public static IntPtr IThreadFactory_createSemaphore__SWIG_0(HandleRef self, uint initialValue) { throw No(); }
  public static IntPtr IThreadFactory_createSemaphore__SWIG_1(HandleRef self) { throw No(); }
  public static IntPtr IThreadFactory_createThread(HandleRef self, HandleRef runMethod, HandleRef arg) { throw No(); }
  public static void delete_IThreadFactory(HandleRef self) { Free(self); }

  // InvalidTimestampNotice
  public static void delete_InvalidTimestampNotice(HandleRef self) { Free(self); }

  // IpInfo
  public static string IpInfo_external_get(HandleRef self) { return Str(self, "external"); }
  public static void IpInfo_external_set(HandleRef self, string value) { Set(self, "external", value); }
  public static IntPtr IpInfo_internal__get(HandleRef self) { return Val(self, "internal_"); }
  public static void IpInfo_internal__set(HandleRef self, HandleRef value) { Set(self, "internal_", value); }
  public static void delete_IpInfo(HandleRef self) { Free(self); }

  // Latency
  public static IntPtr new_Latency__SWIG_0(int latencyMethod_, uint numPings_, byte networkTimeout_) { return New("type", (int)StageType.StageTypeLatency, "latencyMethod", latencyMethod_, "numPings", numPings_, "networkTimeout", networkTimeout_); }
  public static IntPtr new_Latency__SWIG_1(int latencyMethod_, uint numPings_) { return New("type", (int)StageType.StageTypeLatency, "latencyMethod", latencyMethod_, "numPings", numPings_); }
  public static IntPtr new_Latency__SWIG_2(int latencyMethod_) { return New("type", (int)StageType.StageTypeLatency, "latencyMethod", latencyMethod_); }
  public static IntPtr new_Latency__SWIG_3() { return New("type", (int)StageType.StageTypeLatency); }
  public static IntPtr new_Latency__SWIG_4(HandleRef tree) { throw No(); }
  public static IntPtr Latency_SWIGUpcast(IntPtr cPtr) { return Up(cPtr); }
  public static void delete_Latency(HandleRef self) { Free(self); }

  // LatencyStats
  public static IntPtr new_LatencyStats(HandleRef threadFactory) { return New("threadFactory", threadFactory); }
  public static bool LatencyStats_areServersChanged(HandleRef self) { throw No(); }
  public static IntPtr LatencyStats_getServers(HandleRef self) { throw No(); }
  public static void LatencyStats_recordPing(HandleRef self, long latency) { throw No(); }
  public static void LatencyStats_setServersChanged(HandleRef self, bool newValue) { throw No(); }
  public static IntPtr LatencyStats_toJsonTree(HandleRef self) { throw No(); }
  public static void delete_LatencyStats(HandleRef self) { Free(self); }

  // ListRalretixError
  public static void delete_ListRalretixError(HandleRef self) { Free(self); }

  // ListRalretixErrorPtr
  public static IntPtr new_ListRalretixErrorPtr() { return New(); }
  public static void ListRalretixErrorPtr_Clear(HandleRef self) { throw No(); }
  public static void ListRalretixErrorPtr_RemoveFirst(HandleRef self) { throw No(); }
  public static void ListRalretixErrorPtr_RemoveLast(HandleRef self) { throw No(); }
  public static void ListRalretixErrorPtr_deleteIter(HandleRef self, IntPtr iter) { throw No(); }
  public static bool ListRalretixErrorPtr_equals(HandleRef self, IntPtr iter1, IntPtr iter2) { throw No(); }
  public static void ListRalretixErrorPtr_eraseIter(HandleRef self, IntPtr iter) { throw No(); }
  public static IntPtr ListRalretixErrorPtr_getFirstIter(HandleRef self) { throw No(); }
  public static IntPtr ListRalretixErrorPtr_getItem(HandleRef self, IntPtr iter) { throw No(); }
  public static IntPtr ListRalretixErrorPtr_getLastIter(HandleRef self) { throw No(); }
  public static IntPtr ListRalretixErrorPtr_getNextIter(HandleRef self, IntPtr iter) { throw No(); }
  public static IntPtr ListRalretixErrorPtr_getPrevIter(HandleRef self, IntPtr iter) { throw No(); }
  public static IntPtr ListRalretixErrorPtr_insertNode(HandleRef self, IntPtr iter, HandleRef value) { throw No(); }
  public static void ListRalretixErrorPtr_push_back(HandleRef self, HandleRef x) { throw No(); }
  public static void ListRalretixErrorPtr_push_front(HandleRef self, HandleRef x) { throw No(); }
  public static void ListRalretixErrorPtr_setItem(HandleRef self, IntPtr iter, HandleRef val) { throw No(); }
  public static uint ListRalretixErrorPtr_size(HandleRef self) { throw No(); }
  public static void delete_ListRalretixErrorPtr(HandleRef self) { Free(self); }

  // PacketLoss
  public static IntPtr new_PacketLoss__SWIG_0(uint numPings_, long packetLossDelay_, ushort testDuration_, double packetLossSendCutoffPercentage_) { return New("type", (int)StageType.StageTypePacketLoss, "numPings", numPings_, "packetLossDelay", packetLossDelay_, "testDuration", testDuration_, "packetLossSendCutoffPercentage", packetLossSendCutoffPercentage_); }
  public static IntPtr new_PacketLoss__SWIG_1(uint numPings_, long packetLossDelay_, ushort testDuration_) { return New("type", (int)StageType.StageTypePacketLoss, "numPings", numPings_, "packetLossDelay", packetLossDelay_, "testDuration", testDuration_); }
  public static IntPtr new_PacketLoss__SWIG_2(uint numPings_, long packetLossDelay_) { return New("type", (int)StageType.StageTypePacketLoss, "numPings", numPings_, "packetLossDelay", packetLossDelay_); }
  public static IntPtr new_PacketLoss__SWIG_3(uint numPings_) { return New("type", (int)StageType.StageTypePacketLoss, "numPings", numPings_); }
  public static IntPtr new_PacketLoss__SWIG_4() { return New("type", (int)StageType.StageTypePacketLoss); }
  public static IntPtr new_PacketLoss__SWIG_5(HandleRef tree) { throw No(); }
  public static IntPtr PacketLoss_SWIGUpcast(IntPtr cPtr) { return Up(cPtr); }
  public static void delete_PacketLoss(HandleRef self) { Free(self); }

  // PingDetails
  public static IntPtr new_PingDetails() { return New(); }
  public static string PingDetails_build_get(HandleRef self) { return Str(self, "build"); }
  public static void PingDetails_build_set(HandleRef self, string value) { Set(self, "build", value); }
  public static IntPtr PingDetails_error_get(HandleRef self) { return Val(self, "error"); }
  public static void PingDetails_error_set(HandleRef self, HandleRef value) { Set(self, "error", value); }
  public static IntPtr PingDetails_ipInfo_get(HandleRef self) { return Val(self, "ipInfo"); }
  public static void PingDetails_ipInfo_set(HandleRef self, HandleRef value) { Set(self, "ipInfo", value); }
  public static double PingDetails_jitter_get(HandleRef self) { return Get<double>(self, "jitter"); }
  public static void PingDetails_jitter_set(HandleRef self, double value) { Set(self, "jitter", value); }
  public static double PingDetails_latency_get(HandleRef self) { return Get<double>(self, "latency"); }
  public static void PingDetails_latency_set(HandleRef self, double value) { Set(self, "latency", value); }
  public static uint PingDetails_major_get(HandleRef self) { return Get<uint>(self, "major"); }
  public static void PingDetails_major_set(HandleRef self, uint value) { Set(self, "major", value); }
  public static uint PingDetails_minor_get(HandleRef self) { return Get<uint>(self, "minor"); }
  public static void PingDetails_minor_set(HandleRef self, uint value) { Set(self, "minor", value); }
  public static uint PingDetails_patch_get(HandleRef self) { return Get<uint>(self, "patch"); }
  public static void PingDetails_patch_set(HandleRef self, uint value) { Set(self, "patch", value); }
  public static IntPtr PingDetails_pings_get(HandleRef self) { return Val(self, "pings"); }
  public static void PingDetails_pings_set(HandleRef self, HandleRef value) { Set(self, "pings", value); }
  public static int PingDetails_protocol_get(HandleRef self) { return Get<int>(self, "protocol"); }
  public static void PingDetails_protocol_set(HandleRef self, int value) { Set(self, "protocol", value); }
  public static string PingDetails_remoteIp_get(HandleRef self) { return Str(self, "remoteIp"); }
  public static void PingDetails_remoteIp_set(HandleRef self, string value) { Set(self, "remoteIp", value); }
  public static IntPtr PingDetails_server_get(HandleRef self) { return Val(self, "server"); }
  public static void PingDetails_server_set(HandleRef self, HandleRef value) { Set(self, "server", value); }
  public static bool PingDetails_success_get(HandleRef self) { return Get<bool>(self, "success"); }
  public static void PingDetails_success_set(HandleRef self, bool value) { Set(self, "success", value); }
  public static IntPtr PingDetails_tcpError_get(HandleRef self) { return Val(self, "tcpError"); }
  public static void PingDetails_tcpError_set(HandleRef self, HandleRef value) { Set(self, "tcpError", value); }
  public static IntPtr PingDetails_toJsonTree(HandleRef self) { throw No(); }
  public static void delete_PingDetails(HandleRef self) { Free(self); }

  // RandomString
  public static IntPtr new_RandomString(string seed) { return New("seed", seed); }
  public static string RandomString_getString(HandleRef self) { return RandomText(Get<string>(self, "seed")); }
  public static void delete_RandomString(HandleRef self) { Free(self); }

  // Reading
  public static IntPtr new_Reading() { return New(); }
  public static long Reading_bandwidth_get(HandleRef self) { return Get<long>(self, "bandwidth"); }
  public static void Reading_bandwidth_set(HandleRef self, long value) { Set(self, "bandwidth", value); }
  public static long Reading_bytes_get(HandleRef self) { return Get<long>(self, "bytes"); }
  public static void Reading_bytes_set(HandleRef self, long value) { Set(self, "bytes", value); }
  public static IntPtr Reading_dynamicStop_get(HandleRef self) { return Val(self, "dynamicStop"); }
  public static void Reading_dynamicStop_set(HandleRef self, HandleRef value) { Set(self, "dynamicStop", value); }
  public static long Reading_elapsed_get(HandleRef self) { return Get<long>(self, "elapsed"); }
  public static void Reading_elapsed_set(HandleRef self, long value) { Set(self, "elapsed", value); }
  public static long Reading_jitter_get(HandleRef self) { return Get<long>(self, "jitter"); }
  public static void Reading_jitter_set(HandleRef self, long value) { Set(self, "jitter", value); }
  public static long Reading_latency_get(HandleRef self) { return Get<long>(self, "latency"); }
  public static void Reading_latency_set(HandleRef self, long value) { Set(self, "latency", value); }
  public static int Reading_m_measureMethod_get(HandleRef self) { return Get<int>(self, "m_measureMethod"); }
  public static void Reading_m_measureMethod_set(HandleRef self, int value) { Set(self, "m_measureMethod", value); }
  public static byte Reading_numConnections_get(HandleRef self) { return Get<byte>(self, "numConnections"); }
  public static void Reading_numConnections_set(HandleRef self, byte value) { Set(self, "numConnections", value); }
  public static uint Reading_numReceivedPackets_get(HandleRef self) { return Get<uint>(self, "numReceivedPackets"); }
  public static void Reading_numReceivedPackets_set(HandleRef self, uint value) { Set(self, "numReceivedPackets", value); }
  public static uint Reading_numSentPackets_get(HandleRef self) { return Get<uint>(self, "numSentPackets"); }
  public static void Reading_numSentPackets_set(HandleRef self, uint value) { Set(self, "numSentPackets", value); }
  public static IntPtr Reading_secondaryReading_get(HandleRef self) { return Ref(self, "secondaryReading"); }
  public static void Reading_secondaryReading_set(HandleRef self, HandleRef value) { Set(self, "secondaryReading", value); }
  public static void delete_Reading(HandleRef self) { Free(self); }

  // ResolvedAddresses
  public static void delete_ResolvedAddresses(HandleRef self) { Free(self); }

  // Server
  public static IntPtr new_Server__SWIG_0(int id, string url, string host, ushort port) { return New("id", id, "url", url, "host", host, "port", port); }
  public static IntPtr new_Server__SWIG_1(string url, string host, ushort port) { return New("url", url, "host", host, "port", port); }
  public static string Server_host_get(HandleRef self) { return Str(self, "host"); }
  public static void Server_host_set(HandleRef self, string value) { Set(self, "host", value); }
  public static int Server_id_get(HandleRef self) { return Get<int>(self, "id"); }
  public static void Server_id_set(HandleRef self, int value) { Set(self, "id", value); }
  public static string Server_name_get(HandleRef self) { return Str(self, "name"); }
  public static void Server_name_set(HandleRef self, string value) { Set(self, "name", value); }
  public static ushort Server_port_get(HandleRef self) { return Get<ushort>(self, "port"); }
  public static void Server_port_set(HandleRef self, ushort value) { Set(self, "port", value); }
  public static bool Server_resolveEndpointDisableAAAA_get(HandleRef self) { return Get<bool>(self, "resolveEndpointDisableAAAA"); }
  public static void Server_resolveEndpointDisableAAAA_set(HandleRef self, bool value) { Set(self, "resolveEndpointDisableAAAA", value); }
  public static int Server_resolveEndpointMode_get(HandleRef self) { return Get<int>(self, "resolveEndpointMode"); }
  public static void Server_resolveEndpointMode_set(HandleRef self, int value) { Set(self, "resolveEndpointMode", value); }
  public static string Server_sponsor_get(HandleRef self) { return Str(self, "sponsor"); }
  public static void Server_sponsor_set(HandleRef self, string value) { Set(self, "sponsor", value); }
  public static string Server_url_get(HandleRef self) { return Str(self, "url"); }
  public static void Server_url_set(HandleRef self, string value) { Set(self, "url", value); }
  public static void delete_Server(HandleRef self) { Free(self); }

  // ServerSelection
  public static IntPtr new_ServerSelection(HandleRef session) { return New("session", session); }
  public static IntPtr ServerSelection_getResults(HandleRef self) { return Ref(self, "results"); }
  /// <summary>
  /// The real entry point passes this call to the native library. Here the results are computed at
  /// once in managed code from the stored session object and kept under results, replacing any
  /// earlier run.
  /// </summary>
  public static void ServerSelection_run(HandleRef self) { Set(self, "results", Select(Get<Obj>(self, "session"))); }
  public static void delete_ServerSelection(HandleRef self) { Free(self); }

  // ServerSelectionConfig
  public static IntPtr new_ServerSelectionConfig__SWIG_0(HandleRef tree) { throw No(); }
  /// <summary>
  /// The real entry point runs the native default constructor. Here server count, ping count and
  /// concurrency come from this stub's own constant getters below, and the latency method is fixed
  /// to the minimum method, so editing those getters changes every config built this way.
  /// </summary>
  public static IntPtr new_ServerSelectionConfig__SWIG_1() { return New("serverCount", ServerSelectionConfig_kServerCount_get(), "pingCount", ServerSelectionConfig_kPingCount_get(), "maxConcurrency", ServerSelectionConfig_kMaxConcurrency_get(), "latencyMethod", (int)LatencyMethod.LatencyMethodMin); }
  /// <summary>
  /// This is a fixed string in this stub, where the real getter reads the constant from the native
  /// library. It matches the LatencyMethodMin stored by the default constructor above, but nothing
  /// links the two, so changing one leaves the other as it was.
  /// </summary>
  public static string ServerSelectionConfig_kDefaultLatencyMethod_get() { return "min"; }
  public static byte ServerSelectionConfig_kMaxConcurrency_get() { return 4; }
  public static byte ServerSelectionConfig_kPingCount_get() { return 3; }
  public static byte ServerSelectionConfig_kServerCount_get() { return 10; }
  public static int ServerSelectionConfig_latencyMethod_get(HandleRef self) { return Get<int>(self, "latencyMethod"); }
  public static void ServerSelectionConfig_latencyMethod_set(HandleRef self, int value) { Set(self, "latencyMethod", value); }
  public static byte ServerSelectionConfig_maxConcurrency_get(HandleRef self) { return Get<byte>(self, "maxConcurrency"); }
  public static void ServerSelectionConfig_maxConcurrency_set(HandleRef self, byte value) { Set(self, "maxConcurrency", value); }
  public static byte ServerSelectionConfig_pingCount_get(HandleRef self) { return Get<byte>(self, "pingCount"); }
  public static void ServerSelectionConfig_pingCount_set(HandleRef self, byte value) { Set(self, "pingCount", value); }
  public static byte ServerSelectionConfig_serverCount_get(HandleRef self) { return Get<byte>(self, "serverCount"); }
  public static void ServerSelectionConfig_serverCount_set(HandleRef self, byte value) { Set(self, "serverCount", value); }
  public static void delete_ServerSelectionConfig(HandleRef self) { Free(self); }

  // ServerSelectionResult
  public static IntPtr new_ServerSelectionResult() { return New(); }
  public static long ServerSelectionResult_elapsed_get(HandleRef self) { return Get<long>(self, "elapsed"); }
  public static void ServerSelectionResult_elapsed_set(HandleRef self, long value) { Set(self, "elapsed", value); }
  public static IntPtr ServerSelectionResult_pingDetails_get(HandleRef self) { return P(Member<Vec>(O(self), "pingDetails")); }
  public static void ServerSelectionResult_pingDetails_set(HandleRef self, HandleRef value) { Set(self, "pingDetails", value); }
  public static IntPtr ServerSelectionResult_selectedServers_get(HandleRef self) { return P(Member<Vec>(O(self), "selectedServers")); }
  public static void ServerSelectionResult_selectedServers_set(HandleRef self, HandleRef value) { Set(self, "selectedServers", value); }
  public static string ServerSelectionResult_timestamp_get(HandleRef self) { return Str(self, "timestamp"); }
  public static void ServerSelectionResult_timestamp_set(HandleRef self, string value) { Set(self, "timestamp", value); }
  public static string ServerSelectionResult_toJsonString(HandleRef self) { return SelectionJson(O(self)); }
  public static IntPtr ServerSelectionResult_toJsonTree(HandleRef self) { throw No(); }
  public static void delete_ServerSelectionResult(HandleRef self) { Free(self); }

  // Session
  public static IntPtr new_Session__SWIG_0(HandleRef httpFactory, string json) { return New("httpFactory", httpFactory, "json", json); }
  public static IntPtr new_Session__SWIG_1(HandleRef httpFactory) { return New("httpFactory", httpFactory); }
  public static IntPtr Session_getAnalyticsTracker(HandleRef self) { throw No(); }
  public static IntPtr Session_getClock(HandleRef self) { return Ref(self, "clock"); }
  public static IntPtr Session_getCreateTimestamp(HandleRef self) { throw No(); }
  public static IntPtr Session_getHttpFactory(HandleRef self) { return Ref(self, "httpFactory"); }
  public static IntPtr Session_getSelectionResult(HandleRef self) { return Val(self, "selectionResult"); }
  public static IntPtr Session_getServers(HandleRef self) { return P(Member<Vec>(O(self), "servers")); }
  public static IntPtr Session_getSocketFactory(HandleRef self) { return Ref(self, "socketFactory"); }
  public static IntPtr Session_getThreadFactory(HandleRef self) { return Ref(self, "threadFactory"); }
  public static bool Session_parse(HandleRef self, string json) { throw No(); }
  public static void Session_setAnalyticsTracker(HandleRef self, HandleRef tracker) { throw No(); }
  public static void Session_setClock(HandleRef self, HandleRef clock) { Set(self, "clock", clock); }
  public static void Session_setHttpFactory(HandleRef self, HandleRef factory) { Set(self, "httpFactory", factory); }
  public static void Session_setSelectionResult(HandleRef self, HandleRef selectionResult) { Set(self, "selectionResult", selectionResult); }
  public static void Session_setServers(HandleRef self, HandleRef servers) { Set(self, "servers", servers); }
  public static void Session_setSocketFactory(HandleRef self, HandleRef socketFactory) { Set(self, "socketFactory", socketFactory); }
  public static void Session_setThreadFactory(HandleRef self, HandleRef threadFactory) { Set(self, "threadFactory", threadFactory); }
  public static IntPtr Session_suite_get(HandleRef self) { return Val(self, "suite"); }
  public static void Session_suite_set(HandleRef self, HandleRef value) { Set(self, "suite", value); }
  public static IntPtr Session_uniqueConfig(HandleRef self) { throw No(); }
  public static void delete_Session(HandleRef self) { Free(self); }

  // SmoothingProgressListener
  public static IntPtr new_SmoothingProgressListener__SWIG_0(HandleRef actualListener, long smoothingDuration, double variancePercentage) { return P(new Listener { inner = (Listener)T(actualListener), window = smoothingDuration }); }
  /// <summary>
  /// The three-argument constructor above drops its variance percentage, which the real entry point
  /// forwards to native code, so listeners that differ only in variance behave alike here. In every
  /// overload the wrapped handle must hold a Listener made by this stub, or the cast throws
  /// InvalidCastException.
  /// </summary>
  public static IntPtr new_SmoothingProgressListener__SWIG_1(HandleRef actualListener, long smoothingDuration) { return P(new Listener { inner = (Listener)T(actualListener), window = smoothingDuration }); }
  public static IntPtr new_SmoothingProgressListener__SWIG_2(HandleRef actualListener) { return P(new Listener { inner = (Listener)T(actualListener) }); }
  public static IntPtr SmoothingProgressListener_SWIGSmartPtrUpcast(IntPtr cPtr) { return Up(cPtr); }
  /// <summary>
  /// Unlike the native call, this resolves both handles to stub objects before passing them to the
  /// Listener, and progress and error do the same. The suite handle must wrap a SuiteImpl from this
  /// stub, or the cast fails.
  /// </summary>
  public static void SmoothingProgressListener_complete(HandleRef self, HandleRef suite, HandleRef finalReading) { ((Listener)T(self)).Complete(((SuiteImpl)T(suite)).self, O(finalReading)); }
  public static void SmoothingProgressListener_completeSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef suite, HandleRef finalReading) { throw No(); }
  public static void SmoothingProgressListener_cpuMetricReceived(HandleRef self, HandleRef metrics) { throw No(); }
  public static void SmoothingProgressListener_cpuMetricReceivedSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef metrics) { throw No(); }
  public static void SmoothingProgressListener_director_connect(HandleRef self, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_0 swigDelegate0, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_1 swigDelegate1, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_2 swigDelegate2, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_3 swigDelegate3, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_4 swigDelegate4, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_5 swigDelegate5, SmoothingProgressListener.SwigDelegateSmoothingProgressListener_6 swigDelegate6) { Set(self, "director", new Delegate[] { swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6 }); }
  public static void SmoothingProgressListener_error(HandleRef self, HandleRef suite, HandleRef err) { ((Listener)T(self)).Error(((SuiteImpl)T(suite)).self, O(err)); }
  public static void SmoothingProgressListener_errorSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef suite, HandleRef err) { throw No(); }
  public static void SmoothingProgressListener_invalidTimestamp(HandleRef self, HandleRef ptr, HandleRef notice) { throw No(); }
  public static void SmoothingProgressListener_invalidTimestampSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef ptr, HandleRef notice) { throw No(); }
  public static void SmoothingProgressListener_ipLookupComplete(HandleRef self, HandleRef ptr, string string_, HandleRef info) { throw No(); }
  public static void SmoothingProgressListener_ipLookupCompleteSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef ptr, string string_, HandleRef info) { throw No(); }
  public static void SmoothingProgressListener_progress(HandleRef self, HandleRef suite, HandleRef reading) { ((Listener)T(self)).Progress(((SuiteImpl)T(suite)).self, O(reading)); }
  public static void SmoothingProgressListener_progressSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef suite, HandleRef reading) { throw No(); }
  public static void SmoothingProgressListener_serverVersion(HandleRef self, HandleRef ptr, uint uint32, uint uint321, uint uint322, string string_) { throw No(); }
  public static void SmoothingProgressListener_serverVersionSwigExplicitSmoothingProgressListener(HandleRef self, HandleRef ptr, uint uint32, uint uint321, uint uint322, string string_) { throw No(); }
  public static void delete_SmoothingProgressListener(HandleRef self) { Free(self); }

  // SocketFactory
  public static IntPtr new_SocketFactory() { return New(); }
  public static IntPtr SocketFactory_SWIGSmartPtrUpcast(IntPtr cPtr) { return Up(cPtr); }
  public static IntPtr SocketFactory_createInterfaceInfoForHost__SWIG_0(HandleRef self, string host, ushort port) { throw No(); }
  public static IntPtr SocketFactory_createInterfaceInfoForHost__SWIG_1(HandleRef self, string host) { throw No(); }
  public static IntPtr SocketFactory_createNameResolver(HandleRef self) { throw No(); }
  public static IntPtr SocketFactory_createSocket__SWIG_0(HandleRef self, HandleRef ips, ushort port, byte networkTimeout, int sendBufferSize, int recvBufferSize) { throw No(); }
  public static IntPtr SocketFactory_createSocket__SWIG_1(HandleRef self, int fd) { throw No(); }
  public static IntPtr SocketFactory_createUdpSocket(HandleRef self, HandleRef ips, ushort port) { throw No(); }
  public static void delete_SocketFactory(HandleRef self) { Free(self); }

  // StableStopConfig
  public static IntPtr new_StableStopConfig__SWIG_0() { return New(); }
  public static IntPtr new_StableStopConfig__SWIG_1(ushort femaPeriod, ushort semaPeriod, ushort stopCount, ushort stopDelta, bool isEnabled, bool isReportEnabled, bool isLoggingEnabled, bool isAverageUsedForStop) { return New("fastEmaPeriod", femaPeriod, "slowEmaPeriod", semaPeriod, "stopCount", stopCount, "stopDelta", stopDelta, "isEnabled", isEnabled, "isReportEnabled", isReportEnabled, "isLoggingEnabled", isLoggingEnabled, "isAverageUsedForStop", isAverageUsedForStop); }
  public static IntPtr new_StableStopConfig__SWIG_2(HandleRef tree) { throw No(); }
  public static ushort StableStopConfig_fastEmaPeriod_get(HandleRef self) { return Get<ushort>(self, "fastEmaPeriod"); }
  public static void StableStopConfig_fastEmaPeriod_set(HandleRef self, ushort value) { Set(self, "fastEmaPeriod", value); }
  public static bool StableStopConfig_isAverageUsedForStop_get(HandleRef self) { return Get<bool>(self, "isAverageUsedForStop"); }
  public static void StableStopConfig_isAverageUsedForStop_set(HandleRef self, bool value) { Set(self, "isAverageUsedForStop", value); }
  public static bool StableStopConfig_isEnabled_get(HandleRef self) { return Get<bool>(self, "isEnabled"); }
  public static void StableStopConfig_isEnabled_set(HandleRef self, bool value) { Set(self, "isEnabled", value); }
  public static bool StableStopConfig_isLoggingEnabled_get(HandleRef self) { return Get<bool>(self, "isLoggingEnabled"); }
  public static void StableStopConfig_isLoggingEnabled_set(HandleRef self, bool value) { Set(self, "isLoggingEnabled", value); }
  public static bool StableStopConfig_isReportEnabled_get(HandleRef self) { return Get<bool>(self, "isReportEnabled"); }
  public static void StableStopConfig_isReportEnabled_set(HandleRef self, bool value) { Set(self, "isReportEnabled", value); }
  public static ushort StableStopConfig_slowEmaPeriod_get(HandleRef self) { return Get<ushort>(self, "slowEmaPeriod"); }
  public static void StableStopConfig_slowEmaPeriod_set(HandleRef self, ushort value) { Set(self, "slowEmaPeriod", value); }
  public static ushort StableStopConfig_stopCount_get(HandleRef self) { return Get<ushort>(self, "stopCount"); }
  public static void StableStopConfig_stopCount_set(HandleRef self, ushort value) { Set(self, "stopCount", value); }
  public static ushort StableStopConfig_stopDelta_get(HandleRef self) { return Get<ushort>(self, "stopDelta"); }
  public static void StableStopConfig_stopDelta_set(HandleRef self, ushort value) { Set(self, "stopDelta", value); }
  public static void delete_StableStopConfig(HandleRef self) { Free(self); }

  // StageConfig
  public static IntPtr new_StageConfig__SWIG_0() { return New("type", 0); }
  public static IntPtr new_StageConfig__SWIG_1(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize, int rcvBufferSize, HandleRef connectionStrategies) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings, "packetLossDelay", packetLossDelay, "enableThroughputStats", enableThroughputStats, "throughputMinUpdateFrequency", throughputMinUpdateFrequency, "sndBufferSize", sndBufferSize, "rcvBufferSize", rcvBufferSize, "connectionStrategies", connectionStrategies); }
  public static IntPtr new_StageConfig__SWIG_10(int stage, byte networkTimeout, ushort testDuration, long testSize) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize); }
  public static IntPtr new_StageConfig__SWIG_11(int stage, byte networkTimeout, ushort testDuration) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration); }
  public static IntPtr new_StageConfig__SWIG_12(int stage, byte networkTimeout) { return New("type", stage, "networkTimeout", networkTimeout); }
  public static IntPtr new_StageConfig__SWIG_13(int stage) { return New("type", stage); }
  public static IntPtr new_StageConfig__SWIG_14(HandleRef tree, int type, HandleRef engine) { return New("tree", tree, "type", type, "engine", engine); }
  public static IntPtr new_StageConfig__SWIG_2(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize, int rcvBufferSize) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings, "packetLossDelay", packetLossDelay, "enableThroughputStats", enableThroughputStats, "throughputMinUpdateFrequency", throughputMinUpdateFrequency, "sndBufferSize", sndBufferSize, "rcvBufferSize", rcvBufferSize); }
  public static IntPtr new_StageConfig__SWIG_3(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings, "packetLossDelay", packetLossDelay, "enableThroughputStats", enableThroughputStats, "throughputMinUpdateFrequency", throughputMinUpdateFrequency, "sndBufferSize", sndBufferSize); }
  public static IntPtr new_StageConfig__SWIG_4(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings, "packetLossDelay", packetLossDelay, "enableThroughputStats", enableThroughputStats, "throughputMinUpdateFrequency", throughputMinUpdateFrequency); }
  public static IntPtr new_StageConfig__SWIG_5(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings, "packetLossDelay", packetLossDelay, "enableThroughputStats", enableThroughputStats); }
  public static IntPtr new_StageConfig__SWIG_6(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings, "packetLossDelay", packetLossDelay); }
  public static IntPtr new_StageConfig__SWIG_7(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads, "numPings", numPings); }
  public static IntPtr new_StageConfig__SWIG_8(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize, "numThreads", numThreads); }
  public static IntPtr new_StageConfig__SWIG_9(int stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize) { return New("type", stage, "networkTimeout", networkTimeout, "testDuration", testDuration, "testSize", testSize, "packetSize", packetSize); }
  public static uint StageConfig_blockSize_get(HandleRef self) { return Get<uint>(self, "blockSize"); }
  public static void StageConfig_blockSize_set(HandleRef self, uint value) { Set(self, "blockSize", value); }
  public static IntPtr StageConfig_connectionStrategies_get(HandleRef self) { return Val(self, "connectionStrategies"); }
  public static void StageConfig_connectionStrategies_set(HandleRef self, HandleRef value) { Set(self, "connectionStrategies", value); }
  public static IntPtr StageConfig_createDefaultConnectionStrategies() { throw No(); }
  public static byte StageConfig_desiredNumberOfSamples_get(HandleRef self) { return Get<byte>(self, "desiredNumberOfSamples"); }
  public static void StageConfig_desiredNumberOfSamples_set(HandleRef self, byte value) { Set(self, "desiredNumberOfSamples", value); }
  public static bool StageConfig_enableCpuMetrics_get(HandleRef self) { return Get<bool>(self, "enableCpuMetrics"); }
  public static void StageConfig_enableCpuMetrics_set(HandleRef self, bool value) { Set(self, "enableCpuMetrics", value); }
  public static bool StageConfig_enableKernelModule_get(HandleRef self) { return Get<bool>(self, "enableKernelModule"); }
  public static void StageConfig_enableKernelModule_set(HandleRef self, bool value) { Set(self, "enableKernelModule", value); }
  public static bool StageConfig_enableServerUpload_get(HandleRef self) { return Get<bool>(self, "enableServerUpload"); }
  public static void StageConfig_enableServerUpload_set(HandleRef self, bool value) { Set(self, "enableServerUpload", value); }
  public static bool StageConfig_enableThroughputStats_get(HandleRef self) { return Get<bool>(self, "enableThroughputStats"); }
  public static void StageConfig_enableThroughputStats_set(HandleRef self, bool value) { Set(self, "enableThroughputStats", value); }
  public static string StageConfig_jsonPayload_get(HandleRef self) { return Str(self, "jsonPayload"); }
  public static void StageConfig_jsonPayload_set(HandleRef self, string value) { Set(self, "jsonPayload", value); }
  public static int StageConfig_latencyMethod_get(HandleRef self) { return Get<int>(self, "latencyMethod"); }
  public static void StageConfig_latencyMethod_set(HandleRef self, int value) { Set(self, "latencyMethod", value); }
  public static ushort StageConfig_minTestDuration_get(HandleRef self) { return Get<ushort>(self, "minTestDuration"); }
  public static void StageConfig_minTestDuration_set(HandleRef self, ushort value) { Set(self, "minTestDuration", value); }
  public static byte StageConfig_networkTimeout_get(HandleRef self) { return Get<byte>(self, "networkTimeout"); }
  public static void StageConfig_networkTimeout_set(HandleRef self, byte value) { Set(self, "networkTimeout", value); }
  public static uint StageConfig_numPings_get(HandleRef self) { return Get<uint>(self, "numPings"); }
  public static void StageConfig_numPings_set(HandleRef self, uint value) { Set(self, "numPings", value); }
  public static byte StageConfig_numThreads_get(HandleRef self) { return Get<byte>(self, "numThreads"); }
  public static void StageConfig_numThreads_set(HandleRef self, byte value) { Set(self, "numThreads", value); }
  public static long StageConfig_packetLossDelay_get(HandleRef self) { return Get<long>(self, "packetLossDelay"); }
  public static void StageConfig_packetLossDelay_set(HandleRef self, long value) { Set(self, "packetLossDelay", value); }
  public static double StageConfig_packetLossSendCutoffPercentage_get(HandleRef self) { return Get<double>(self, "packetLossSendCutoffPercentage"); }
  public static void StageConfig_packetLossSendCutoffPercentage_set(HandleRef self, double value) { Set(self, "packetLossSendCutoffPercentage", value); }
  public static long StageConfig_packetSize_get(HandleRef self) { return Get<long>(self, "packetSize"); }
  public static void StageConfig_packetSize_set(HandleRef self, long value) { Set(self, "packetSize", value); }
  public static void StageConfig_parseConnectionStrategies(HandleRef self, HandleRef tree) { throw No(); }
  public static IntPtr StageConfig_parseConnectionStrategy(HandleRef self, int scope, HandleRef tree) { throw No(); }
  public static void StageConfig_parseTransferFlags(HandleRef self, HandleRef tree) { throw No(); }
  public static int StageConfig_primaryMeasureMethod_get(HandleRef self) { return Get<int>(self, "primaryMeasureMethod"); }
  public static void StageConfig_primaryMeasureMethod_set(HandleRef self, int value) { Set(self, "primaryMeasureMethod", value); }
  public static int StageConfig_rcvBufferSize_get(HandleRef self) { return Get<int>(self, "rcvBufferSize"); }
  public static void StageConfig_rcvBufferSize_set(HandleRef self, int value) { Set(self, "rcvBufferSize", value); }
  public static int StageConfig_sndBufferSize_get(HandleRef self) { return Get<int>(self, "sndBufferSize"); }
  public static void StageConfig_sndBufferSize_set(HandleRef self, int value) { Set(self, "sndBufferSize", value); }
  public static ushort StageConfig_testDuration_get(HandleRef self) { return Get<ushort>(self, "testDuration"); }
  public static void StageConfig_testDuration_set(HandleRef self, ushort value) { Set(self, "testDuration", value); }
  public static long StageConfig_testSize_get(HandleRef self) { return Get<long>(self, "testSize"); }
  public static void StageConfig_testSize_set(HandleRef self, long value) { Set(self, "testSize", value); }
  public static long StageConfig_throughputMinUpdateFrequency_get(HandleRef self) { return Get<long>(self, "throughputMinUpdateFrequency"); }
  public static void StageConfig_throughputMinUpdateFrequency_set(HandleRef self, long value) { Set(self, "throughputMinUpdateFrequency", value); }
  public static string StageConfig_traceHost_get(HandleRef self) { return Str(self, "traceHost"); }
  public static void StageConfig_traceHost_set(HandleRef self, string value) { Set(self, "traceHost", value); }
  public static byte StageConfig_transferFlags_get(HandleRef self) { return Get<byte>(self, "transferFlags"); }
  public static void StageConfig_transferFlags_set(HandleRef self, byte value) { Set(self, "transferFlags", value); }
  public static int StageConfig_type_get(HandleRef self) { return Get<int>(self, "type"); }
  public static void StageConfig_type_set(HandleRef self, int value) { Set(self, "type", value); }
  public static bool StageConfig_useSuperspeed_get(HandleRef self) { return Get<bool>(self, "useSuperspeed"); }
  public static void StageConfig_useSuperspeed_set(HandleRef self, bool value) { Set(self, "useSuperspeed", value); }
  public static void delete_StageConfig(HandleRef self) { Free(self); }

  // StageStats
  public static bool StageStats_areServersChanged(HandleRef self) { throw No(); }
  public static IntPtr StageStats_getServers(HandleRef self) { throw No(); }
  public static void StageStats_setServersChanged(HandleRef self, bool newValue) { throw No(); }
  public static void delete_StageStats(HandleRef self) { Free(self); }

  // Suite
  public static IntPtr new_Suite__SWIG_0(HandleRef config, HandleRef socketFactory, HandleRef clock, HandleRef threadFactory, HandleRef httpFactory) { return P(new SuiteImpl(O(config))); }
  /// <summary>
  /// The real entry points pass every argument to the native library. This constructor, the one
  /// above and the create overloads below keep only the configuration, dropping the socket factory,
  /// clock, thread factory and HTTP factory, and the matching Suite getters throw rather than
  /// returning them.
  /// </summary>
  public static IntPtr new_Suite__SWIG_1(HandleRef config, HandleRef socketFactory, HandleRef clock, HandleRef threadFactory) { return P(new SuiteImpl(O(config))); }
  public static void Suite_cancelStage(HandleRef self) { ((SuiteImpl)T(self)).Cancel(); }
  public static IntPtr Suite_createCommandEncryptor(HandleRef self) { throw No(); }
  public static IntPtr Suite_create__SWIG_0(HandleRef config, HandleRef socketFactory, HandleRef clock, HandleRef threadFactory, HandleRef httpFactory) { return P(new SuiteImpl(O(config))); }
  public static IntPtr Suite_create__SWIG_1(HandleRef config, HandleRef socketFactory, HandleRef clock, HandleRef threadFactory) { return P(new SuiteImpl(O(config))); }
  /// <summary>
  /// The session handle is dropped here, and only the explicit config reaches the suite.
  /// </summary>
  public static IntPtr Suite_create__SWIG_2(HandleRef session, HandleRef config) { return P(new SuiteImpl(O(config))); }
  /// <summary>
  /// With only a session, the suite is built from the object last stored through Session_suite_set,
  /// not from anything derived by native session code.
  /// </summary>
  public static IntPtr Suite_create__SWIG_3(HandleRef session) { return P(new SuiteImpl(Member<Obj>(O(session), "suite"))); }
  public static void Suite_enableSoftwareAESEncryptor(HandleRef self) { /* The stand-in protocol is plain text: nothing to encrypt. */ }
  public static IntPtr Suite_getClock(HandleRef self) { throw No(); }
  public static IntPtr Suite_getConfig(HandleRef self) { return P(((SuiteImpl)T(self)).config); }
  public static int Suite_getCurrentStage(HandleRef self) { return ((SuiteImpl)T(self)).stage; }
  public static int Suite_getCurrentStageType(HandleRef self) { return (int)((SuiteImpl)T(self)).CurrentType; }
  public static IntPtr Suite_getFinalReadingForStage(HandleRef self, int type) { throw No(); }
  public static IntPtr Suite_getHttpFactory(HandleRef self) { throw No(); }
  public static IntPtr Suite_getInterfaceInfo(HandleRef self) { return P(((SuiteImpl)T(self)).iface); }
  public static IntPtr Suite_getProgressListener(HandleRef self) { return P(((SuiteImpl)T(self)).listener); }
  public static IntPtr Suite_getRandomData(HandleRef self, uint sizeNeeded) { throw No(); }
  public static IntPtr Suite_getServerUnderTest(HandleRef self) { throw No(); }
  public static IntPtr Suite_getSocketFactory(HandleRef self) { throw No(); }
  public static IntPtr Suite_getStageStats(HandleRef self, int stageType) { throw No(); }
  /// <summary>
  /// The real entry point asks the native library. This one instead looks up a managed stats table
  /// by a key made from the enum name: the first nine characters, the length of the StageType
  /// prefix, are cut off and the rest is lower-cased, so StageTypeLatency gives latency. A stage
  /// with no entry yields the text {} rather than an error.
  /// </summary>
  public static string Suite_getStageStatsJson(HandleRef self, int stageType) { object s; return ((SuiteImpl)T(self)).stats.TryGetValue(((StageType)stageType).ToString().Substring(9).ToLowerInvariant(), out s) ? Json(s) : "{}"; }
  public static IntPtr Suite_getSuiteStats(HandleRef self) { throw No(); }
  public static string Suite_getSuiteStatsJson(HandleRef self) { return Json(((SuiteImpl)T(self)).stats); }
  public static IntPtr Suite_getThreadFactory(HandleRef self) { throw No(); }
  public static bool Suite_isKernelModuleAvailable(HandleRef self) { throw No(); }
  public static void Suite_setEncryptionUnsupported(HandleRef self) { throw No(); }
  public static void Suite_setEncryptor(HandleRef self, HandleRef encryptor) { throw No(); }
  public static void Suite_setFinalReadingForStage(HandleRef self, HandleRef reading) { throw No(); }
  public static void Suite_setProgressListener(HandleRef self, HandleRef arg0) { ((SuiteImpl)T(self)).SetListener((Listener)T(arg0)); }
  public static void Suite_setRotNUnsupported(HandleRef self) { throw No(); }
  public static void Suite_startNextStage(HandleRef self) { ((SuiteImpl)T(self)).StartNext(); }
  public static void delete_Suite(HandleRef self) { Free(self); }

  // SuiteClock
  public static IntPtr new_SuiteClock(int clockType, HandleRef innerClock) { return New("clockType", clockType, "innerClock", innerClock); }
  public static string SuiteClock_formatISO8601date__SWIG_0() { throw No(); }
  public static string SuiteClock_formatISO8601date__SWIG_1(HandleRef dt) { throw No(); }
  public static int SuiteClock_getClockType(HandleRef self) { throw No(); }
  public static long SuiteClock_getElapsedMicroSeconds(HandleRef self) { throw No(); }
  public static string SuiteClock_getMonotonicClockType(HandleRef self) { throw No(); }
  public static IntPtr SuiteClock_now(HandleRef self) { throw No(); }
  public static void delete_SuiteClock(HandleRef self) { Free(self); }

  // SuiteConfig
  public static IntPtr new_SuiteConfig__SWIG_0() { return New(); }
  public static IntPtr new_SuiteConfig__SWIG_1(HandleRef server) { return New("server", server); }
  public static IntPtr new_SuiteConfig__SWIG_2(HandleRef engine, HandleRef dynamic, HandleRef serverSelection, HandleRef latency, HandleRef packetLoss, HandleRef upload, HandleRef download) { return New("engine", engine, "dynamic", dynamic, "serverSelection", serverSelection, "packetLoss", packetLoss, "stages", new Vec { T(latency), T(download), T(upload) }); }
  public static void SuiteConfig_addStage(HandleRef self, HandleRef stage) { Member<Vec>(O(self), "stages").Add(T(stage)); }
  public static IntPtr SuiteConfig_getBinding(HandleRef self) { return Val(self, "binding"); }
  public static IntPtr SuiteConfig_getDynamic(HandleRef self) { return Val(self, "dynamic"); }
  public static bool SuiteConfig_getEnableRotN(HandleRef self) { return Get<bool>(self, "enableRotN"); }
  public static IntPtr SuiteConfig_getEngine(HandleRef self) { return Val(self, "engine"); }
  public static IntPtr SuiteConfig_getFirstServerUnderTest(HandleRef self) { return P(Server(O(self))); }
  public static IntPtr SuiteConfig_getPacketLoss(HandleRef self) { return Val(self, "packetLoss"); }
  public static int SuiteConfig_getPrimaryMeasureMethod(HandleRef self, int stage) { return Member<Vec>(O(self), "stages").Cast<Obj>().Where(s => Get<int>(s, "type") == stage).Select(s => Get<int>(s, "primaryMeasureMethod")).FirstOrDefault(); }
  public static IntPtr SuiteConfig_getServerSelection(HandleRef self) { return Val(self, "serverSelection"); }
  public static IntPtr SuiteConfig_getServersUnderTest(HandleRef self) { return P(Member<Vec>(O(self), "servers")); }
  public static IntPtr SuiteConfig_getStages(HandleRef self) { return P(Member<Vec>(O(self), "stages")); }
  public static long SuiteConfig_getUpdateSleepDelay(HandleRef self) { throw No(); }
  public static byte SuiteConfig_getUpdatesPerSecond(HandleRef self) { return Get<byte>(self, "updatesPerSecond"); }
  public static string SuiteConfig_getUuid(HandleRef self) { return Str(self, "uuid"); }
  public static void SuiteConfig_setBinding(HandleRef self, HandleRef binding) { Set(self, "binding", binding); }
  public static void SuiteConfig_setDynamic(HandleRef self, HandleRef config) { Set(self, "dynamic", config); }
  public static void SuiteConfig_setEnableRotN(HandleRef self, bool enableRotN) { Set(self, "enableRotN", enableRotN); }
  public static void SuiteConfig_setEngine(HandleRef self, HandleRef engine) { Set(self, "engine", engine); }
  public static void SuiteConfig_setPacketLoss(HandleRef self, HandleRef packetLoss) { Set(self, "packetLoss", packetLoss); }
  public static void SuiteConfig_setServerSelection(HandleRef self, HandleRef serverSelection) { Set(self, "serverSelection", serverSelection); }
  public static void SuiteConfig_setServerUnderTest(HandleRef self, HandleRef server) { Set(self, "server", server); }
  public static void SuiteConfig_setServersUnderTest(HandleRef self, HandleRef server) { Set(self, "servers", server); }
  public static void SuiteConfig_setStages(HandleRef self, HandleRef stages) { Set(self, "stages", stages); }
  public static void SuiteConfig_setUpdatesPerSecond(HandleRef self, byte updatesPerSecond) { Set(self, "updatesPerSecond", updatesPerSecond); }
  public static void SuiteConfig_setUuid(HandleRef self, string uuid) { Set(self, "uuid", uuid); }
  public static void delete_SuiteConfig(HandleRef self) { Free(self); }

  // SuiteServer
  public static IntPtr new_SuiteServer(HandleRef ralretix_lock, HandleRef socketFactory, HandleRef nameResolver, HandleRef server) { throw No(); }
  public static IntPtr SuiteServer_getConfig(HandleRef self) { throw No(); }
  public static IntPtr SuiteServer_getReport(HandleRef self) { throw No(); }
  public static IntPtr SuiteServer_getResolvedAddress(HandleRef self) { throw No(); }
  public static int SuiteServer_getState(HandleRef self) { throw No(); }
  public static int SuiteServer_resolveToAddress(HandleRef self) { throw No(); }
  public static void delete_SuiteServer(HandleRef self) { Free(self); }

  // SuiteStats
  public static IntPtr new_SuiteStats(HandleRef threadFactory) { return New("threadFactory", threadFactory); }
  public static IntPtr SuiteStats_createLatencyStats(HandleRef self, int stageType) { throw No(); }
  public static IntPtr SuiteStats_createThroughputStats(HandleRef self, int stageType) { throw No(); }
  public static IntPtr SuiteStats_getStageStats(HandleRef self, int stageType) { throw No(); }
  public static IntPtr SuiteStats_toJsonTree(HandleRef self) { throw No(); }
  public static void delete_SuiteStats(HandleRef self) { Free(self); }

  // SystemClock
  public static IntPtr new_SystemClock() { return New(); }
  public static IntPtr SystemClock_SWIGSmartPtrUpcast(IntPtr cPtr) { return Up(cPtr); }
  public static long SystemClock_getEpochTime(HandleRef self) { throw No(); }
  public static void delete_SystemClock(HandleRef self) { Free(self); }

  // SystemClockBase
  public static IntPtr SystemClockBase_SWIGSmartPtrUpcast(IntPtr cPtr) { return Up(cPtr); }
  public static long SystemClockBase_getCurrentTimeMicroSeconds(HandleRef self) { throw No(); }
  public static string SystemClockBase_getCurrentTimeStamp__SWIG_0(HandleRef self, bool includeMilliSecs) { throw No(); }
  public static string SystemClockBase_getCurrentTimeStamp__SWIG_1(HandleRef self) { throw No(); }
  public static string SystemClockBase_getMonotonicClockType(HandleRef self) { throw No(); }
  public static long SystemClockBase_getMonotonicMicroSeconds(HandleRef self) { throw No(); }
  public static string SystemClockBase_kClockMonotonic_get() { throw No(); }
  public static string SystemClockBase_kClockTimeOfDay_get() { throw No(); }
  public static void delete_SystemClockBase(HandleRef self) { Free(self); }

  // ThreadFactory
  public static IntPtr new_ThreadFactory() { return New(); }
  public static IntPtr ThreadFactory_SWIGSmartPtrUpcast(IntPtr cPtr) { return Up(cPtr); }
  public static IntPtr ThreadFactory_createLock(HandleRef self) { throw No(); }
  public static IntPtr ThreadFactory_createSemaphore__SWIG_0(HandleRef self, uint initialValue) { throw No(); }
  public static IntPtr ThreadFactory_createSemaphore__SWIG_1(HandleRef self) { throw No(); }
  public static IntPtr ThreadFactory_createThread(HandleRef self, HandleRef runMethod, HandleRef arg) { throw No(); }
  public static void delete_ThreadFactory(HandleRef self) { Free(self); }

  // ThroughputStats
  public static void delete_ThroughputStats(HandleRef self) { Free(self); }

  // Timestamp
  public static void delete_Timestamp(HandleRef self) { Free(self); }

  // VectorPingDetails
  public static IntPtr new_VectorPingDetails() { return P(new Vec()); }
  public static void VectorPingDetails_Add(HandleRef self, HandleRef x) { ((Vec)T(self)).Add(T(x)); }
  public static IntPtr VectorPingDetails_getitem(HandleRef self, int index) { return Item(self, index); }
  public static void VectorPingDetails_setitem(HandleRef self, int index, HandleRef val) { if (Item(self, index) != IntPtr.Zero) ((Vec)T(self))[index] = T(val); }
  public static uint VectorPingDetails_size(HandleRef self) { return (uint)((Vec)T(self)).Count; }
  public static void delete_VectorPingDetails(HandleRef self) { Free(self); }

  // VectorReportEntry
  public static void delete_VectorReportEntry(HandleRef self) { Free(self); }

  // VectorServerConfig
  public static IntPtr new_VectorServerConfig() { return P(new Vec()); }
  public static void VectorServerConfig_Add(HandleRef self, HandleRef x) { ((Vec)T(self)).Add(T(x)); }
  public static IntPtr VectorServerConfig_getitem(HandleRef self, int index) { return Item(self, index); }
  public static void VectorServerConfig_setitem(HandleRef self, int index, HandleRef val) { if (Item(self, index) != IntPtr.Zero) ((Vec)T(self))[index] = T(val); }
  public static uint VectorServerConfig_size(HandleRef self) { return (uint)((Vec)T(self)).Count; }
  public static void delete_VectorServerConfig(HandleRef self) { Free(self); }

  // VectorStageConfig
  public static IntPtr new_VectorStageConfig() { return P(new Vec()); }
  public static void VectorStageConfig_Add(HandleRef self, HandleRef x) { ((Vec)T(self)).Add(T(x)); }
  public static IntPtr VectorStageConfig_getitem(HandleRef self, int index) { return Item(self, index); }
  public static void VectorStageConfig_setitem(HandleRef self, int index, HandleRef val) { if (Item(self, index) != IntPtr.Zero) ((Vec)T(self))[index] = T(val); }
  public static uint VectorStageConfig_size(HandleRef self) { return (uint)((Vec)T(self)).Count; }
  public static void delete_VectorStageConfig(HandleRef self) { Free(self); }

  // VectorUint8
  public static void delete_VectorUint8(HandleRef self) { Free(self); }
}

}
