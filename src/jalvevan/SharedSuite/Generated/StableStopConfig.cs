/*
 * Holds the native settings object used to build a StableStop. Each field is exposed as a property
 * that reads or writes the native value on every access, with no managed copy. A config can be
 * built empty, from eight explicit values, or from an optional property tree. Of the three, only
 * the tree path checks for a native error.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class StableStopConfig : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived types can read and clear the same ownership flag in their own
  /// disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal StableStopConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StableStopConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StableStopConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one just drops its pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_StableStopConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every value comes from the native constructor's defaults.
  /// </summary>
  public StableStopConfig() : this(libooklasuitePINVOKE.new_StableStopConfig__SWIG_0(), true) {
  }

  /// <summary>
  /// Arguments go in declared order to the native constructor with no managed-side checks; each
  /// ushort limits its value to 0 through 65535.
  /// </summary>
  public StableStopConfig(ushort femaPeriod, ushort semaPeriod, ushort stopCount, ushort stopDelta, bool isEnabled, bool isReportEnabled, bool isLoggingEnabled, bool isAverageUsedForStop) : this(libooklasuitePINVOKE.new_StableStopConfig__SWIG_1(femaPeriod, semaPeriod, stopCount, stopDelta, isEnabled, isReportEnabled, isLoggingEnabled, isAverageUsedForStop), true) {
  }

  /// <summary>
  /// A null tree wrapper is sent as a null pointer; an error raised natively while reading the tree
  /// is rethrown here as a managed exception.
  /// </summary>
  public StableStopConfig(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_StableStopConfig__SWIG_2(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Setter and getter forward directly, so a written value is what the native object next reads;
  /// no pending-exception check is made on these properties.
  /// </summary>
  public ushort fastEmaPeriod {
    set {
      libooklasuitePINVOKE.StableStopConfig_fastEmaPeriod_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_fastEmaPeriod_get(swigCPtr);
    } 
  }

  public ushort slowEmaPeriod {
    set {
      libooklasuitePINVOKE.StableStopConfig_slowEmaPeriod_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_slowEmaPeriod_get(swigCPtr);
    } 
  }

  public ushort stopCount {
    set {
      libooklasuitePINVOKE.StableStopConfig_stopCount_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_stopCount_get(swigCPtr);
    } 
  }

  public ushort stopDelta {
    set {
      libooklasuitePINVOKE.StableStopConfig_stopDelta_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_stopDelta_get(swigCPtr);
    } 
  }

  public bool isEnabled {
    set {
      libooklasuitePINVOKE.StableStopConfig_isEnabled_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_isEnabled_get(swigCPtr);
    } 
  }

  public bool isReportEnabled {
    set {
      libooklasuitePINVOKE.StableStopConfig_isReportEnabled_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_isReportEnabled_get(swigCPtr);
    } 
  }

  public bool isLoggingEnabled {
    set {
      libooklasuitePINVOKE.StableStopConfig_isLoggingEnabled_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_isLoggingEnabled_get(swigCPtr);
    } 
  }

  public bool isAverageUsedForStop {
    set {
      libooklasuitePINVOKE.StableStopConfig_isAverageUsedForStop_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.StableStopConfig_isAverageUsedForStop_get(swigCPtr);
    } 
  }

}

}
