/*
 * Forwards HTTP request setup and sending to a native request object through P/Invoke. A caller
 * configures the request with setUrl, setMethod, setPostPayload and setMaxResponseSize, each of
 * which returns the native side's bool result, and then calls send. After every native call the
 * wrapper checks for an exception the native side recorded and rethrows it in .NET. When the
 * public constructor builds the wrapper, it owns the native object and deletes it on disposal.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An HTTP request the engine can send; HttpFactory implements it. No delegates are registered with
/// native code.
/// </summary>
public class IRequest : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IRequest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRequest() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Clearing the ownership flag before deleting, and zeroing the handle afterwards, makes a
      // second Dispose call, or the finalizer after Dispose, a no-op.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a fresh native request and marks it owned, so Dispose deletes it.
  /// </summary>
  public IRequest() : this(libooklasuitePINVOKE.new_IRequest(), true) {
  }

  public virtual void send() {
    libooklasuitePINVOKE.IRequest_send(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool setUrl(string uri) {
    bool ret = libooklasuitePINVOKE.IRequest_setUrl(swigCPtr, uri);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool setMethod(IRequest.Method method) {
    // The enum crosses to native code as its int value: GET is 0 and POST is 1.
    bool ret = libooklasuitePINVOKE.IRequest_setMethod(swigCPtr, (int)method);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool setPostPayload(string body, string contentType) {
    bool ret = libooklasuitePINVOKE.IRequest_setPostPayload(swigCPtr, body, contentType);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool setMaxResponseSize(long maxResponseSize) {
    bool ret = libooklasuitePINVOKE.IRequest_setMaxResponseSize(swigCPtr, maxResponseSize);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getUuid() {
    string ret = libooklasuitePINVOKE.IRequest_getUuid(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protected, so only subclasses can ask the native side whether the request is valid.
  /// </summary>
  protected virtual bool isValid() {
    bool ret = libooklasuitePINVOKE.IRequest_isValid(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public enum Method {
    GET = 0,
    POST = 1
  }

}

}
