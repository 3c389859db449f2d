/*
 * Wraps a native clock that the suite uses for timing. It is built from a ThroughputClockType and
 * an inner ISystemClock, and it reports elapsed microseconds, the current Timestamp and its clock
 * kind. Two static overloads format an ISO 8601 date string, one with no argument and one from a
 * time_t wrapper. Disposal follows the same once-only, locked delete as the other wrappers.
 */
namespace Jalvevan.SharedSuite.Generated {

public class SuiteClock : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal SuiteClock(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SuiteClock obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SuiteClock() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serializes Dispose with the finalizer, and clearing the flag first keeps the delete
    // from running twice.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_SuiteClock(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum is sent as an int and a null innerClock as a zero pointer. No pending-exception check
  /// follows this constructor.
  /// </summary>
  public SuiteClock(ThroughputClockType clockType, ISystemClock innerClock) : this(libooklasuitePINVOKE.new_SuiteClock((int)clockType, ISystemClock.getCPtr(innerClock)), true) {
  }

  public long getElapsedMicroSeconds() {
    long ret = libooklasuitePINVOKE.SuiteClock_getElapsedMicroSeconds(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Timestamp now() {
    // Always returns an owning Timestamp wrapper; nothing checks for a zero pointer.
    Timestamp ret = new Timestamp(libooklasuitePINVOKE.SuiteClock_now(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ThroughputClockType getClockType() {
    ThroughputClockType ret = (ThroughputClockType)libooklasuitePINVOKE.SuiteClock_getClockType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getMonotonicClockType() {
    string ret = libooklasuitePINVOKE.SuiteClock_getMonotonicClockType(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload skips the pending-exception check, so any native failure is not rethrown here.
  /// </summary>
  public static string formatISO8601date() {
    string ret = libooklasuitePINVOKE.SuiteClock_formatISO8601date__SWIG_0();
    return ret;
  }

  public static string formatISO8601date(SWIGTYPE_p_time_t dt) {
    // A null dt is passed to native code as a zero pointer.
    string ret = libooklasuitePINVOKE.SuiteClock_formatISO8601date__SWIG_1(SWIGTYPE_p_time_t.getCPtr(dt));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
