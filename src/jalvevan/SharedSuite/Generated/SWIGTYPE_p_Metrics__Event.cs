/*
 * Wraps one native address in a HandleRef; getCPtr turns a null wrapper into a zero handle, so
 * native calls then receive a null pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Metrics__Event {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Metrics__Event(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Metrics__Event() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Metrics__Event obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
