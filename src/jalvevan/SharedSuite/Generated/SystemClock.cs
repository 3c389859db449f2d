/*
 * Managed clock over a native object. The public constructor creates that object natively; the
 * base class receives an upcast pointer, while this class keeps the original pointer and its own
 * ownership flag for disposal.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SystemClock : SystemClockBase {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal SystemClock(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SystemClock_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SystemClock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete, so a repeated Dispose cannot free the same
          // native object twice.
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SystemClock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public SystemClock() : this(libooklasuitePINVOKE.new_SystemClock(), true) {
  }

  public override long getEpochTime() {
    long ret = libooklasuitePINVOKE.SystemClock_getEpochTime(swigCPtr);
    // A native error is stored as pending during the call and rethrown here, before the result is
    // returned.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
