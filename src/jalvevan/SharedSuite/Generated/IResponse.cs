/*
 * Reads the result of a native HTTP response: whether it succeeded, its status code, body text,
 * content type and an Error object. Each accessor calls through P/Invoke and then rethrows any
 * exception the native side left pending. The public constructor creates and owns a new native
 * response, while the internal one wraps an existing pointer with the ownership the caller states.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The response handed to an IEventHandler; HttpFactory implements it. No delegates are registered
/// with native code.
/// </summary>
public class IResponse : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IResponse(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResponse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResponse() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The zero-handle check makes repeated disposal harmless, and only an owning wrapper deletes
      // the native object.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IResponse(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IResponse() : this(libooklasuitePINVOKE.new_IResponse(), true) {
  }

  public virtual bool success() {
    bool ret = libooklasuitePINVOKE.IResponse_success(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int responseCode() {
    int ret = libooklasuitePINVOKE.IResponse_responseCode(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string contentText() {
    string ret = libooklasuitePINVOKE.IResponse_contentText(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string contentType() {
    string ret = libooklasuitePINVOKE.IResponse_contentType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Error error() {
    // The result is wrapped as owned without a zero check, so it is never null and disposing it
    // deletes that native Error. The wrapper is built before any pending exception is rethrown.
    Error ret = new Error(libooklasuitePINVOKE.IResponse_error(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
