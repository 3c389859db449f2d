/*
 * Wraps a native record of an accept timeout and a message; each access reads or writes the native
 * object through interop. All three constructors create an owned native object, and disposal
 * deletes it once and then zeroes the handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class GDPR : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GDPR(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GDPR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GDPR() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Guarded by a lock and run the same way from Dispose and from the finalizer. A second call
  /// finds a zero handle and returns.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_GDPR(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The int is passed straight through; the managed side applies no unit or range to it.
  /// </summary>
  public int acceptTimeout { set { libooklasuitePINVOKE.GDPR_acceptTimeout_set(swigCPtr, value); } get { return libooklasuitePINVOKE.GDPR_acceptTimeout_get(swigCPtr); } }

  public string message {
    set {
      libooklasuitePINVOKE.GDPR_message_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.GDPR_message_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The forms with fewer arguments call separate native entries rather than forwarding to this
  /// one.
  /// </summary>
  public GDPR(int acceptTimeout_, string message_) : this(libooklasuitePINVOKE.new_GDPR__SWIG_0(acceptTimeout_, message_), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public GDPR(int acceptTimeout_) : this(libooklasuitePINVOKE.new_GDPR__SWIG_1(acceptTimeout_), true) {
  }

  public GDPR() : this(libooklasuitePINVOKE.new_GDPR__SWIG_2(), true) {
  }

}

}
