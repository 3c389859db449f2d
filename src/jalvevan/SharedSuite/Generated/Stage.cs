/*
 * Wraps a native stage object derived from BaseStage. It adds native cancel and complete calls and
 * deletes its own pointer on disposal before the base cleanup runs.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Stage : BaseStage {
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership goes to the base, and Dispose reads the inherited swigCMemOwn flag to decide whether
  /// to delete.
  /// </summary>
  internal Stage(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.Stage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Stage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Stage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override void cancel() {
    libooklasuitePINVOKE.Stage_cancel(swigCPtr);
  }

  public override void complete() {
    libooklasuitePINVOKE.Stage_complete(swigCPtr);
  }

}

}
