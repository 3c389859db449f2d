/*
 * Wraps native connection-scaling settings: an enabled flag, a 64-bit factor and a byte cap on
 * connections. It can be built empty, from explicit values or from an optional property tree, and
 * only the tree form checks for a pending native exception. Property reads and writes go directly
 * to the native fields with no checks.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ConnectionScaling : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectionScaling(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionScaling obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionScaling() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ConnectionScaling(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The tree is forwarded as a raw pointer, and a null wrapper arrives as a zero pointer.
  /// </summary>
  public ConnectionScaling(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_ConnectionScaling__SWIG_0(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ConnectionScaling() : this(libooklasuitePINVOKE.new_ConnectionScaling__SWIG_1(), true) {
  }

  /// <summary>
  /// maxConnections is a byte, so the cap ranges from 0 to 255. An int such as 300 must be cast
  /// explicitly, and under unchecked conversion it wraps to 44.
  /// </summary>
  public ConnectionScaling(bool enabled, long scalingFactor, byte maxConnections) : this(libooklasuitePINVOKE.new_ConnectionScaling__SWIG_2(enabled, scalingFactor, maxConnections), true) {
  }

  public bool enabled {
    set {
      libooklasuitePINVOKE.ConnectionScaling_enabled_set(swigCPtr, value);
    } 
    get {
      bool ret = libooklasuitePINVOKE.ConnectionScaling_enabled_get(swigCPtr);
      return ret;
    } 
  }

  public long factor {
    set {
      libooklasuitePINVOKE.ConnectionScaling_factor_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.ConnectionScaling_factor_get(swigCPtr);
      return ret;
    } 
  }

  public byte maxConnections {
    set {
      libooklasuitePINVOKE.ConnectionScaling_maxConnections_set(swigCPtr, value);
    } 
    get {
      byte ret = libooklasuitePINVOKE.ConnectionScaling_maxConnections_get(swigCPtr);
      return ret;
    } 
  }

}

}
