/*
 * Wraps a native statistics object held by pointer, creating it from a thread factory and deleting
 * it when disposed or finalized. The factory and lookup methods pass a stage type to the native
 * side as an int. They wrap any returned pointer in an object that owns it. After each native
 * call, any exception the native side recorded is thrown here.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class SuiteStats : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call runs; the handle becomes zero once
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete so a second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnBase;

  internal SuiteStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SuiteStats obj) {
    // A null wrapper becomes a zero pointer for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SuiteStats() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes Dispose between callers and the finalizer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_SuiteStats(swigCPtr);
        }
        // Zeroed even when not owned, so later calls pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SuiteStats(IThreadFactory threadFactory) : this(libooklasuitePINVOKE.new_SuiteStats(IThreadFactory.getCPtr(threadFactory)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public LatencyStats createLatencyStats(StageType stageType) {
    IntPtr cPtr = libooklasuitePINVOKE.SuiteStats_createLatencyStats(swigCPtr, (int)stageType);
    // A zero pointer yields null; otherwise the result owns the native object.
    LatencyStats ret = (cPtr == IntPtr.Zero) ? null : new LatencyStats(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ThroughputStats createThroughputStats(StageType stageType) {
    IntPtr cPtr = libooklasuitePINVOKE.SuiteStats_createThroughputStats(swigCPtr, (int)stageType);
    ThroughputStats ret = (cPtr == IntPtr.Zero) ? null : new ThroughputStats(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StageStats getStageStats(StageType stageType) {
    IntPtr cPtr = libooklasuitePINVOKE.SuiteStats_getStageStats(swigCPtr, (int)stageType);
    StageStats ret = (cPtr == IntPtr.Zero) ? null : new StageStats(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    // Unlike the others, a wrapper is created without a zero check.
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.SuiteStats_toJsonTree(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
