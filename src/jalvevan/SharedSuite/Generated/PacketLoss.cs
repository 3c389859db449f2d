/*
 * Wraps a native packet-loss stage configuration for managed code, keeping its own pointer in a
 * HandleRef while the base class holds an upcast pointer. Each constructor calls a native factory
 * with fewer trailing arguments and takes ownership of the result, which Dispose deletes once
 * before handing off to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class PacketLoss : StageConfig {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original one, so each level
  /// holds a pointer of its own native type.
  /// </summary>
  internal PacketLoss(System.IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.PacketLoss_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PacketLoss obj) {
    // A null object maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Clearing ownership before the delete keeps a repeated Dispose from deleting twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_PacketLoss(swigCPtr);
        }
        // A zeroed handle makes later calls skip this block, but base.Dispose still runs each
        // time.
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public PacketLoss(uint numPings_, long packetLossDelay_, ushort testDuration_, double packetLossSendCutoffPercentage_) : this(libooklasuitePINVOKE.new_PacketLoss__SWIG_0(numPings_, packetLossDelay_, testDuration_, packetLossSendCutoffPercentage_), true) {
  }

  public PacketLoss(uint numPings_, long packetLossDelay_, ushort testDuration_) : this(libooklasuitePINVOKE.new_PacketLoss__SWIG_1(numPings_, packetLossDelay_, testDuration_), true) {
  }

  public PacketLoss(uint numPings_, long packetLossDelay_) : this(libooklasuitePINVOKE.new_PacketLoss__SWIG_2(numPings_, packetLossDelay_), true) {
  }

  public PacketLoss(uint numPings_) : this(libooklasuitePINVOKE.new_PacketLoss__SWIG_3(numPings_), true) {
  }

  public PacketLoss() : this(libooklasuitePINVOKE.new_PacketLoss__SWIG_4(), true) {
  }

  public PacketLoss(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_PacketLoss__SWIG_5(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    // An exception left pending by the native constructor is rethrown here.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
