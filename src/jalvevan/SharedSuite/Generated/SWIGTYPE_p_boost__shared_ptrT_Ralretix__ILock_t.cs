/*
 * Opaque holder of a native address; the SuiteServer constructor passes one through getCPtr into
 * the native call that creates the server.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
