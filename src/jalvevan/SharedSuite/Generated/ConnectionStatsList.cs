/*
 * Wraps a native list of connection statistics in a managed class whose methods pass the held
 * handle to libooklasuitePINVOKE calls. Whether the native object is deleted on Dispose or
 * finalization depends on the ownership flag. Objects returned by getStatsList, toJsonTree and
 * getServer are created as owners of their native results.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ConnectionStatsList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native object on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConnectionStatsList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionStatsList obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer rather than
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionStatsList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Explicit Dispose and the finalizer can race, so the lock keeps deletion to one pass.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before deleting stops a second call from deleting again.
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ConnectionStatsList(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool empty() {
    return libooklasuitePINVOKE.ConnectionStatsList_empty(swigCPtr);
  }

  public void push_back(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStats_t stats) {
    libooklasuitePINVOKE.ConnectionStatsList_push_back(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStats_t.getCPtr(stats));
    // Errors raised natively are queued during the call and rethrown here.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeConnectionStatsPtr getStatsList() {
    DequeConnectionStatsPtr ret = new DequeConnectionStatsPtr(libooklasuitePINVOKE.ConnectionStatsList_getStatsList(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.ConnectionStatsList_toJsonTree(swigCPtr), true);
    return ret;
  }

  public virtual Server getServer(int index) {
    Server ret = new Server(libooklasuitePINVOKE.ConnectionStatsList_getServer(swigCPtr, index), true);
    return ret;
  }

  public virtual int getServerCount() {
    int ret = libooklasuitePINVOKE.ConnectionStatsList_getServerCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Creates a new native list that this wrapper owns.
  /// </summary>
  public ConnectionStatsList() : this(libooklasuitePINVOKE.new_ConnectionStatsList(), true) {
  }

}

}
