/*
 * Wraps a native suite object behind a managed handle so C# code can drive it. The object is built
 * by one of the create overloads or constructors, given a listener and encryption settings,
 * advanced or cancelled stage by stage, and asked for its configuration, collaborators, readings
 * and statistics. Every instance method passes the stored handle to a libooklasuitePINVOKE entry
 * point, then rethrows any exception the native call left pending before it returns. Returned
 * native objects are wrapped either as owners or not, and that flag decides whether disposing the
 * wrapper deletes native memory. Dispose and the finalizer share one locked path that deletes an
 * owned object at most once and then zeroes the handle.
 */
namespace Jalvevan.SharedSuite.Generated {

public class Suite : global::System.IDisposable {
  /// <summary>
  /// The native pointer is held in a HandleRef so this wrapper stays reachable until each native
  /// call that receives it returns. It becomes a zero handle once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete so that
  /// a later Dispose or the finalizer cannot delete it again.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// All public constructors chain here, as do other wrappers that receive a pointer from native
  /// code; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  internal Suite(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a Suite into native calls. A null Suite becomes a zero handle instead
  /// of throwing, so the native side receives a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Suite obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. The shared
  /// path does not branch on the false flag.
  /// </summary>
  ~Suite() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressed after release so the finalizer does not repeat the work.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance keeps Dispose and the finalizer, or two Dispose calls, from both
    // seeing a live owned pointer.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_Suite(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so every later method call on this
        // wrapper passes a zero pointer to native code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public virtual void setProgressListener(IProgressListener arg0) {
    // A null listener reaches native code as a zero pointer through getCPtr.
    libooklasuitePINVOKE.Suite_setProgressListener(swigCPtr, IProgressListener.getCPtr(arg0));
    // The native side records an exception rather than unwinding into managed code, so the check
    // must come straight after the call to rethrow it here; the same check follows most calls
    // below.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IProgressListener getProgressListener() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getProgressListener(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper is created with its ownership flag set to
    // true.
    IProgressListener ret = (cPtr == global::System.IntPtr.Zero) ? null : new IProgressListener(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void startNextStage() {
    libooklasuitePINVOKE.Suite_startNextStage(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getCurrentStage() {
    int ret = libooklasuitePINVOKE.Suite_getCurrentStage(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual StageType getCurrentStageType() {
    // The native int is cast to StageType without a range check, so an unexpected value arrives as
    // an undefined enum member instead of an error.
    StageType ret = (StageType)libooklasuitePINVOKE.Suite_getCurrentStageType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SuiteConfig getConfig() {
    // Unlike the neighbouring getters, there is no zero check here: a wrapper with its ownership
    // flag set is always returned.
    SuiteConfig ret = new SuiteConfig(libooklasuitePINVOKE.Suite_getConfig(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SuiteServer getServerUnderTest() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getServerUnderTest(swigCPtr);
    SuiteServer ret = (cPtr == global::System.IntPtr.Zero) ? null : new SuiteServer(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISocketFactory getSocketFactory() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getSocketFactory(swigCPtr);
    ISocketFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISocketFactory(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SuiteClock getClock() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getClock(swigCPtr);
    SuiteClock ret = (cPtr == global::System.IntPtr.Zero) ? null : new SuiteClock(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IThreadFactory getThreadFactory() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getThreadFactory(swigCPtr);
    IThreadFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new IThreadFactory(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike the getters above it, so a subclass cannot override it.
  /// </summary>
  public IFactory getHttpFactory() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getHttpFactory(swigCPtr);
    IFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new IFactory(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reading is passed as a zero pointer.
  /// </summary>
  public virtual void setFinalReadingForStage(Reading reading) {
    libooklasuitePINVOKE.Suite_setFinalReadingForStage(swigCPtr, Reading.getCPtr(reading));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t getFinalReadingForStage(StageType type) {
    // The stage type goes over as its int value. The result is always an owning wrapper of an
    // opaque pointer type, never null.
    SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t ret = new SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t(libooklasuitePINVOKE.Suite_getFinalReadingForStage(swigCPtr, (int)type), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The create overloads differ from the constructors below: a zero native pointer yields null
  /// rather than a wrapper around zero. This form is the only create overload that passes
  /// httpFactory, and any null argument reaches native code as a zero pointer.
  /// </summary>
  public static Suite create(SuiteConfig config, ISocketFactory socketFactory, SuiteClock clock, IThreadFactory threadFactory, IFactory httpFactory) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_create__SWIG_0(SuiteConfig.getCPtr(config), ISocketFactory.getCPtr(socketFactory), SuiteClock.getCPtr(clock), IThreadFactory.getCPtr(threadFactory), IFactory.getCPtr(httpFactory));
    Suite ret = (cPtr == global::System.IntPtr.Zero) ? null : new Suite(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Suite create(SuiteConfig config, ISocketFactory socketFactory, SuiteClock clock, IThreadFactory threadFactory) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_create__SWIG_1(SuiteConfig.getCPtr(config), ISocketFactory.getCPtr(socketFactory), SuiteClock.getCPtr(clock), IThreadFactory.getCPtr(threadFactory));
    Suite ret = (cPtr == global::System.IntPtr.Zero) ? null : new Suite(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds from a Session rather than from separate collaborators. A null session or config
  /// reaches native code as a zero pointer.
  /// </summary>
  public static Suite create(Session session, SuiteConfig config) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_create__SWIG_2(Session.getCPtr(session), SuiteConfig.getCPtr(config));
    Suite ret = (cPtr == global::System.IntPtr.Zero) ? null : new Suite(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Suite create(Session session) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_create__SWIG_3(Session.getCPtr(session));
    Suite ret = (cPtr == global::System.IntPtr.Zero) ? null : new Suite(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void cancelStage() {
    libooklasuitePINVOKE.Suite_cancelStage(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRotNUnsupported() {
    libooklasuitePINVOKE.Suite_setRotNUnsupported(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setEncryptionUnsupported() {
    libooklasuitePINVOKE.Suite_setEncryptionUnsupported(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null encryptor is passed through as a zero pointer.
  /// </summary>
  public void setEncryptor(IEncryptor encryptor) {
    libooklasuitePINVOKE.Suite_setEncryptor(swigCPtr, IEncryptor.getCPtr(encryptor));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void enableSoftwareAESEncryptor() {
    libooklasuitePINVOKE.Suite_enableSoftwareAESEncryptor(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t createCommandEncryptor() {
    // Always returns a wrapper that owns its pointer, even if that pointer is zero, because
    // nothing here checks it.
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t(libooklasuitePINVOKE.Suite_createCommandEncryptor(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ISocket.InterfaceInfo getInterfaceInfo() {
    // The result is the InterfaceInfo type nested in ISocket, wrapped as an owner and never null.
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.Suite_getInterfaceInfo(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isKernelModuleAvailable() {
    bool ret = libooklasuitePINVOKE.Suite_isKernelModuleAvailable(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SuiteStats getSuiteStats() {
    // The statistics wrapper may be null when native code returns a zero pointer; callers must
    // check before use.
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getSuiteStats(swigCPtr);
    SuiteStats ret = (cPtr == global::System.IntPtr.Zero) ? null : new SuiteStats(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StageStats getStageStats(StageType stageType) {
    // Statistics are looked up per stage by the enum's int value; a zero pointer yields null.
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getStageStats(swigCPtr, (int)stageType);
    StageStats ret = (cPtr == global::System.IntPtr.Zero) ? null : new StageStats(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getSuiteStatsJson() {
    // The native string is marshalled into a managed string before the pending-exception check
    // runs.
    string ret = libooklasuitePINVOKE.Suite_getSuiteStatsJson(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getStageStatsJson(StageType stageType) {
    string ret = libooklasuitePINVOKE.Suite_getStageStatsJson(swigCPtr, (int)stageType);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike create, a zero native pointer still yields a wrapper, one that holds a zero handle. The
  /// exception check runs after the chained constructor has already stored the handle.
  /// </summary>
  public Suite(SuiteConfig config, ISocketFactory socketFactory, SuiteClock clock, IThreadFactory threadFactory, IFactory httpFactory) : this(libooklasuitePINVOKE.new_Suite__SWIG_0(SuiteConfig.getCPtr(config), ISocketFactory.getCPtr(socketFactory), SuiteClock.getCPtr(clock), IThreadFactory.getCPtr(threadFactory), IFactory.getCPtr(httpFactory)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Suite(SuiteConfig config, ISocketFactory socketFactory, SuiteClock clock, IThreadFactory threadFactory) : this(libooklasuitePINVOKE.new_Suite__SWIG_1(SuiteConfig.getCPtr(config), ISocketFactory.getCPtr(socketFactory), SuiteClock.getCPtr(clock), IThreadFactory.getCPtr(threadFactory)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// sizeNeeded is passed through unchanged. The buffer is wrapped with its ownership flag false,
  /// so disposing the wrapper never deletes it, and a zero pointer becomes null.
  /// </summary>
  public SWIGTYPE_p_unsigned_char getRandomData(uint sizeNeeded) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Suite_getRandomData(swigCPtr, sizeNeeded);
    SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
