/*
 * Holds a raw native pointer as an opaque handle that is only passed back into native calls. It
 * has no Dispose method or finalizer, so it never frees the pointed-to memory.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ralretix__Performance__CpuMetrics {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__Performance__CpuMetrics(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__Performance__CpuMetrics() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__Performance__CpuMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
