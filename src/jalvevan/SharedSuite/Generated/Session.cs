/*
 * Wraps a native test session built from an HTTP factory and, optionally, a JSON configuration.
 * Paired get and set methods swap its collaborators: thread, socket and HTTP factories, clock,
 * analytics tracker, server list and selection result. Setters, parse and the JSON constructor
 * check for a native failure and raise it as an exception. Most getters do not check. Getters
 * differ in ownership: uniqueConfig, getSelectionResult, getCreateTimestamp and the interface
 * getters return owned wrappers. getServers and the suite getter return non-owning ones, so
 * disposing them leaves the native data in place.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Session : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Protected, unlike the flag in ServerSelectionResult, so subclasses can see and change
  /// ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal Session(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Session obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Session() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Session(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes the JSON text to the native constructor. A parse failure reported there is rethrown
  /// here as a .NET exception.
  /// </summary>
  public Session(IFactory httpFactory, string json) : this(libooklasuitePINVOKE.new_Session__SWIG_0(IFactory.getCPtr(httpFactory), json), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes no exception check, unlike the JSON overload.
  /// </summary>
  public Session(IFactory httpFactory) : this(libooklasuitePINVOKE.new_Session__SWIG_1(IFactory.getCPtr(httpFactory)), true) {
  }

  /// <summary>
  /// The bool comes straight from native code. Failures that native code records are thrown instead
  /// of being returned as false.
  /// </summary>
  public bool parse(string json) {
    bool ret = libooklasuitePINVOKE.Session_parse(swigCPtr, json);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SuiteConfig uniqueConfig() {
    // Each call returns a new wrapper that owns its native object, so the caller must dispose it.
    SuiteConfig ret = new SuiteConfig(libooklasuitePINVOKE.Session_uniqueConfig(swigCPtr), true);
    return ret;
  }

  public VectorServerConfig getServers() {
    // Non-owning and never null: unlike the interface getters, there is no zero-pointer check.
    VectorServerConfig ret = new VectorServerConfig(libooklasuitePINVOKE.Session_getServers(swigCPtr), false);
    return ret;
  }

  public void setServers(VectorServerConfig servers) {
    libooklasuitePINVOKE.Session_setServers(swigCPtr, VectorServerConfig.getCPtr(servers));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public IThreadFactory getThreadFactory() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Session_getThreadFactory(swigCPtr);
    // A zero pointer yields null. Otherwise the wrapper is owned, so each call returns a separate
    // object that should be disposed.
    IThreadFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new IThreadFactory(cPtr, true);
    return ret;
  }

  public void setThreadFactory(IThreadFactory threadFactory) {
    libooklasuitePINVOKE.Session_setThreadFactory(swigCPtr, IThreadFactory.getCPtr(threadFactory));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public SuiteClock getClock() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Session_getClock(swigCPtr);
    // Same null and ownership rule as getThreadFactory.
    SuiteClock ret = (cPtr == global::System.IntPtr.Zero) ? null : new SuiteClock(cPtr, true);
    return ret;
  }

  public void setClock(SuiteClock clock) {
    libooklasuitePINVOKE.Session_setClock(swigCPtr, SuiteClock.getCPtr(clock));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ISocketFactory getSocketFactory() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Session_getSocketFactory(swigCPtr);
    // Same null and ownership rule as getThreadFactory.
    ISocketFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISocketFactory(cPtr, true);
    return ret;
  }

  public void setSocketFactory(ISocketFactory socketFactory) {
    libooklasuitePINVOKE.Session_setSocketFactory(swigCPtr, ISocketFactory.getCPtr(socketFactory));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ServerSelectionResult getSelectionResult() {
    // Owned and never null; there is no zero check here.
    ServerSelectionResult ret = new ServerSelectionResult(libooklasuitePINVOKE.Session_getSelectionResult(swigCPtr), true);
    return ret;
  }

  public void setSelectionResult(ServerSelectionResult selectionResult) {
    // A null result is passed as a zero handle through getCPtr.
    libooklasuitePINVOKE.Session_setSelectionResult(swigCPtr, ServerSelectionResult.getCPtr(selectionResult));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public IFactory getHttpFactory() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Session_getHttpFactory(swigCPtr);
    // Same null and ownership rule as getThreadFactory.
    IFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new IFactory(cPtr, true);
    return ret;
  }

  public void setHttpFactory(IFactory factory) {
    libooklasuitePINVOKE.Session_setHttpFactory(swigCPtr, IFactory.getCPtr(factory));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAnalyticsTracker(IAnalyticsTracker tracker) {
    libooklasuitePINVOKE.Session_setAnalyticsTracker(swigCPtr, IAnalyticsTracker.getCPtr(tracker));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public IAnalyticsTracker getAnalyticsTracker() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.Session_getAnalyticsTracker(swigCPtr);
    // Same null and ownership rule as getThreadFactory.
    IAnalyticsTracker ret = (cPtr == global::System.IntPtr.Zero) ? null : new IAnalyticsTracker(cPtr, true);
    return ret;
  }

  public SuiteConfig suite {
    set {
      // A null value is passed as a zero handle.
      libooklasuitePINVOKE.Session_suite_set(swigCPtr, SuiteConfig.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The config stays with the session, so the wrapper does not own it.
      SuiteConfig ret = new SuiteConfig(libooklasuitePINVOKE.Session_suite_get(swigCPtr), false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_time_t getCreateTimestamp() {
    // The time value comes back as an opaque owned handle rather than a .NET number.
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(libooklasuitePINVOKE.Session_getCreateTimestamp(swigCPtr), true);
    return ret;
  }

}

}
