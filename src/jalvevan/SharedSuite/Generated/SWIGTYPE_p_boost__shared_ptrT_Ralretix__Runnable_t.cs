/*
 * Opaque wrapper for a native address; the class neither reads nor frees that memory, only
 * returning it through getCPtr, where null gives a zero handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__Runnable_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__Runnable_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__Runnable_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__Runnable_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
