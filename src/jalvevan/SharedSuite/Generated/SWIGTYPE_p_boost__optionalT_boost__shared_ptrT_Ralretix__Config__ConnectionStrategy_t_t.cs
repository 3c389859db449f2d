/*
 * Wraps a native address so interop calls can receive it through getCPtr; the wrapper neither owns
 * nor frees the memory.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For subclasses only: the handle starts at zero with no wrapper object attached.
  /// </summary>
  protected SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__optionalT_boost__shared_ptrT_Ralretix__Config__ConnectionStrategy_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
