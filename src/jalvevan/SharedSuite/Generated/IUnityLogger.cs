/*
 * Wraps a native logger object for managed code and lets managed subclasses override its
 * callbacks. The public constructor creates the native object, then SwigDirectorConnect uses
 * reflection to find which of four methods a subclass overrides. For each one found, it hands a
 * delegate to the native side, which later calls back through the private SwigDirectorMethod
 * adapters. Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Jalvevan.SharedSuite.Generated {

public class IUnityLogger : ILogger {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base wrapper receives the pointer converted by the upcast call, while this class keeps the
  /// original pointer and records in swigCMemOwnDerived whether it must delete it.
  /// </summary>
  internal IUnityLogger(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.IUnityLogger_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a handle with a zero pointer for a null wrapper, otherwise the stored handle.
  /// </summary>
  internal static HandleRef getCPtr(IUnityLogger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before deleting and the handle is zeroed afterwards, so a second
          // Dispose skips this level's cleanup, though base.Dispose still runs each time.
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_IUnityLogger(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public virtual void logFormatted(LogLevel level, string log) {
    libooklasuitePINVOKE.IUnityLogger_logFormatted(swigCPtr, (int)level, log);
    // A native error is recorded as a pending exception during the call and rethrown here once
    // control is back in managed code.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SwigDirectorConnect must run after the native object exists, since it registers the callbacks
  /// on swigCPtr.
  /// </summary>
  public IUnityLogger() : this(libooklasuitePINVOKE.new_IUnityLogger(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A delegate is created only for methods a subclass overrides; the rest stay null and are
    // passed to the native side as null.
    if (SwigDerivedClassHasMethod("getLogLevelName", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIUnityLogger_0(SwigDirectorMethodgetLogLevelName);
    if (SwigDerivedClassHasMethod("logAnalyticsEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIUnityLogger_1(SwigDirectorMethodlogAnalyticsEvent__SWIG_1);
    if (SwigDerivedClassHasMethod("updateAnalyticsAttribute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIUnityLogger_2(SwigDirectorMethodupdateAnalyticsAttribute);
    if (SwigDerivedClassHasMethod("logFormatted", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIUnityLogger_3(SwigDirectorMethodlogFormatted);
    libooklasuitePINVOKE.IUnityLogger_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The exact parameter type arrays keep overloads apart; for example, logAnalyticsEvent is
    // matched only with (string, SWIGTYPE_p_Metrics__Attributes).
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    // GetMethod returns the most derived declaration, so this is true only when a subclass
    // redeclares the method; one declared in IUnityLogger or above yields false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IUnityLogger));
    return hasDerivedMethod;
  }

  private string SwigDirectorMethodgetLogLevelName(int level) {
    return getLogLevelName((LogLevel)level);
  }

  private void SwigDirectorMethodlogAnalyticsEvent__SWIG_1(string event_, IntPtr attributes) {
    // The attributes pointer is wrapped without ownership, so this wrapper never frees memory the
    // native caller still holds.
    logAnalyticsEvent(event_, new SWIGTYPE_p_Metrics__Attributes(attributes, false));
  }

  private void SwigDirectorMethodupdateAnalyticsAttribute(string attribute, string value) {
    updateAnalyticsAttribute(attribute, value);
  }

  private void SwigDirectorMethodlogFormatted(int level, string log) {
    // The level arrives as an int and is cast back; a value with no named LogLevel member still
    // casts without error.
    logFormatted((LogLevel)level, log);
  }

  public delegate string SwigDelegateIUnityLogger_0(int level);
  public delegate void SwigDelegateIUnityLogger_1(string event_, IntPtr attributes);
  public delegate void SwigDelegateIUnityLogger_2(string attribute, string value);
  public delegate void SwigDelegateIUnityLogger_3(int level, string log);

  /// <summary>
  /// The delegates are held in fields so they stay referenced while the native side may still call
  /// them.
  /// </summary>
  private SwigDelegateIUnityLogger_0 swigDelegate0;
  private SwigDelegateIUnityLogger_1 swigDelegate1;
  private SwigDelegateIUnityLogger_2 swigDelegate2;
  private SwigDelegateIUnityLogger_3 swigDelegate3;

  private static Type[] swigMethodTypes0 = new Type[]{typeof(LogLevel)};
  private static Type[] swigMethodTypes1 = new Type[]{typeof(string), typeof(SWIGTYPE_p_Metrics__Attributes)};
  private static Type[] swigMethodTypes2 = new Type[]{typeof(string), typeof(string)};
  private static Type[] swigMethodTypes3 = new Type[]{typeof(LogLevel), typeof(string)};
}

}
