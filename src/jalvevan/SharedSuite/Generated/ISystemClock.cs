/*
 * Exposes a native clock: wall-clock time in microseconds, formatted timestamps, a monotonic
 * counter with a name for its clock type, and an epoch time. Every getter calls through P/Invoke
 * and then rethrows any pending native exception, so a failure surfaces as a .NET exception rather
 * than as a stray value.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native system clock interface; SystemClockBase and SystemClock implement it.
/// </summary>
public class ISystemClock : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISystemClock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISystemClock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISystemClock() {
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
          libooklasuitePINVOKE.delete_ISystemClock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The reading is a signed 64-bit microsecond count; for example, 1,500,000 microseconds is 1.5
  /// seconds.
  /// </summary>
  public virtual long getCurrentTimeMicroSeconds() {
    long ret = libooklasuitePINVOKE.ISystemClock_getCurrentTimeMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag selects whether milliseconds appear in the timestamp; the overload without it leaves
  /// that choice to the native default.
  /// </summary>
  public virtual string getCurrentTimeStamp(bool includeMilliSecs) {
    string ret = libooklasuitePINVOKE.ISystemClock_getCurrentTimeStamp__SWIG_0(swigCPtr, includeMilliSecs);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCurrentTimeStamp() {
    string ret = libooklasuitePINVOKE.ISystemClock_getCurrentTimeStamp__SWIG_1(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Subtracting two monotonic readings gives an interval that wall-clock changes do not affect:
  /// 3,200,000 minus 1,200,000 gives 2,000,000 microseconds, or 2 seconds.
  /// </summary>
  public virtual long getMonotonicMicroSeconds() {
    long ret = libooklasuitePINVOKE.ISystemClock_getMonotonicMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getMonotonicClockType() {
    string ret = libooklasuitePINVOKE.ISystemClock_getMonotonicClockType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getEpochTime() {
    long ret = libooklasuitePINVOKE.ISystemClock_getEpochTime(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
