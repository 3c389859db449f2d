/*
 * Keeps a native address for interop calls without freeing it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t(IntPtr cPtr, bool futureUse) {
    // Pairing the address with this wrapper keeps the wrapper from being collected until a
    // platform invoke call using the handle returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
