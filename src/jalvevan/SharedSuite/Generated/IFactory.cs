/*
 * Lets C# subclasses stand in for a native factory of requests and sessions. The public
 * constructor creates the native object and then connects callbacks. For each of the four virtual
 * overloads a subclass overrides, a delegate is handed to native code, which calls back into the
 * override with raw pointers. Overloads that are not overridden, and all calls on a plain
 * IFactory, go to the native implementation. Results are wrapped as owning IRequest or ISession
 * objects, or null for a zero pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IFactory : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// Kept in fields so the delegates given to native code stay reachable, and are not collected,
  /// for as long as this object lives.
  /// </summary>
  private SwigDelegateIFactory_0 swigDelegate0;
  private SwigDelegateIFactory_1 swigDelegate1;
  private SwigDelegateIFactory_2 swigDelegate2;
  private SwigDelegateIFactory_3 swigDelegate3;

  internal IFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual IRequest createRequest(IEventHandler eventHandler, long timeout) {
    IntPtr cPtr = libooklasuitePINVOKE.IFactory_createRequest__SWIG_0(swigCPtr, IEventHandler.getCPtr(eventHandler), timeout);
    // The caller owns the returned request: disposing it deletes the native object.
    IRequest ret = (cPtr == IntPtr.Zero) ? null : new IRequest(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IRequest createRequest(IEventHandler eventHandler) {
    IntPtr cPtr = libooklasuitePINVOKE.IFactory_createRequest__SWIG_1(swigCPtr, IEventHandler.getCPtr(eventHandler));
    IRequest ret = (cPtr == IntPtr.Zero) ? null : new IRequest(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISession createSession(IEventHandler eventHandler, long timeout) {
    // When a subclass overrides this overload, base.createSession lands here. The explicit native
    // entry then runs the native base implementation instead of dispatching back into the
    // override.
    IntPtr cPtr = SwigDerivedClassHasMethod("createSession", swigMethodTypes2) ? libooklasuitePINVOKE.IFactory_createSessionSwigExplicitIFactory__SWIG_0(swigCPtr, IEventHandler.getCPtr(eventHandler), timeout) : libooklasuitePINVOKE.IFactory_createSession__SWIG_0(swigCPtr, IEventHandler.getCPtr(eventHandler), timeout);
    ISession ret = (cPtr == IntPtr.Zero) ? null : new ISession(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISession createSession(IEventHandler eventHandler) {
    IntPtr cPtr = SwigDerivedClassHasMethod("createSession", swigMethodTypes3) ? libooklasuitePINVOKE.IFactory_createSessionSwigExplicitIFactory__SWIG_1(swigCPtr, IEventHandler.getCPtr(eventHandler)) : libooklasuitePINVOKE.IFactory_createSession__SWIG_1(swigCPtr, IEventHandler.getCPtr(eventHandler));
    ISession ret = (cPtr == IntPtr.Zero) ? null : new ISession(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Connecting must follow creation, because it registers callbacks on the native pointer that was
  /// just stored.
  /// </summary>
  public IFactory() : this(libooklasuitePINVOKE.new_IFactory(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass that overrides only createSession(IEventHandler) sets swigDelegate3. The
  /// other three stay null, and native code receives those nulls.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("createRequest", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIFactory_0(SwigDirectorMethodcreateRequest__SWIG_0);
    if (SwigDerivedClassHasMethod("createRequest", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIFactory_1(SwigDirectorMethodcreateRequest__SWIG_1);
    if (SwigDerivedClassHasMethod("createSession", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIFactory_2(SwigDirectorMethodcreateSession__SWIG_0);
    if (SwigDerivedClassHasMethod("createSession", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIFactory_3(SwigDirectorMethodcreateSession__SWIG_1);
    libooklasuitePINVOKE.IFactory_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// GetMethod matches exact parameter types, so it tells the two overloads of each name apart and
  /// returns the most-derived declaration. On a plain IFactory it returns IFactory's own method,
  /// and IsSubclassOf(IFactory) is false for IFactory itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IFactory));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code. The incoming handler pointer is wrapped as an owning IEventHandler,
  /// or null for zero, and the raw handle of the result is returned; that handle is zero when the
  /// override returns null.
  /// </summary>
  private IntPtr SwigDirectorMethodcreateRequest__SWIG_0(IntPtr eventHandler, long timeout) {
    return IRequest.getCPtr(createRequest((eventHandler == IntPtr.Zero) ? null : new IEventHandler(eventHandler, true), timeout)).Handle;
  }

  private IntPtr SwigDirectorMethodcreateRequest__SWIG_1(IntPtr eventHandler) {
    return IRequest.getCPtr(createRequest((eventHandler == IntPtr.Zero) ? null : new IEventHandler(eventHandler, true))).Handle;
  }

  private IntPtr SwigDirectorMethodcreateSession__SWIG_0(IntPtr eventHandler, long timeout) {
    return ISession.getCPtr(createSession((eventHandler == IntPtr.Zero) ? null : new IEventHandler(eventHandler, true), timeout)).Handle;
  }

  private IntPtr SwigDirectorMethodcreateSession__SWIG_1(IntPtr eventHandler) {
    return ISession.getCPtr(createSession((eventHandler == IntPtr.Zero) ? null : new IEventHandler(eventHandler, true))).Handle;
  }

  public
  delegate IntPtr SwigDelegateIFactory_0(IntPtr eventHandler, long timeout);
  public
  delegate IntPtr SwigDelegateIFactory_1(IntPtr eventHandler);
  public
  delegate IntPtr SwigDelegateIFactory_2(IntPtr eventHandler, long timeout);
  public
  delegate IntPtr SwigDelegateIFactory_3(IntPtr eventHandler);

  /// <summary>
  /// Sets 0 and 2 hold the same types, as do 1 and 3. They are paired with different method names
  /// in the checks above.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(IEventHandler), typeof(long) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(IEventHandler) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(IEventHandler), typeof(long) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(IEventHandler) };
}

}
