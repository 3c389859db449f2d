/*
 * Holds a native address for interop calls; having no Dispose or finalizer, the wrapper never
 * frees it, and the address cannot change after construction.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
