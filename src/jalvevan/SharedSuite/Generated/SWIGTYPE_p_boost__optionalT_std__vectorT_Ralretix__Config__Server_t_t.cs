/*
 * Holds a native address as an opaque HandleRef and never frees it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__optionalT_std__vectorT_Ralretix__Config__Server_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__optionalT_std__vectorT_Ralretix__Config__Server_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__optionalT_std__vectorT_Ralretix__Config__Server_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__optionalT_std__vectorT_Ralretix__Config__Server_t_t obj) {
    // Null maps to a zero handle with no wrapper, so passing null gives native code a null pointer
    // rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
