/*
 * Wraps a native server-selection settings object: how many servers to pick, how many pings, the
 * concurrency limit and the latency method. Each instance property reads or writes the native
 * field through the handle on every access, so the .NET side keeps no copy of the values. The
 * static k-prefixed properties read native values that belong to no instance. An ownership flag
 * decides whether Dispose deletes the native object: both public constructors set it, and the
 * internal constructor lets the caller choose.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ServerSelectionConfig : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call that uses the pointer is running,
  /// so the finalizer cannot delete the object in the middle of that call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set to true when Dispose should delete the native object. It is cleared before the delete, so
  /// a second Dispose or a later finalizer cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal ServerSelectionConfig(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ServerSelectionConfig obj) {
    // A null wrapper becomes a zero handle, so callers can pass null straight into native calls
    // without checking it first.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServerSelectionConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer has no work left and is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls on one object run one at a time, so the zero check
    // and the reset of the handle cannot interleave.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ServerSelectionConfig(swigCPtr);
        }
        // The handle is zeroed even for a wrapper that does not own the object, so a repeated
        // Dispose finds zero and does nothing.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Read from native code on each access; the value is not cached.
  /// </summary>
  public static byte kServerCount {
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_kServerCount_get();
    } 
  }

  public static byte kPingCount {
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_kPingCount_get();
    } 
  }

  public static byte kMaxConcurrency {
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_kMaxConcurrency_get();
    } 
  }

  public static string kDefaultLatencyMethod {
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_kDefaultLatencyMethod_get();
    } 
  }

  /// <summary>
  /// Builds the native object from an optional property tree. A failure reported by the native
  /// constructor is raised here as a .NET exception.
  /// </summary>
  public ServerSelectionConfig(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_ServerSelectionConfig__SWIG_0(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ServerSelectionConfig() : this(libooklasuitePINVOKE.new_ServerSelectionConfig__SWIG_1(), true) {
  }

  /// <summary>
  /// Stored as a byte, so values range from 0 to 255.
  /// </summary>
  public byte serverCount {
    set {
      libooklasuitePINVOKE.ServerSelectionConfig_serverCount_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_serverCount_get(swigCPtr);
    } 
  }

  public byte pingCount {
    set {
      libooklasuitePINVOKE.ServerSelectionConfig_pingCount_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_pingCount_get(swigCPtr);
    } 
  }

  public byte maxConcurrency {
    set {
      libooklasuitePINVOKE.ServerSelectionConfig_maxConcurrency_set(swigCPtr, value);
    } 
    get {
      return libooklasuitePINVOKE.ServerSelectionConfig_maxConcurrency_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The enum crosses as an int. Casting it back does not check that the number is a defined
  /// LatencyMethod member.
  /// </summary>
  public LatencyMethod latencyMethod {
    set {
      libooklasuitePINVOKE.ServerSelectionConfig_latencyMethod_set(swigCPtr, (int)value);
    } 
    get {
      return (LatencyMethod)libooklasuitePINVOKE.ServerSelectionConfig_latencyMethod_get(swigCPtr);
    } 
  }

}

}
