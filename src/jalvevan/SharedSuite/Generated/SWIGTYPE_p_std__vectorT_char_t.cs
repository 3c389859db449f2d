/*
 * Opaque wrapper around a native pointer, used only to carry it between interop calls. It has no
 * Dispose method or finalizer, and getCPtr turns null into a zero handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_char_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_char_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_char_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_char_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
