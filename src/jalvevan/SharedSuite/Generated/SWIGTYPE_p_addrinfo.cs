/*
 * Opaque wrapper over a native address; with no Dispose or finalizer the wrapper never releases
 * that memory, and the address cannot change after construction.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_addrinfo {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_addrinfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_addrinfo() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_addrinfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
