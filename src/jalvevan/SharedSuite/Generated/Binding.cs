/*
 * Wraps a native record that pairs a binding kind with a name, both readable and writable through
 * properties. The enum crosses the native boundary as an int: the setter casts it down and the
 * getter casts the returned int back, so None, Interface and IP map to 0, 1 and 2. Every property
 * access checks for a pending native exception after the call.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Binding : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal Binding(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Binding obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Binding() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_Binding(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Binding.Type type {
    set {
      libooklasuitePINVOKE.Binding_type_set(swigCPtr, (int)value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = libooklasuitePINVOKE.Binding_type_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      // The cast never fails: a native value such as 5 comes back as (Binding.Type)5, which
      // matches no named member.
      return (Binding.Type)ret;
    } 
  }

  public string name {
    set {
      libooklasuitePINVOKE.Binding_name_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Binding_name_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Only this constructor checks for a pending exception, and the check runs after the native
  /// object has been built and wrapped with ownership.
  /// </summary>
  public Binding(Binding.Type type, string name) : this(libooklasuitePINVOKE.new_Binding__SWIG_0((int)type, name), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// For example, new Binding(Binding.Type.IP) passes 2 to the native constructor.
  /// </summary>
  public Binding(Binding.Type type) : this(libooklasuitePINVOKE.new_Binding__SWIG_1((int)type), true) {
  }

  public Binding() : this(libooklasuitePINVOKE.new_Binding__SWIG_2(), true) {
  }

  public enum Type {
    None = 0x0,
    Interface = 0x1,
    IP = 0x2
  }

}

}
