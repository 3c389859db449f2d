/*
 * Wraps a native host value made of a domain string and an int port, built by native code from an
 * input string. The constructors differ only in whether a default port and a delimiter are passed.
 * Each one creates an owned native object and rethrows any exception native code recorded while
 * building it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Host : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Host(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Host obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Host() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Host(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The string is marshalled on every get and set, so each read produces a new managed string.
  /// </summary>
  public string domain { set { libooklasuitePINVOKE.Host_domain_set(swigCPtr, value); if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); } get { string ret = libooklasuitePINVOKE.Host_domain_get(swigCPtr); if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public int port { set { libooklasuitePINVOKE.Host_port_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Host_port_get(swigCPtr); } }

  /// <summary>
  /// defaultPort and delimiter are passed through as given; native code decides how input is split.
  /// </summary>
  public Host(string input, int defaultPort, char delimiter) : this(libooklasuitePINVOKE.new_Host__SWIG_0(input, defaultPort, delimiter), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Host(string input, int defaultPort) : this(libooklasuitePINVOKE.new_Host__SWIG_1(input, defaultPort), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Host(string input) : this(libooklasuitePINVOKE.new_Host__SWIG_2(input), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native text form of the host. It does not override object.ToString, so string
  /// interpolation of a Host does not use it.
  /// </summary>
  public string to_string() {
    string ret = libooklasuitePINVOKE.Host_to_string(swigCPtr);
    return ret;
  }
}

}
