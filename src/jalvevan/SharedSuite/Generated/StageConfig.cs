/*
 * Holds the native configuration for one test stage and exposes each setting as a property that
 * reads or writes the native field on every access. A config can be built empty, or from a stage
 * type plus a leading run of positional values. It can also be built from an optional property
 * tree together with an engine. The parse methods read transfer flags and connection strategies
 * from a tree into an existing config. Enum values cross the native boundary as int and are cast
 * back on read.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class StageConfig : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected ownership flag; it is cleared before the native delete so a second Dispose, or the
  /// finalizer after Dispose, cannot free twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is false, the wrapper is a borrowed view: disposing it zeroes the handle
  /// without deleting the native object.
  /// </summary>
  internal StageConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null config maps to a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(StageConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback for when Dispose was never called; it uses the same lock and ownership
  /// check.
  /// </summary>
  ~StageConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer thread from making a
    // second, redundant pass.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls and the finalizer from both deleting; a zero handle
  /// marks a wrapper that is already disposed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_StageConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every setting takes the native constructor's defaults.
  /// </summary>
  public StageConfig() : this(libooklasuitePINVOKE.new_StageConfig__SWIG_0(), true) {
  }

  /// <summary>
  /// Fullest overload: stage is cast to int for the native call, and a null connectionStrategies
  /// map is sent as a null pointer. This overload checks for a native error after construction.
  /// </summary>
  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize, int rcvBufferSize, ConnectionStrategyMap connectionStrategies) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_1((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency, sndBufferSize, rcvBufferSize, ConnectionStrategyMap.getCPtr(connectionStrategies)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter overload drops the last argument of the one before it and calls a separate native
  /// constructor, so the omitted trailing settings are left to native code. For example,
  /// StageConfig(stage, 10) supplies only the type and networkTimeout from managed code.
  /// </summary>
  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize, int rcvBufferSize) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_2((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency, sndBufferSize, rcvBufferSize), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency, int sndBufferSize) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_3((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency, sndBufferSize), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats, long throughputMinUpdateFrequency) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_4((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats, throughputMinUpdateFrequency), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay, bool enableThroughputStats) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_5((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay, enableThroughputStats), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings, long packetLossDelay) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_6((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings, packetLossDelay), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads, uint numPings) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_7((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads, numPings), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize, byte numThreads) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_8((int)stage, networkTimeout, testDuration, testSize, packetSize, numThreads), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize, long packetSize) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_9((int)stage, networkTimeout, testDuration, testSize, packetSize), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration, long testSize) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_10((int)stage, networkTimeout, testDuration, testSize), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout, ushort testDuration) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_11((int)stage, networkTimeout, testDuration), true) {
  }

  public StageConfig(StageType stage, byte networkTimeout) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_12((int)stage, networkTimeout), true) {
  }

  /// <summary>
  /// Shortest positional overload: only the stage type is supplied.
  /// </summary>
  public StageConfig(StageType stage) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_13((int)stage), true) {
  }

  /// <summary>
  /// Reads settings from an optional property tree for the given stage type and engine. A null tree
  /// or engine is sent as a null pointer, and a native error during reading is rethrown.
  /// </summary>
  public StageConfig(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree, StageType type, Engine engine) : this(libooklasuitePINVOKE.new_StageConfig__SWIG_14(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree), (int)type, Engine.getCPtr(engine)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds a new native map owned by the returned wrapper, independent of any StageConfig
  /// instance; no pending-exception check follows.
  /// </summary>
  public static ConnectionStrategyMap createDefaultConnectionStrategies() {
    ConnectionStrategyMap ret = new ConnectionStrategyMap(libooklasuitePINVOKE.StageConfig_createDefaultConnectionStrategies(), true);
    return ret;
  }

  /// <summary>
  /// Acts on this config's native object, returns nothing, and rethrows any native error raised
  /// while reading the tree.
  /// </summary>
  public void parseTransferFlags(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) {
    libooklasuitePINVOKE.StageConfig_parseTransferFlags(swigCPtr, SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void parseConnectionStrategies(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) {
    libooklasuitePINVOKE.StageConfig_parseConnectionStrategies(swigCPtr, SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owned wrapper around a native optional strategy for the given scope, with scope
  /// cast to int. The wrapper is created before the error check, so on a native error it is dropped
  /// and the exception is thrown instead.
  /// </summary>
  public SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t parseConnectionStrategy(ConnectionStrategyConfig.Scope scope, SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) {
    SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t ret = new SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t(libooklasuitePINVOKE.StageConfig_parseConnectionStrategy(swigCPtr, (int)scope, SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stored natively as int; casting back to StageType does not check that the value is a defined
  /// member.
  /// </summary>
  public StageType type {
    set {
      libooklasuitePINVOKE.StageConfig_type_set(swigCPtr, (int)value);
    } 
    get {
      return (StageType)libooklasuitePINVOKE.StageConfig_type_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A ushort, so the duration is limited to 0 through 65535 in the native unit.
  /// </summary>
  public ushort testDuration {
    set {
      libooklasuitePINVOKE.StageConfig_testDuration_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_testDuration_get(swigCPtr);
    } 
  }

  public ushort minTestDuration {
    set {
      libooklasuitePINVOKE.StageConfig_minTestDuration_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_minTestDuration_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Sizes are passed as long with no managed range check, so zero or negative values reach native
  /// code unchanged.
  /// </summary>
  public long testSize {
    set {
      libooklasuitePINVOKE.StageConfig_testSize_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_testSize_get(swigCPtr);
    } 
  }

  public long packetSize {
    set {
      libooklasuitePINVOKE.StageConfig_packetSize_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_packetSize_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A byte, so at most 255; casting a larger int such as 256 to byte wraps it to 0 before it is
  /// stored.
  /// </summary>
  public byte numThreads {
    set {
      libooklasuitePINVOKE.StageConfig_numThreads_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_numThreads_get(swigCPtr);
    } 
  }

  public byte networkTimeout {
    set {
      libooklasuitePINVOKE.StageConfig_networkTimeout_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_networkTimeout_get(swigCPtr);
    } 
  }

  public uint numPings {
    set {
      libooklasuitePINVOKE.StageConfig_numPings_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_numPings_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Like type, this enum crosses the boundary as int.
  /// </summary>
  public LatencyMethod latencyMethod {
    set {
      libooklasuitePINVOKE.StageConfig_latencyMethod_set(swigCPtr, (int)value);
    } 
    get {
      return (LatencyMethod)libooklasuitePINVOKE.StageConfig_latencyMethod_get(swigCPtr);
    } 
  }

  public bool useSuperspeed {
    set {
      libooklasuitePINVOKE.StageConfig_useSuperspeed_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_useSuperspeed_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A byte count, limited to 0 through 255.
  /// </summary>
  public byte desiredNumberOfSamples {
    set {
      libooklasuitePINVOKE.StageConfig_desiredNumberOfSamples_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_desiredNumberOfSamples_get(swigCPtr);
    } 
  }

  public long packetLossDelay {
    set {
      libooklasuitePINVOKE.StageConfig_packetLossDelay_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_packetLossDelay_get(swigCPtr);
    } 
  }

  public bool enableThroughputStats {
    set {
      libooklasuitePINVOKE.StageConfig_enableThroughputStats_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_enableThroughputStats_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Forwarded as long without conversion; native code decides the unit.
  /// </summary>
  public long throughputMinUpdateFrequency {
    set {
      libooklasuitePINVOKE.StageConfig_throughputMinUpdateFrequency_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_throughputMinUpdateFrequency_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Buffer sizes are int and passed unchanged, including zero or negative values.
  /// </summary>
  public int sndBufferSize {
    set {
      libooklasuitePINVOKE.StageConfig_sndBufferSize_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_sndBufferSize_get(swigCPtr);
    } 
  }

  public int rcvBufferSize {
    set {
      libooklasuitePINVOKE.StageConfig_rcvBufferSize_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_rcvBufferSize_get(swigCPtr);
    } 
  }

  /// <summary>
  /// String accessors marshal text across the boundary and rethrow any native error raised during
  /// the call.
  /// </summary>
  public string traceHost {
    set {
      libooklasuitePINVOKE.StageConfig_traceHost_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.StageConfig_traceHost_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as traceHost; the text passes through with no managed JSON validation.
  /// </summary>
  public string jsonPayload {
    set {
      libooklasuitePINVOKE.StageConfig_jsonPayload_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.StageConfig_jsonPayload_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint blockSize {
    set {
      libooklasuitePINVOKE.StageConfig_blockSize_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_blockSize_get(swigCPtr);
    } 
  }

  public byte transferFlags {
    set {
      libooklasuitePINVOKE.StageConfig_transferFlags_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_transferFlags_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Plain bool fields are read and written through native accessors with no error check.
  /// </summary>
  public bool enableServerUpload {
    set {
      libooklasuitePINVOKE.StageConfig_enableServerUpload_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_enableServerUpload_get(swigCPtr);
    } 
  }

  public BandwidthMeasureMethod primaryMeasureMethod {
    set {
      libooklasuitePINVOKE.StageConfig_primaryMeasureMethod_set(swigCPtr, (int)value);
    } 
    get {
      return (BandwidthMeasureMethod)libooklasuitePINVOKE.StageConfig_primaryMeasureMethod_get(swigCPtr);
    } 
  }

  public bool enableKernelModule {
    set {
      libooklasuitePINVOKE.StageConfig_enableKernelModule_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_enableKernelModule_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter hands over the map's pointer; a null map becomes a null pointer.
  /// </summary>
  public ConnectionStrategyMap connectionStrategies {
    set {
      libooklasuitePINVOKE.StageConfig_connectionStrategies_set(swigCPtr, ConnectionStrategyMap.getCPtr(value));
    } 
    get {
      // The getter wraps the native member without ownership, so the returned map must not outlive
      // this config, and disposing it frees nothing.
      IntPtr cPtr = libooklasuitePINVOKE.StageConfig_connectionStrategies_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ConnectionStrategyMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Stored as a double with no managed range check.
  /// </summary>
  public double packetLossSendCutoffPercentage {
    set {
      libooklasuitePINVOKE.StageConfig_packetLossSendCutoffPercentage_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_packetLossSendCutoffPercentage_get(swigCPtr);
    } 
  }

  public bool enableCpuMetrics {
    set {
      libooklasuitePINVOKE.StageConfig_enableCpuMetrics_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StageConfig_enableCpuMetrics_get(swigCPtr);
    } 
  }

}

}
