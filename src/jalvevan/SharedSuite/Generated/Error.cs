/*
 * Wraps a native error record. The record holds a type, a numeric code, a description, and either
 * one cause or a list of causes. Logging and warning calls are forwarded to native code.
 * Constructors and the fromErrno factories return owning wrappers, while the cause and causes
 * getters return non-owning views of objects the native error holds. After a native call, the code
 * checks whether an exception was recorded on the native side and rethrows it as a managed
 * exception.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Error : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native error. It is cleared before the delete, so a
  /// repeated Dispose does nothing.
  /// </summary>
  private bool swigCMemOwnBase;

  internal Error(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Error obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Error() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer, and ignores disposing. The lock makes concurrent disposal
  /// run one call at a time.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_Error(swigCPtr);
        }
        // Also zeroed for non-owning wrappers, such as one returned by cause; these never delete
        // their target.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Error() : this(libooklasuitePINVOKE.new_Error__SWIG_0(), true) {
  }

  /// <summary>
  /// The enum is passed as its int value, and the description string is marshalled to native code
  /// on each call.
  /// </summary>
  public Error(RalretixErrorType errorType, string description) : this(libooklasuitePINVOKE.new_Error__SWIG_1((int)errorType, description), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null cause is passed to native code as a zero pointer.
  /// </summary>
  public Error(RalretixErrorType errorType, string description, Error cause) : this(libooklasuitePINVOKE.new_Error__SWIG_2((int)errorType, description, Error.getCPtr(cause)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a list wrapper holding several causes; getCPtr turns a null list into a zero pointer.
  /// </summary>
  public Error(RalretixErrorType errorType, string description, ListRalretixError causes) : this(libooklasuitePINVOKE.new_Error__SWIG_3((int)errorType, description, ListRalretixError.getCPtr(causes)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the two-argument form, plus an explicit numeric code.
  /// </summary>
  public Error(RalretixErrorType errorType, int code, string description) : this(libooklasuitePINVOKE.new_Error__SWIG_4((int)errorType, code, description), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Error(RalretixErrorType errorType, int code, string description, Error cause) : this(libooklasuitePINVOKE.new_Error__SWIG_5((int)errorType, code, description, Error.getCPtr(cause)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks native code for a new owned error with no argument. The overload below passes an explicit
  /// errorCode.
  /// </summary>
  public static Error fromErrno() {
    Error ret = new Error(libooklasuitePINVOKE.Error_fromErrno__SWIG_0(), true);
    return ret;
  }

  public static Error fromErrno(int errorCode) {
    Error ret = new Error(libooklasuitePINVOKE.Error_fromErrno__SWIG_1(errorCode), true);
    return ret;
  }

  /// <summary>
  /// warn and log hand the native error and a prefix to native code. The overloads without a prefix
  /// call separate native entries.
  /// </summary>
  public void warn(string prefix) {
    libooklasuitePINVOKE.Error_warn__SWIG_0(swigCPtr, prefix);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void warn() {
    libooklasuitePINVOKE.Error_warn__SWIG_1(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void log(string prefix) {
    libooklasuitePINVOKE.Error_log__SWIG_0(swigCPtr, prefix);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void log() {
    libooklasuitePINVOKE.Error_log__SWIG_1(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public RalretixErrorType ralretixErrorType {
    set {
      libooklasuitePINVOKE.Error_ralretixErrorType_set(swigCPtr, (int)value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The native int is cast straight to the enum, so a value with no named member still comes
      // back as that number.
      RalretixErrorType ret = (RalretixErrorType)libooklasuitePINVOKE.Error_ralretixErrorType_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int code {
    set {
      libooklasuitePINVOKE.Error_code_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = libooklasuitePINVOKE.Error_code_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      libooklasuitePINVOKE.Error_description_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Error_description_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Setting passes the native pointer of value, or zero for null.
  /// </summary>
  public Error cause {
    set {
      libooklasuitePINVOKE.Error_cause_set(swigCPtr, Error.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.Error_cause_get(swigCPtr);
      // Each read builds a new wrapper with ownership false, so disposing it never deletes the
      // native cause. A zero pointer yields null.
      Error ret = (cPtr == IntPtr.Zero) ? null : new Error(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ListRalretixErrorPtr causes {
    set {
      libooklasuitePINVOKE.Error_causes_set(swigCPtr, ListRalretixErrorPtr.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.Error_causes_get(swigCPtr);
      // Like cause, each read returns a fresh non-owning list wrapper, or null for a zero pointer.
      // This list type is ListRalretixErrorPtr, not the ListRalretixError taken by the
      // constructor.
      ListRalretixErrorPtr ret = (cPtr == IntPtr.Zero) ? null : new ListRalretixErrorPtr(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
