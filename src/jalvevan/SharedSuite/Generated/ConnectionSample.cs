/*
 * Wraps a native sample holding two 64-bit values, elapsed and bytes, each read and written
 * straight through to the native object. The wrapper owns the objects it constructs and deletes
 * them once, on Dispose or on finalization. Every property access rethrows a pending native
 * exception.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ConnectionSample : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ConnectionSample(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionSample() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle after the delete means any later property call passes a zero pointer to
  /// native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ConnectionSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long elapsed {
    set {
      libooklasuitePINVOKE.ConnectionSample_elapsed_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = libooklasuitePINVOKE.ConnectionSample_elapsed_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long bytes {
    set {
      libooklasuitePINVOKE.ConnectionSample_bytes_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = libooklasuitePINVOKE.ConnectionSample_bytes_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The two arguments go to the native constructor in order; for example, new
  /// ConnectionSample(250, 4096) passes 250 and then 4096. Unlike the property accessors,
  /// construction is not followed by a pending-exception check.
  /// </summary>
  public ConnectionSample(long time, long data) : this(libooklasuitePINVOKE.new_ConnectionSample(time, data), true) {
  }

}

}
