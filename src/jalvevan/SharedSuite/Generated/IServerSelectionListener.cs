/*
 * Wraps a native server-selection listener behind a managed handle and lets managed subclasses
 * receive its callbacks. The public constructor creates and owns a native object, then registers
 * one delegate for each virtual method that the runtime type overrides, so native code can call
 * those overrides. Each public virtual method forwards to one of two native entry points, picked
 * by the same override check, and then rethrows any exception recorded during the native call.
 * Dispose releases the native object at most once, and only when this wrapper owns it.
 */
namespace Jalvevan.SharedSuite.Generated {
using System;
using System.Runtime.InteropServices;

public class IServerSelectionListener : global::System.IDisposable {
  /// <summary>
  /// Native pointer for this listener; it becomes a zero handle after disposal, which makes later
  /// Dispose calls do nothing.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the public constructor sets it, and
  /// the internal one copies the caller's flag.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Delegates handed to native code are kept in fields so they stay reachable as long as this
  /// object does; a field stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateIServerSelectionListener_0 swigDelegate0;
  private SwigDelegateIServerSelectionListener_1 swigDelegate1;
  private SwigDelegateIServerSelectionListener_2 swigDelegate2;
  private SwigDelegateIServerSelectionListener_3 swigDelegate3;
  private SwigDelegateIServerSelectionListener_4 swigDelegate4;
  private SwigDelegateIServerSelectionListener_5 swigDelegate5;
  private SwigDelegateIServerSelectionListener_6 swigDelegate6;
  private SwigDelegateIServerSelectionListener_7 swigDelegate7;

