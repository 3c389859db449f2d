/*
 * Wraps a native session whose single operation, createRequest, hands back a new IRequest. The
 * session can be created fresh by the public constructor, which owns it, or wrapped around an
 * existing pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A group of HTTP requests sharing one handler; HttpFactory implements it. No delegates are
/// registered with native code.
/// </summary>
public class ISession : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISession(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISession obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISession() {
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
          libooklasuitePINVOKE.delete_ISession(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ISession() : this(libooklasuitePINVOKE.new_ISession(), true) {
  }

  public virtual IRequest createRequest() {
    // A zero pointer from native code becomes null, and any other pointer is wrapped as owned, so
    // the caller must dispose the returned request. A pending native exception is still thrown
    // after that wrapping.
    IntPtr cPtr = libooklasuitePINVOKE.ISession_createRequest(swigCPtr);
    IRequest ret = (cPtr == IntPtr.Zero) ? null : new IRequest(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
