/*
 * Wraps a native smoothing progress listener so managed code can create one around another
 * listener and subclass it to receive progress, completion, error, timestamp, IP lookup, server
 * version and CPU metric notifications. Each constructor creates the native object, and the
 * chained constructor stores its pointer before SwigDirectorConnect registers callbacks for only
 * the methods a subclass overrides. Calls from managed code go to the native object, and any
 * exception it recorded is rethrown afterwards. Callbacks from native code arrive as raw pointers,
 * are wrapped in managed objects and are routed to the virtual methods.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class SmoothingProgressListener : IProgressListener {
  /// <summary>
  /// Native pointer for this object, kept in a HandleRef so the wrapper stays reachable during
  /// native calls; it is set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose clears it before deleting so a
  /// second Dispose never deletes twice.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Callback delegates handed to native code; they are held in fields so they stay referenced for
  /// as long as this object lives, and any left null mean that method is not overridden.
  /// </summary>
  private SwigDelegateSmoothingProgressListener_0 swigDelegate0;
  private SwigDelegateSmoothingProgressListener_1 swigDelegate1;
  private SwigDelegateSmoothingProgressListener_2 swigDelegate2;
  private SwigDelegateSmoothingProgressListener_3 swigDelegate3;
  private SwigDelegateSmoothingProgressListener_4 swigDelegate4;
  private SwigDelegateSmoothingProgressListener_5 swigDelegate5;
  private SwigDelegateSmoothingProgressListener_6 swigDelegate6;

  /// <summary>
  /// The base class receives the upcast pointer with ownership true, while this class's own delete
  /// depends on cMemoryOwn.
  /// </summary>
  internal SmoothingProgressListener(global::System.IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SmoothingProgressListener_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SmoothingProgressListener obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two threads from both passing the zero check and deleting the native object
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SmoothingProgressListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base class still gets to release its
      // own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The three constructors differ only in which native constructor they call and how many settings
  /// they pass; each connects callbacks after the chained constructor has set swigCPtr.
  /// </summary>
  public SmoothingProgressListener(IProgressListener actualListener, long smoothingDuration, double variancePercentage) : this(libooklasuitePINVOKE.new_SmoothingProgressListener__SWIG_0(IProgressListener.getCPtr(actualListener), smoothingDuration, variancePercentage), true) {
    SwigDirectorConnect();
  }

  public SmoothingProgressListener(IProgressListener actualListener, long smoothingDuration) : this(libooklasuitePINVOKE.new_SmoothingProgressListener__SWIG_1(IProgressListener.getCPtr(actualListener), smoothingDuration), true) {
    SwigDirectorConnect();
  }

  public SmoothingProgressListener(IProgressListener actualListener) : this(libooklasuitePINVOKE.new_SmoothingProgressListener__SWIG_2(IProgressListener.getCPtr(actualListener)), true) {
    SwigDirectorConnect();
  }

  public override void progress(Suite suite, Reading reading) {
    // When a subclass overrides progress, it reaches this body only through a base call, so the
    // explicit native entry is used to run the native class's own logic rather than dispatching
    // back into the override.
    if (SwigDerivedClassHasMethod("progress", swigMethodTypes0))
      libooklasuitePINVOKE.SmoothingProgressListener_progressSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
    else
      libooklasuitePINVOKE.SmoothingProgressListener_progress(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(reading));
    // Native code records an exception instead of throwing across the boundary; it is checked
    // after the call and rethrown here.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void complete(Suite suite, Reading finalReading) {
    // Same choice as in progress: the explicit entry avoids routing a base call back into a
    // subclass override.
    if (SwigDerivedClassHasMethod("complete", swigMethodTypes1))
      libooklasuitePINVOKE.SmoothingProgressListener_completeSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(finalReading));
    else
      libooklasuitePINVOKE.SmoothingProgressListener_complete(swigCPtr, Suite.getCPtr(suite), Reading.getCPtr(finalReading));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void error(Suite suite, Error err) {
    // Same choice as in progress, between the explicit and the dispatching native entry.
    if (SwigDerivedClassHasMethod("error", swigMethodTypes2))
      libooklasuitePINVOKE.SmoothingProgressListener_errorSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(suite), Error.getCPtr(err));
    else
      libooklasuitePINVOKE.SmoothingProgressListener_error(swigCPtr, Suite.getCPtr(suite), Error.getCPtr(err));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void invalidTimestamp(Suite ptr, InvalidTimestampNotice notice) {
    // Same choice as in progress, between the explicit and the dispatching native entry.
    if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3))
      libooklasuitePINVOKE.SmoothingProgressListener_invalidTimestampSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(ptr), InvalidTimestampNotice.getCPtr(notice));
    else
      libooklasuitePINVOKE.SmoothingProgressListener_invalidTimestamp(swigCPtr, Suite.getCPtr(ptr), InvalidTimestampNotice.getCPtr(notice));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void ipLookupComplete(Suite ptr, string string_, IpInfo info) {
    // The string is marshalled to native code along with the two wrapped pointers.
    if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4))
      libooklasuitePINVOKE.SmoothingProgressListener_ipLookupCompleteSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(ptr), string_, IpInfo.getCPtr(info));
    else
      libooklasuitePINVOKE.SmoothingProgressListener_ipLookupComplete(swigCPtr, Suite.getCPtr(ptr), string_, IpInfo.getCPtr(info));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void serverVersion(Suite ptr, uint uint32, uint uint321, uint uint322, string string_) {
    // Same choice as in progress; the three uint values and the string are passed through
    // unchanged.
    if (SwigDerivedClassHasMethod("serverVersion", swigMethodTypes5))
      libooklasuitePINVOKE.SmoothingProgressListener_serverVersionSwigExplicitSmoothingProgressListener(swigCPtr, Suite.getCPtr(ptr), uint32, uint321, uint322, string_);
    else
      libooklasuitePINVOKE.SmoothingProgressListener_serverVersion(swigCPtr, Suite.getCPtr(ptr), uint32, uint321, uint322, string_);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void cpuMetricReceived(SWIGTYPE_p_Ralretix__Performance__CpuMetrics metrics) {
    // Same choice as in progress, between the explicit and the dispatching native entry.
    if (SwigDerivedClassHasMethod("cpuMetricReceived", swigMethodTypes6))
      libooklasuitePINVOKE.SmoothingProgressListener_cpuMetricReceivedSwigExplicitSmoothingProgressListener(swigCPtr, SWIGTYPE_p_Ralretix__Performance__CpuMetrics.getCPtr(metrics));
    else
      libooklasuitePINVOKE.SmoothingProgressListener_cpuMetricReceived(swigCPtr, SWIGTYPE_p_Ralretix__Performance__CpuMetrics.getCPtr(metrics));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    // Only overridden methods get a delegate, so native code can fall back to its own
    // implementation for the others.
    if (SwigDerivedClassHasMethod("progress", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSmoothingProgressListener_0(SwigDirectorMethodprogress);
    if (SwigDerivedClassHasMethod("complete", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSmoothingProgressListener_1(SwigDirectorMethodcomplete);
    if (SwigDerivedClassHasMethod("error", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSmoothingProgressListener_2(SwigDirectorMethoderror);
    if (SwigDerivedClassHasMethod("invalidTimestamp", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSmoothingProgressListener_3(SwigDirectorMethodinvalidTimestamp);
    if (SwigDerivedClassHasMethod("ipLookupComplete", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSmoothingProgressListener_4(SwigDirectorMethodipLookupComplete);
    if (SwigDerivedClassHasMethod("serverVersion", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSmoothingProgressListener_5(SwigDirectorMethodserverVersion);
    if (SwigDerivedClassHasMethod("cpuMetricReceived", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSmoothingProgressListener_6(SwigDirectorMethodcpuMetricReceived);
    // All seven slots are passed, null for methods without an override.
    libooklasuitePINVOKE.SmoothingProgressListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// Finds the method on the runtime type with exactly these parameter types. For a plain
  /// SmoothingProgressListener the declaring type is this class itself and IsSubclassOf returns
  /// false; for a subclass that overrides progress, the declaring type is that subclass and the
  /// result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SmoothingProgressListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodprogress(global::System.IntPtr suite, global::System.IntPtr reading) {
    // Suite is wrapped without ownership, so its native object is not deleted by this wrapper; the
    // Reading wrapper owns its pointer, and a zero pointer becomes null.
    progress(new Suite(suite, false), (reading == global::System.IntPtr.Zero) ? null : new Reading(reading, true));
  }

  private void SwigDirectorMethodcomplete(global::System.IntPtr suite, global::System.IntPtr finalReading) {
    // Same ownership as progress: the Suite is borrowed and the final reading is owned, or null
    // when the pointer is zero.
    complete(new Suite(suite, false), (finalReading == global::System.IntPtr.Zero) ? null : new Reading(finalReading, true));
  }

  private void SwigDirectorMethoderror(global::System.IntPtr suite, global::System.IntPtr err) {
    // The Error wrapper takes ownership; a zero pointer gives null.
    error(new Suite(suite, false), (err == global::System.IntPtr.Zero) ? null : new Error(err, true));
  }

  private void SwigDirectorMethodinvalidTimestamp(global::System.IntPtr ptr, global::System.IntPtr notice) {
    // The notice wrapper takes ownership; a zero pointer gives null.
    invalidTimestamp(new Suite(ptr, false), (notice == global::System.IntPtr.Zero) ? null : new InvalidTimestampNotice(notice, true));
  }

  private void SwigDirectorMethodipLookupComplete(global::System.IntPtr ptr, string string_, global::System.IntPtr info) {
    // IpInfo is wrapped without ownership and without a zero check, unlike the owned arguments
    // above.
    ipLookupComplete(new Suite(ptr, false), string_, new IpInfo(info, false));
  }

  private void SwigDirectorMethodserverVersion(global::System.IntPtr ptr, uint uint32, uint uint321, uint uint322, string string_) {
    // Only the Suite needs wrapping; the numbers and the string arrive already marshalled.
    serverVersion(new Suite(ptr, false), uint32, uint321, uint322, string_);
  }

  private void SwigDirectorMethodcpuMetricReceived(global::System.IntPtr metrics) {
    // The metrics pointer is wrapped without ownership.
    cpuMetricReceived(new SWIGTYPE_p_Ralretix__Performance__CpuMetrics(metrics, false));
  }

  /// <summary>
  /// Parameter lists used to look up each override by exact signature; lists 0 and 1 are identical,
  /// so the method name alone tells progress and complete apart.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = { typeof(Suite), typeof(Reading) };
  private static global::System.Type[] swigMethodTypes1 = { typeof(Suite), typeof(Reading) };
  private static global::System.Type[] swigMethodTypes2 = { typeof(Suite), typeof(Error) };
  private static global::System.Type[] swigMethodTypes3 = { typeof(Suite), typeof(InvalidTimestampNotice) };
  private static global::System.Type[] swigMethodTypes4 = { typeof(Suite), typeof(string), typeof(IpInfo) };
  private static global::System.Type[] swigMethodTypes5 = { typeof(Suite), typeof(uint), typeof(uint), typeof(uint), typeof(string) };
  private static global::System.Type[] swigMethodTypes6 = { typeof(SWIGTYPE_p_Ralretix__Performance__CpuMetrics) };

  /// <summary>
  /// Native callback signatures: object arguments arrive as IntPtr and are wrapped by the matching
  /// SwigDirectorMethod handlers.
  /// </summary>
  public delegate void SwigDelegateSmoothingProgressListener_0(global::System.IntPtr suite, global::System.IntPtr reading);
  public delegate void SwigDelegateSmoothingProgressListener_1(global::System.IntPtr suite, global::System.IntPtr finalReading);
  public delegate void SwigDelegateSmoothingProgressListener_2(global::System.IntPtr suite, global::System.IntPtr err);
  public delegate void SwigDelegateSmoothingProgressListener_3(global::System.IntPtr ptr, global::System.IntPtr notice);
  public delegate void SwigDelegateSmoothingProgressListener_4(global::System.IntPtr ptr, string string_, global::System.IntPtr info);
  public delegate void SwigDelegateSmoothingProgressListener_5(global::System.IntPtr ptr, uint uint32, uint uint321, uint uint322, string string_);
  public delegate void SwigDelegateSmoothingProgressListener_6(global::System.IntPtr metrics);
}

}
