/*
 * Wraps a native latency stage configuration as a StageConfig subclass that holds the native
 * object through a pointer handle. Each public constructor creates the native object and takes
 * ownership of it, and Dispose frees it once before handing off to the base class.
 */
namespace Jalvevan.SharedSuite.Generated {
using System;
using System.Runtime.InteropServices;

public class Latency : StageConfig {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its own type, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal Latency(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.Latency_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Latency obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a repeated Dispose skips the delete;
        // the handle is zeroed in either case.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Latency(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Latency(LatencyMethod latencyMethod_, uint numPings_, byte networkTimeout_) : this(libooklasuitePINVOKE.new_Latency__SWIG_0((int)latencyMethod_, numPings_, networkTimeout_), true) {
  }

  public Latency(LatencyMethod latencyMethod_, uint numPings_) : this(libooklasuitePINVOKE.new_Latency__SWIG_1((int)latencyMethod_, numPings_), true) {
  }

  /// <summary>
  /// Each shorter overload calls its own native constructor, which fills in the arguments left out.
  /// </summary>
  public Latency(LatencyMethod latencyMethod_) : this(libooklasuitePINVOKE.new_Latency__SWIG_2((int)latencyMethod_), true) {
  }

  public Latency() : this(libooklasuitePINVOKE.new_Latency__SWIG_3(), true) {
  }

  public Latency(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_Latency__SWIG_4(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    // Errors raised natively during construction are held as pending and rethrown here.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
