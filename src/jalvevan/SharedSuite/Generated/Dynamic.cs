/*
 * Wraps a native object that holds a StableStopConfig and a nested Scaling made of upload and
 * download ConnectionScaling values, and exposes both through properties that call native getters
 * and setters on every access. It has three ways to build one besides the default constructor:
 * from individual scalar and flag arguments plus the two scalings, from a ready StableStopConfig
 * plus the two scalings, or from a tree handle. The nested Scaling class follows the same
 * handle-and-ownership pattern as the outer class. Wrappers returned by the property getters never
 * own what they point to.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Dynamic : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Dynamic(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Dynamic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Dynamic() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Dynamic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Dynamic() : this(libooklasuitePINVOKE.new_Dynamic__SWIG_0(), true) {
  }

  /// <summary>
  /// The scalar and flag arguments are passed by value, and the two ConnectionScaling arguments by
  /// handle, so a null one arrives as a zero pointer. Any error the native constructor records is
  /// rethrown by the check below.
  /// </summary>
  public Dynamic(ushort femaPeriod, ushort semaPeriod, ushort stopCount, ushort stopDelta, bool isStableStopEnabled, bool isStableStopReportEnabled, ConnectionScaling upload, ConnectionScaling download, bool isStableStopLoggingEnabled, bool isAverageUsedForStop) : this(libooklasuitePINVOKE.new_Dynamic__SWIG_1(femaPeriod, semaPeriod, stopCount, stopDelta, isStableStopEnabled, isStableStopReportEnabled, ConnectionScaling.getCPtr(upload), ConnectionScaling.getCPtr(download), isStableStopLoggingEnabled, isAverageUsedForStop), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same three-part construction as the overload above, except that the stable-stop settings
  /// arrive as one object handle instead of separate arguments.
  /// </summary>
  public Dynamic(StableStopConfig stableStop, ConnectionScaling upload, ConnectionScaling download) : this(libooklasuitePINVOKE.new_Dynamic__SWIG_2(StableStopConfig.getCPtr(stableStop), ConnectionScaling.getCPtr(upload), ConnectionScaling.getCPtr(download)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the tree handle is passed, and the native constructor's pending error, if any, is
  /// rethrown.
  /// </summary>
  public Dynamic(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_Dynamic__SWIG_3(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public StableStopConfig stableStop {
    set {
      // Only the handle of value is sent. The managed StableStopConfig keeps its own ownership
      // flag and remains the caller's to dispose.
      libooklasuitePINVOKE.Dynamic_stableStop_set(swigCPtr, StableStopConfig.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.Dynamic_stableStop_get(swigCPtr);
      // A zero native pointer yields null. Otherwise each read creates a fresh non-owning wrapper,
      // so two reads give two distinct managed objects.
      StableStopConfig ret = (cPtr == IntPtr.Zero) ? null : new StableStopConfig(cPtr, false);
      return ret;
    } 
  }

  public Scaling scaling {
    set {
      libooklasuitePINVOKE.Dynamic_scaling_set(swigCPtr, Dynamic.Scaling.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.Dynamic_scaling_get(swigCPtr);
      Scaling ret = (cPtr == IntPtr.Zero) ? null : new Scaling(cPtr, false);
      return ret;
    } 
  }


  /// <summary>
  /// Instances returned by Dynamic.scaling do not own their memory, while instances made through
  /// the public constructors do, and free it on Dispose.
  /// </summary>
  public class Scaling : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Scaling(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Scaling obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Scaling() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libooklasuitePINVOKE.delete_Dynamic_Scaling(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public ConnectionScaling upload {
      set {
        libooklasuitePINVOKE.Dynamic_Scaling_upload_set(swigCPtr, ConnectionScaling.getCPtr(value));
      } 
      get {
        IntPtr cPtr = libooklasuitePINVOKE.Dynamic_Scaling_upload_get(swigCPtr);
        // Same rule as the outer getters: null for a zero pointer, otherwise a new wrapper that
        // never deletes the pointer.
        ConnectionScaling ret = (cPtr == IntPtr.Zero) ? null : new ConnectionScaling(cPtr, false);
        return ret;
      } 
    }

    public ConnectionScaling download {
      set {
        libooklasuitePINVOKE.Dynamic_Scaling_download_set(swigCPtr, ConnectionScaling.getCPtr(value));
      } 
      get {
        IntPtr cPtr = libooklasuitePINVOKE.Dynamic_Scaling_download_get(swigCPtr);
        ConnectionScaling ret = (cPtr == IntPtr.Zero) ? null : new ConnectionScaling(cPtr, false);
        return ret;
      } 
    }

    public Scaling() : this(libooklasuitePINVOKE.new_Dynamic_Scaling__SWIG_0(), true) {
    }

    /// <summary>
    /// Null scalings become zero handles, and a native error recorded during construction is
    /// rethrown.
    /// </summary>
    public Scaling(ConnectionScaling upload_, ConnectionScaling download_) : this(libooklasuitePINVOKE.new_Dynamic_Scaling__SWIG_1(ConnectionScaling.getCPtr(upload_), ConnectionScaling.getCPtr(download_)), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}
}
