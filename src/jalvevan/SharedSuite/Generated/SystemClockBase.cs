/*
 * Base clock wrapper that forwards every time query to a native object and rethrows any error the
 * native call left pending. It passes an upcast pointer to ISystemClock and keeps its own handle
 * and ownership flag, so disposal frees this level's object first and then lets the base release
 * its own handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SystemClockBase : ISystemClock {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always gets true for ownership; only swigCMemOwnDerived follows the caller's
  /// cMemoryOwn.
  /// </summary>
  internal SystemClockBase(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SystemClockBase_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SystemClockBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The whole sequence runs under lock(this). The first call deletes the object and zeroes the
  /// handle, so a second call finds IntPtr.Zero and only reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SystemClockBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Static property: each read fetches the string again from native code; no value is cached on
  /// the managed side.
  /// </summary>
  public static string kClockMonotonic {
    get {
      return libooklasuitePINVOKE.SystemClockBase_kClockMonotonic_get();
    } 
  }

  public static string kClockTimeOfDay {
    get {
      return libooklasuitePINVOKE.SystemClockBase_kClockTimeOfDay_get();
    } 
  }

  public override long getCurrentTimeMicroSeconds() {
    long ret = libooklasuitePINVOKE.SystemClockBase_getCurrentTimeMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There are two native entry points, one with includeMilliSecs and one without; the
  /// parameterless overload leaves the choice to native code.
  /// </summary>
  public override string getCurrentTimeStamp(bool includeMilliSecs) {
    string ret = libooklasuitePINVOKE.SystemClockBase_getCurrentTimeStamp__SWIG_0(swigCPtr, includeMilliSecs);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getCurrentTimeStamp() {
    string ret = libooklasuitePINVOKE.SystemClockBase_getCurrentTimeStamp__SWIG_1(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long getMonotonicMicroSeconds() {
    long ret = libooklasuitePINVOKE.SystemClockBase_getMonotonicMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like each instance method here, it checks the pending-exception flag after the call and throws
  /// the stored exception if one is set.
  /// </summary>
  public override string getMonotonicClockType() {
    string ret = libooklasuitePINVOKE.SystemClockBase_getMonotonicClockType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
