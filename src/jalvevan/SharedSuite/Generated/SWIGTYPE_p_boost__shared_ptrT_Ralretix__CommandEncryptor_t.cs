/*
 * Holds a native address for interop calls without owning it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t() {
    // Reachable only from subclasses; the zero handle it sets matches what getCPtr returns for a
    // null wrapper.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__CommandEncryptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
