/*
 * Wraps a native lock whose lock, unlock and trylock calls each return the native boolean result.
 * It derives from ILock, so it can be used wherever an ILock is expected.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Lock : ILock {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its ILock view, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal Lock(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.Lock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Lock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Lock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base then releases its own handle, inside the same lock.
      base.Dispose(disposing);
    }
  }

  public Lock() : this(libooklasuitePINVOKE.new_Lock(), true) {
  }

  public override bool ralretix_lock() {
    return libooklasuitePINVOKE.Lock_ralretix_lock(swigCPtr);
  }

  public override bool unlock() {
    return libooklasuitePINVOKE.Lock_unlock(swigCPtr);
  }

  public override bool trylock() {
    return libooklasuitePINVOKE.Lock_trylock(swigCPtr);
  }

}

}
