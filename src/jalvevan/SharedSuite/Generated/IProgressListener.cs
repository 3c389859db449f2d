/*
 * Wraps a native progress-listener object so that .NET code can receive callbacks from the native
 * suite by subclassing this class. The public constructor creates and owns a native listener, then
 * finds out by reflection which callbacks a subclass overrides. It hands the native side one
 * delegate for each override. Native callbacks enter through the private SwigDirectorMethod
 * handlers, which wrap the raw pointers in managed objects and call the virtual method. Calls made
 * from .NET go the other way, into the native implementation, and any exception the native side
 * leaves pending is rethrown afterwards.
 */
namespace Jalvevan.SharedSuite.Generated {
using System;
using System.Runtime.InteropServices;

public class IProgressListener : System.IDisposable {
  /// <summary>
  /// The native object's address, wrapped in a HandleRef so this wrapper is not collected while a
  /// native call that uses it is still running; it is reset to zero once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the internal constructor lets
  /// existing native objects be wrapped without taking ownership.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IProgressListener(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing null yields a zero handle, so native calls get a null pointer instead of a
  /// NullReferenceException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IProgressListener obj) {
    return ((obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr);
  }

  ~IProgressListener() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated or concurrent disposal harmless: the second pass
  /// sees Handle == Zero and does nothing. The ownership flag is cleared before the native delete,
  /// so the delete runs at most once. Non-owning wrappers only drop their handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IProgressListener(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public virtual void progress(Suite suite, Reading reading) {
    libooklasuitePINVOKE.IProgressListener_progress(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void complete(Suite suite, Reading reading) {
    libooklasuitePINVOKE.IProgressListener_complete(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void error(Suite suite, Error err) {
    libooklasuitePINVOKE.IProgressListener_error(swigCPtr, Suite.getCPtr(suite), Error.getCPtr(err));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void invalidTimestamp(Suite arg0, InvalidTimestampNotice arg1) {
    // If a subclass overrides invalidTimestamp, the explicit native entry point is used; otherwise
    // the ordinary one is. The same choice is made in ipLookupComplete, serverVersion and
    // cpuMetricReceived.
    if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3)) libooklasuitePINVOKE.IProgressListener_invalidTimestampSwigExplicitIProgressListener(swigCPtr, Suite.getCPtr(arg0), InvalidTimestampNotice.getCPtr(arg1)); else libooklasuitePINVOKE.IProgressListener_invalidTimestamp(swigCPtr, Suite.getCPtr(arg0), InvalidTimestampNotice.getCPtr(arg1));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ipLookupComplete(Suite arg0, string arg1, IpInfo arg2) {
    if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4)) libooklasuitePINVOKE.IProgressListener_ipLookupCompleteSwigExplicitIProgressListener(swigCPtr, Suite.getCPtr(arg0), arg1, IpInfo.getCPtr(arg2)); else libooklasuitePINVOKE.IProgressListener_ipLookupComplete(swigCPtr, Suite.getCPtr(arg0), arg1, IpInfo.getCPtr(arg2));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void serverVersion(Suite arg0, uint arg1, uint arg2, uint arg3, string arg4) {
    if (SwigDerivedClassHasMethod("serverVersion", swigMethodTypes5)) libooklasuitePINVOKE.IProgressListener_serverVersionSwigExplicitIProgressListener(swigCPtr, Suite.getCPtr(arg0), arg1, arg2, arg3, arg4); else libooklasuitePINVOKE.IProgressListener_serverVersion(swigCPtr, Suite.getCPtr(arg0), arg1, arg2, arg3, arg4);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cpuMetricReceived(SWIGTYPE_p_Ralretix__Performance__CpuMetrics metrics) {
    if (SwigDerivedClassHasMethod("cpuMetricReceived", swigMethodTypes6)) libooklasuitePINVOKE.IProgressListener_cpuMetricReceivedSwigExplicitIProgressListener(swigCPtr, SWIGTYPE_p_Ralretix__Performance__CpuMetrics.getCPtr(metrics));
    else libooklasuitePINVOKE.IProgressListener_cpuMetricReceived(swigCPtr, SWIGTYPE_p_Ralretix__Performance__CpuMetrics.getCPtr(metrics));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership is true, so Dispose or the finalizer deletes the native listener.
  /// SwigDirectorConnect must run after the handle is set, because it passes swigCPtr to native
  /// code.
  /// </summary>
  public IProgressListener() : this(libooklasuitePINVOKE.new_IProgressListener(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A delegate is created only for a method the runtime type overrides. The rest stay null and
    // are passed as null, so the native side gets no callback into .NET for them.
    if (SwigDerivedClassHasMethod("progress", swigMethodTypes0)) swigDelegate0 = new SwigDelegateIProgressListener_0(SwigDirectorMethodprogress);
    if (SwigDerivedClassHasMethod("complete", swigMethodTypes1)) swigDelegate1 = new SwigDelegateIProgressListener_1(SwigDirectorMethodcomplete);
    if (SwigDerivedClassHasMethod("error", swigMethodTypes2)) swigDelegate2 = new SwigDelegateIProgressListener_2(SwigDirectorMethoderror);
    if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3)) swigDelegate3 = new SwigDelegateIProgressListener_3(SwigDirectorMethodinvalidTimestamp);
    if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4)) swigDelegate4 = new SwigDelegateIProgressListener_4(SwigDirectorMethodipLookupComplete);
    if (SwigDerivedClassHasMethod("serverVersion", swigMethodTypes5)) swigDelegate5 = new SwigDelegateIProgressListener_5(SwigDirectorMethodserverVersion);
    if (SwigDerivedClassHasMethod("cpuMetricReceived", swigMethodTypes6)) swigDelegate6 = new SwigDelegateIProgressListener_6(SwigDirectorMethodcpuMetricReceived);
    // The delegates are kept in instance fields rather than locals, so they live as long as this
    // object. The native side may call through them at any later time, and a collected delegate
    // could not be called safely.
    libooklasuitePINVOKE.IProgressListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// GetMethod looks up the method with exactly the given parameter types on the runtime type. For
  /// example, if class L : IProgressListener overrides progress, DeclaringType is L and
  /// IsSubclassOf returns true. Without an override DeclaringType is IProgressListener itself, and
  /// IsSubclassOf returns false for a type compared with itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IProgressListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodprogress(global::System.IntPtr suite, global::System.IntPtr reading) {
    // The suite is wrapped without ownership, so the native suite outlives this call. A non-null
    // reading is wrapped as owned, so disposing or finalizing that Reading deletes the native
    // reading. A zero pointer becomes null, so overrides must accept a null reading.
    progress(new Suite(suite, false), (reading == global::System.IntPtr.Zero ? null : new Reading(reading, true)));
  }

  private void SwigDirectorMethodcomplete(global::System.IntPtr suite, global::System.IntPtr reading) {
    complete(new Suite(suite, false), (reading == global::System.IntPtr.Zero ? null : new Reading(reading, true)));
  }

  private void SwigDirectorMethoderror(global::System.IntPtr suite, global::System.IntPtr err) {
    // The error pointer follows the same rule as readings: zero becomes null, and otherwise the
    // managed Error takes ownership.
    error(new Suite(suite, false), (err == global::System.IntPtr.Zero ? null : new Error(err, true)));
  }

  private void SwigDirectorMethodinvalidTimestamp(global::System.IntPtr arg0, global::System.IntPtr arg1) {
    invalidTimestamp(new Suite(arg0, false), (arg1 == global::System.IntPtr.Zero ? null : new InvalidTimestampNotice(arg1, true)));
  }

  private void SwigDirectorMethodipLookupComplete(global::System.IntPtr arg0, string arg1, global::System.IntPtr arg2) {
    // Unlike the other object arguments, the IpInfo pointer is wrapped without a zero check and
    // without ownership, so the native side keeps the object.
    ipLookupComplete(new Suite(arg0, false), arg1, new IpInfo(arg2, false));
  }

  private void SwigDirectorMethodserverVersion(global::System.IntPtr arg0, uint arg1, uint arg2, uint arg3, string arg4) {
    serverVersion(new Suite(arg0, false), arg1, arg2, arg3, arg4);
  }

  private void SwigDirectorMethodcpuMetricReceived(global::System.IntPtr metrics) {
    // The metrics wrapper does not own the native object and is not checked for a zero pointer.
    cpuMetricReceived(new SWIGTYPE_p_Ralretix__Performance__CpuMetrics(metrics, false));
  }

  /// <summary>
  /// These delegate signatures are the native callback shapes: object arguments travel as raw
  /// pointers, while strings and uints are passed directly.
  /// </summary>
  public delegate void SwigDelegateIProgressListener_0(global::System.IntPtr suite, global::System.IntPtr reading);
  public delegate void SwigDelegateIProgressListener_1(global::System.IntPtr suite, global::System.IntPtr reading);
  public delegate void SwigDelegateIProgressListener_2(global::System.IntPtr suite, global::System.IntPtr err);
  public delegate void SwigDelegateIProgressListener_3(global::System.IntPtr arg0, global::System.IntPtr arg1);
  public delegate void SwigDelegateIProgressListener_4(global::System.IntPtr arg0, string arg1, global::System.IntPtr arg2);
  public delegate void SwigDelegateIProgressListener_5(global::System.IntPtr arg0, uint arg1, uint arg2, uint arg3, string arg4);
  public delegate void SwigDelegateIProgressListener_6(global::System.IntPtr metrics);

  private SwigDelegateIProgressListener_0 swigDelegate0;
  private SwigDelegateIProgressListener_1 swigDelegate1;
  private SwigDelegateIProgressListener_2 swigDelegate2;
  private SwigDelegateIProgressListener_3 swigDelegate3;
  private SwigDelegateIProgressListener_4 swigDelegate4;
  private SwigDelegateIProgressListener_5 swigDelegate5;
  private SwigDelegateIProgressListener_6 swigDelegate6;

  /// <summary>
  /// Each array must list the exact parameter types of the matching virtual method. If they drift
  /// apart, GetMethod finds nothing and SwigDerivedClassHasMethod fails on the null result. The
  /// index suffix links each array to its delegate and handler.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(Suite), typeof(Reading) };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(Suite), typeof(Reading) };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(Suite), typeof(Error) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(Suite), typeof(InvalidTimestampNotice) };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(Suite), typeof(string), typeof(IpInfo) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(Suite), typeof(uint), typeof(uint), typeof(uint), typeof(string) };
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] { typeof(SWIGTYPE_p_Ralretix__Performance__CpuMetrics) };
}

}
