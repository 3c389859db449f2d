/*
 * Holds a native suite configuration and exposes it through getters and setters. These cover the
 * engine, the server or servers under test, server selection, stage list, packet loss, dynamic
 * settings, uuid, RotN flag, binding and update rate. Most sub-object getters wrap the returned
 * pointer with ownership false, so disposing them deletes nothing and they rely on native memory
 * this wrapper does not free. getBinding is the exception: it returns an owning wrapper. Each call
 * forwards the stored handle to libooklasuitePINVOKE and rethrows any pending native exception,
 * except the parameterless constructor.
 */
namespace Jalvevan.SharedSuite.Generated {

public class SuiteConfig : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal SuiteConfig(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SuiteConfig obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SuiteConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked, once-only release: the ownership flag is cleared before the delete, and the handle is
  /// zeroed whether or not it was owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_SuiteConfig(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The only constructor here that does not check for a pending native exception.
  /// </summary>
  public SuiteConfig() : this(libooklasuitePINVOKE.new_SuiteConfig__SWIG_0(), true) {
  }

  public SuiteConfig(Server server) : this(libooklasuitePINVOKE.new_SuiteConfig__SWIG_1(Server.getCPtr(server)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Seven collaborators are passed in this fixed order, with upload before download. Any null
  /// among them reaches native code as a zero pointer.
  /// </summary>
  public SuiteConfig(Engine engine, Dynamic dynamic, ServerSelectionConfig serverSelection, Latency latency, PacketLoss packetLoss, StageConfig upload, StageConfig download) : this(libooklasuitePINVOKE.new_SuiteConfig__SWIG_2(Engine.getCPtr(engine), Dynamic.getCPtr(dynamic), ServerSelectionConfig.getCPtr(serverSelection), Latency.getCPtr(latency), PacketLoss.getCPtr(packetLoss), StageConfig.getCPtr(upload), StageConfig.getCPtr(download)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Engine getEngine() {
    // Wrapped without ownership, so disposing the returned Engine deletes nothing.
    Engine ret = new Engine(libooklasuitePINVOKE.SuiteConfig_getEngine(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setEngine(Engine engine) {
    libooklasuitePINVOKE.SuiteConfig_setEngine(swigCPtr, Engine.getCPtr(engine));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Server getFirstServerUnderTest() {
    // Never returns null: even a zero pointer is wrapped as a non-owning Server.
    Server ret = new Server(libooklasuitePINVOKE.SuiteConfig_getFirstServerUnderTest(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectorServerConfig getServersUnderTest() {
    VectorServerConfig ret = new VectorServerConfig(libooklasuitePINVOKE.SuiteConfig_getServersUnderTest(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes one server, while setServersUnderTest takes a whole VectorServerConfig. Both share the
  /// native list that getServersUnderTest exposes.
  /// </summary>
  public virtual void setServerUnderTest(Server server) {
    libooklasuitePINVOKE.SuiteConfig_setServerUnderTest(swigCPtr, Server.getCPtr(server));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setServersUnderTest(VectorServerConfig server) {
    libooklasuitePINVOKE.SuiteConfig_setServersUnderTest(swigCPtr, VectorServerConfig.getCPtr(server));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ServerSelectionConfig getServerSelection() {
    ServerSelectionConfig ret = new ServerSelectionConfig(libooklasuitePINVOKE.SuiteConfig_getServerSelection(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setServerSelection(ServerSelectionConfig serverSelection) {
    libooklasuitePINVOKE.SuiteConfig_setServerSelection(swigCPtr, ServerSelectionConfig.getCPtr(serverSelection));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addStage(StageConfig stage) {
    // Adds one stage; setStages replaces the list with a whole VectorStageConfig instead.
    libooklasuitePINVOKE.SuiteConfig_addStage(swigCPtr, StageConfig.getCPtr(stage));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual VectorStageConfig getStages() {
    // Non-owning view of the stage list; disposing it deletes nothing.
    VectorStageConfig ret = new VectorStageConfig(libooklasuitePINVOKE.SuiteConfig_getStages(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStages(VectorStageConfig stages) {
    libooklasuitePINVOKE.SuiteConfig_setStages(swigCPtr, VectorStageConfig.getCPtr(stages));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setPacketLoss(PacketLoss packetLoss) {
    libooklasuitePINVOKE.SuiteConfig_setPacketLoss(swigCPtr, PacketLoss.getCPtr(packetLoss));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual PacketLoss getPacketLoss() {
    PacketLoss ret = new PacketLoss(libooklasuitePINVOKE.SuiteConfig_getPacketLoss(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setDynamic(Dynamic config) {
    libooklasuitePINVOKE.SuiteConfig_setDynamic(swigCPtr, Dynamic.getCPtr(config));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Dynamic getDynamic() {
    Dynamic ret = new Dynamic(libooklasuitePINVOKE.SuiteConfig_getDynamic(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getUuid() {
    string ret = libooklasuitePINVOKE.SuiteConfig_getUuid(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUuid(string uuid) {
    libooklasuitePINVOKE.SuiteConfig_setUuid(swigCPtr, uuid);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getEnableRotN() {
    bool ret = libooklasuitePINVOKE.SuiteConfig_getEnableRotN(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEnableRotN(bool enableRotN) {
    libooklasuitePINVOKE.SuiteConfig_setEnableRotN(swigCPtr, enableRotN);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Binding getBinding() {
    // Unlike the other sub-object getters, this wraps the pointer as an owner, so disposing the
    // Binding calls the native delete for that type.
    Binding ret = new Binding(libooklasuitePINVOKE.SuiteConfig_getBinding(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBinding(Binding binding) {
    libooklasuitePINVOKE.SuiteConfig_setBinding(swigCPtr, Binding.getCPtr(binding));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte getUpdatesPerSecond() {
    // The rate is a byte, so it ranges from 0 to 255.
    byte ret = libooklasuitePINVOKE.SuiteConfig_getUpdatesPerSecond(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUpdatesPerSecond(byte updatesPerSecond) {
    libooklasuitePINVOKE.SuiteConfig_setUpdatesPerSecond(swigCPtr, updatesPerSecond);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public long getUpdateSleepDelay() {
    // Read-only here: this class has no matching setter.
    long ret = libooklasuitePINVOKE.SuiteConfig_getUpdateSleepDelay(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BandwidthMeasureMethod getPrimaryMeasureMethod(StageType stage) {
    // The stage goes out as an int, and the result is cast back to BandwidthMeasureMethod without
    // a range check.
    BandwidthMeasureMethod ret = (BandwidthMeasureMethod)libooklasuitePINVOKE.SuiteConfig_getPrimaryMeasureMethod(swigCPtr, (int)stage);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
