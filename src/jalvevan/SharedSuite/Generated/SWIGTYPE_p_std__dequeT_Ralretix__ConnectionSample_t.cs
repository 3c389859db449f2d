/*
 * Keeps an opaque native pointer, never freed by this class, for other wrappers to read through
 * getCPtr.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__dequeT_Ralretix__ConnectionSample_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The futureUse argument is ignored.
  /// </summary>
  internal SWIGTYPE_p_std__dequeT_Ralretix__ConnectionSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__dequeT_Ralretix__ConnectionSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__dequeT_Ralretix__ConnectionSample_t obj) {
    // A null object becomes a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
