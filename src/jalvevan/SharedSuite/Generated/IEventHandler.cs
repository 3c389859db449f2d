/*
 * Wraps a native completion handler with a single call, onComplete. It passes a request id string
 * and a response object to native code and rethrows any exception native code recorded.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IEventHandler : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null response is sent as a zero pointer. After Dispose, this call passes a zero handle for
  /// the handler itself.
  /// </summary>
  public virtual void onComplete(string requestUuid, IResponse response) {
    libooklasuitePINVOKE.IEventHandler_onComplete(swigCPtr, requestUuid, IResponse.getCPtr(response));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
