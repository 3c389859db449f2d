/*
 * Wraps a native pointer so that managed code can hand it from one native call to another without
 * reading it. HandleRef(this, cPtr) keeps the wrapper reachable while a call that takes its handle
 * runs.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
