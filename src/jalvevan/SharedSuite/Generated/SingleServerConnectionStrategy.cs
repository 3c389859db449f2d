/*
 * Wraps a native single-server connection strategy as a subclass of the connection-strategy
 * wrapper. The base class is given an upcast pointer with ownership set to true, and this class
 * keeps its own pointer and flag, so two handles exist for one object. Dispose releases the
 * derived handle first and then calls the base Dispose while still holding the lock.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SingleServerConnectionStrategy : ConnectionStrategyConfig {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast converts the pointer to the base type before the base constructor stores it. The
  /// base always receives true, whatever cMemoryOwn says.
  /// </summary>
  internal SingleServerConnectionStrategy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SingleServerConnectionStrategy_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SingleServerConnectionStrategy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SingleServerConnectionStrategy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs on every Dispose, even when the derived handle is already zero, so the base handle is
      // always released as well.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a native strategy that this wrapper owns.
  /// </summary>
  public SingleServerConnectionStrategy() : this(libooklasuitePINVOKE.new_SingleServerConnectionStrategy(), true) {
  }

}

}
