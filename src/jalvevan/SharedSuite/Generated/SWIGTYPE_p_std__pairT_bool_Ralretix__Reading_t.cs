/*
 * Opaque handle around a native pointer. The wrapper only stores the pointer for later interop
 * calls and never frees it, and getCPtr(null) yields HandleRef(null, IntPtr.Zero), so a null
 * argument reaches native code as a zero pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__pairT_bool_Ralretix__Reading_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