  /// <summary>
  /// Wraps an existing native pointer without calling SwigDirectorConnect, so no callbacks are
  /// registered for objects made this way.
  /// </summary>
  internal IServerSelectionListener(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a null argument a zero handle, so native calls receive a null pointer instead of
  /// throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IServerSelectionListener obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false; the same native release still runs if the object was never
  /// disposed.
  /// </summary>
  ~IServerSelectionListener() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the handle check make a second call, or a finalizer run after Dispose, skip the
  /// native delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete, so the native object cannot be deleted twice
          // even if the handle were reused.
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IServerSelectionListener(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the native object.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The explicit native entry is used when the runtime type overrides serverStart; otherwise the
  /// plain entry is used.
  /// </summary>
  public virtual void serverStart(Server server) {
    if (SwigDerivedClassHasMethod("serverStart", swigMethodTypes0))
      libooklasuitePINVOKE.IServerSelectionListener_serverStartSwigExplicitIServerSelectionListener(swigCPtr, Server.getCPtr(server));
    else
      libooklasuitePINVOKE.IServerSelectionListener_serverStart(swigCPtr, Server.getCPtr(server));
    // Native code records exceptions instead of throwing across the boundary; this check turns a
    // recorded one into a managed throw.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Latency is passed through unchanged as a 64-bit value.
  /// </summary>
  public virtual void serverComplete(Server server, long latency) {
    if (SwigDerivedClassHasMethod("serverComplete", swigMethodTypes1))
      libooklasuitePINVOKE.IServerSelectionListener_serverCompleteSwigExplicitIServerSelectionListener(swigCPtr, Server.getCPtr(server), latency);
    else
      libooklasuitePINVOKE.IServerSelectionListener_serverComplete(swigCPtr, Server.getCPtr(server), latency);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void serverFail(Server server, Error error) {
    if (SwigDerivedClassHasMethod("serverFail", swigMethodTypes2))
      libooklasuitePINVOKE.IServerSelectionListener_serverFailSwigExplicitIServerSelectionListener(swigCPtr, Server.getCPtr(server), Error.getCPtr(error));
    else
      libooklasuitePINVOKE.IServerSelectionListener_serverFail(swigCPtr, Server.getCPtr(server), Error.getCPtr(error));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void serverFallback(Server server, Error error) {
    if (SwigDerivedClassHasMethod("serverFallback", swigMethodTypes3))
      libooklasuitePINVOKE.IServerSelectionListener_serverFallbackSwigExplicitIServerSelectionListener(swigCPtr, Server.getCPtr(server), Error.getCPtr(error));
    else
      libooklasuitePINVOKE.IServerSelectionListener_serverFallback(swigCPtr, Server.getCPtr(server), Error.getCPtr(error));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// numServers goes to native code as a plain int, with no range check here.
  /// </summary>
  public virtual void start(int numServers) {
    if (SwigDerivedClassHasMethod("start", swigMethodTypes4))
      libooklasuitePINVOKE.IServerSelectionListener_startSwigExplicitIServerSelectionListener(swigCPtr, numServers);
    else
      libooklasuitePINVOKE.IServerSelectionListener_start(swigCPtr, numServers);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void complete(Session session) {
    if (SwigDerivedClassHasMethod("complete", swigMethodTypes5))
      libooklasuitePINVOKE.IServerSelectionListener_completeSwigExplicitIServerSelectionListener(swigCPtr, Session.getCPtr(session));
    else
      libooklasuitePINVOKE.IServerSelectionListener_complete(swigCPtr, Session.getCPtr(session));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The empty type array swigMethodTypes6 makes the override check match this parameterless fail
  /// and not fail(ServerSelectionResult).
  /// </summary>
  public virtual void fail() {
    if (SwigDerivedClassHasMethod("fail", swigMethodTypes6))
      libooklasuitePINVOKE.IServerSelectionListener_failSwigExplicitIServerSelectionListener__SWIG_0(swigCPtr);
    else
      libooklasuitePINVOKE.IServerSelectionListener_fail__SWIG_0(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void fail(ServerSelectionResult selectionResult) {
    if (SwigDerivedClassHasMethod("fail", swigMethodTypes7))
      libooklasuitePINVOKE.IServerSelectionListener_failSwigExplicitIServerSelectionListener__SWIG_1(swigCPtr, ServerSelectionResult.getCPtr(selectionResult));
    else
      libooklasuitePINVOKE.IServerSelectionListener_fail__SWIG_1(swigCPtr, ServerSelectionResult.getCPtr(selectionResult));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates the native object with ownership set to true, then connects callbacks; the order
  /// matters because connecting needs swigCPtr to be set.
  /// </summary>
  public IServerSelectionListener() : this(libooklasuitePINVOKE.new_IServerSelectionListener(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass that overrides only serverComplete gets swigDelegate1 set, and the other
  /// seven delegates are passed to native code as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("serverStart", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIServerSelectionListener_0(SwigDirectorMethodserverStart);
    if (SwigDerivedClassHasMethod("serverComplete", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIServerSelectionListener_1(SwigDirectorMethodserverComplete);
    if (SwigDerivedClassHasMethod("serverFail", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIServerSelectionListener_2(SwigDirectorMethodserverFail);
    if (SwigDerivedClassHasMethod("serverFallback", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIServerSelectionListener_3(SwigDirectorMethodserverFallback);
    if (SwigDerivedClassHasMethod("start", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIServerSelectionListener_4(SwigDirectorMethodstart);
    if (SwigDerivedClassHasMethod("complete", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIServerSelectionListener_5(SwigDirectorMethodcomplete);
    if (SwigDerivedClassHasMethod("fail", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIServerSelectionListener_6(SwigDirectorMethodfail__SWIG_0);
    if (SwigDerivedClassHasMethod("fail", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIServerSelectionListener_7(SwigDirectorMethodfail__SWIG_1);
    libooklasuitePINVOKE.IServerSelectionListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  /// <summary>
  /// Looks up the instance method with exactly these parameter types on the runtime type; for an
  /// override, DeclaringType is the subclass, so the result is true, while a method declared only
  /// here gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IServerSelectionListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The Server wrapper is built with ownership false, so disposing it leaves the native server
  /// alone.
  /// </summary>
  private void SwigDirectorMethodserverStart(global::System.IntPtr server) {
    serverStart(new Server(server, false));
  }

  private void SwigDirectorMethodserverComplete(global::System.IntPtr server, long latency) {
    serverComplete(new Server(server, false), latency);
  }

  private void SwigDirectorMethodserverFail(global::System.IntPtr server, global::System.IntPtr error) {
    // A zero error pointer becomes null; a non-zero one is wrapped with ownership true, so the
    // managed Error wrapper is responsible for deleting it.
    serverFail(new Server(server, false), (error == global::System.IntPtr.Zero) ? null : new Error(error, true));
  }

  private void SwigDirectorMethodserverFallback(global::System.IntPtr server, global::System.IntPtr error) {
    serverFallback(new Server(server, false), (error == global::System.IntPtr.Zero) ? null : new Error(error, true));
  }

  private void SwigDirectorMethodstart(int numServers) {
    start(numServers);
  }

  private void SwigDirectorMethodcomplete(global::System.IntPtr session) {
    // The Session wrapper does not own its native object.
    complete(new Session(session, false));
  }

  private void SwigDirectorMethodfail__SWIG_0() {
    fail();
  }

  private void SwigDirectorMethodfail__SWIG_1(global::System.IntPtr selectionResult) {
    // A zero pointer becomes null; otherwise the ServerSelectionResult wrapper takes ownership of
    // the native result.
    fail((selectionResult == global::System.IntPtr.Zero) ? null : new ServerSelectionResult(selectionResult, true));
  }

  /// <summary>
  /// Each delegate signature matches one callback's native arguments, with wrapped objects passed
  /// as raw pointers.
  /// </summary>
  public delegate void SwigDelegateIServerSelectionListener_0(global::System.IntPtr server);
  public delegate void SwigDelegateIServerSelectionListener_1(global::System.IntPtr server, long latency);
  public delegate void SwigDelegateIServerSelectionListener_2(global::System.IntPtr server, global::System.IntPtr error);
  public delegate void SwigDelegateIServerSelectionListener_3(global::System.IntPtr server, global::System.IntPtr error);
  public delegate void SwigDelegateIServerSelectionListener_4(int numServers);
  public delegate void SwigDelegateIServerSelectionListener_5(global::System.IntPtr session);
  public delegate void SwigDelegateIServerSelectionListener_6();
  public delegate void SwigDelegateIServerSelectionListener_7(global::System.IntPtr selectionResult);

  /// <summary>
  /// Parameter-type arrays let the reflection lookup choose the exact overload; swigMethodTypes2
  /// and swigMethodTypes3 hold the same types but are looked up under different method names.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(Server) };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(Server), typeof(long) };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(Server), typeof(Error) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(Server), typeof(Error) };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(int) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(Session) };
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] { typeof(ServerSelectionResult) };
}

}
