/*
 * Wraps a native server-selection outcome: the chosen servers, per-server ping details, a
 * timestamp string and an elapsed count, which can be exported as a JSON string or a property
 * tree. Reads and writes go to native code on every access. After each call the wrapper checks for
 * a native failure and rethrows it as a .NET exception. The vector getters return wrappers that do
 * not own their data, while the tree export returns an owned object. The ownership and Dispose
 * rules are the same as for the other wrappers: clear the flag, delete the object, then zero the
 * handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ServerSelectionResult : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Private, so types derived from this class cannot change whether the native object is deleted.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ServerSelectionResult(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ServerSelectionResult obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServerSelectionResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ServerSelectionResult(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public string toJsonString() {
    string ret = libooklasuitePINVOKE.ServerSelectionResult_toJsonString(swigCPtr);
    // The native side records a failure instead of throwing across the boundary, so it has to be
    // checked after the call returns.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    // The tree wrapper owns its native object. Disposing it frees the tree, and this result is not
    // affected.
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.ServerSelectionResult_toJsonTree(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectorServerConfig selectedServers {
    set {
      // A null vector is passed as a zero handle through getCPtr.
      libooklasuitePINVOKE.ServerSelectionResult_selectedServers_set(swigCPtr, VectorServerConfig.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.ServerSelectionResult_selectedServers_get(swigCPtr);
      // A zero pointer yields null. Otherwise the wrapper is non-owning, so disposing it never
      // frees the native vector, and each read creates a new wrapper.
      VectorServerConfig ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorServerConfig(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public VectorPingDetails pingDetails {
    set {
      libooklasuitePINVOKE.ServerSelectionResult_pingDetails_set(swigCPtr, VectorPingDetails.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.ServerSelectionResult_pingDetails_get(swigCPtr);
      // Same rule as for selectedServers: null on a zero pointer, otherwise a non-owning wrapper.
      VectorPingDetails ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorPingDetails(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string timestamp {
    set {
      libooklasuitePINVOKE.ServerSelectionResult_timestamp_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.ServerSelectionResult_timestamp_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Crosses as a 64-bit integer, with no conversion on either side.
  /// </summary>
  public long elapsed {
    set {
      libooklasuitePINVOKE.ServerSelectionResult_elapsed_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = libooklasuitePINVOKE.ServerSelectionResult_elapsed_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates an empty native result that this wrapper owns and deletes on Dispose.
  /// </summary>
  public ServerSelectionResult() : this(libooklasuitePINVOKE.new_ServerSelectionResult(), true) {
  }

}

}
