/*
 * Wraps a native server selection built from a Session, using the same pointer-and-ownership
 * scheme as the other wrappers: the public constructor owns the native object, and Dispose frees
 * it once. After each native call, any pending native exception is rethrown in C#.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Runs server selection for a session: every server is pinged and the results are ranked by
/// latency.
/// </summary>
public class ServerSelection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ServerSelection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ServerSelection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServerSelection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ServerSelection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null session is passed as a zero pointer.
  /// </summary>
  public ServerSelection(Session session) : this(libooklasuitePINVOKE.new_ServerSelection(Session.getCPtr(session)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns when the native call returns; an error it left pending is thrown afterwards.
  /// </summary>
  public void run() {
    libooklasuitePINVOKE.ServerSelection_run(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ServerSelectionResult getResults() {
    IntPtr cPtr = libooklasuitePINVOKE.ServerSelection_getResults(swigCPtr);
    // The result wrapper is borrowed, so disposing it frees nothing; a zero pointer from the
    // native side yields null.
    ServerSelectionResult ret = (cPtr == IntPtr.Zero) ? null : new ServerSelectionResult(cPtr, false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
