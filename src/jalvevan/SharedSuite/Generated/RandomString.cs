/*
 * Builds a native string generator from a seed and reads the resulting string back. Construction
 * goes through the owning internal constructor, and then any native exception is rethrown.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A string derived from a seed; the same seed always gives the same string.
/// </summary>
public class RandomString : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal RandomString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RandomString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RandomString() {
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
          libooklasuitePINVOKE.delete_RandomString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native object is allocated and wrapped before the pending-exception check. If a failure is
  /// thrown here, the wrapper already owns any nonzero pointer, and its finalizer can still release
  /// it.
  /// </summary>
  public RandomString(string seed) : this(libooklasuitePINVOKE.new_RandomString(seed), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call fetches the string from native code again.
  /// </summary>
  public string getString() {
    string ret = libooklasuitePINVOKE.RandomString_getString(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
