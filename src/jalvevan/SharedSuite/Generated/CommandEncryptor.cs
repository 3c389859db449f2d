/*
 * Wraps a native command encoder that turns strings into byte vectors and back, using an
 * IEncryptor it holds plus an encryption flag and a rotation byte. Build it with an encryptor, a
 * thread factory and a seed. The two-flag initializer then sets both settings in one call, or
 * setIsEncrypted and setRotN set them separately. Encoding has overloads with and without
 * needsTransportEncoding, and decoding accepts either a VectorUint8 or a raw native char vector.
 * Only the decoding overloads and setEncryptor rethrow a pending native exception; the other calls
 * return without checking.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class CommandEncryptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CommandEncryptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CommandEncryptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CommandEncryptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_CommandEncryptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CommandEncryptor(IEncryptor encryptor, IThreadFactory threadFactory, uint randomSeed) : this(libooklasuitePINVOKE.new_CommandEncryptor(IEncryptor.getCPtr(encryptor), IThreadFactory.getCPtr(threadFactory), randomSeed), true) {
  }

  /// <summary>
  /// The returned vector owns its native memory and frees it when disposed. length travels to the
  /// native call separately from the string, and no pending-exception check follows.
  /// </summary>
  public VectorUint8 obfuscate(string data, uint length, bool needsTransportEncoding) {
    return new VectorUint8(libooklasuitePINVOKE.CommandEncryptor_obfuscate__SWIG_0(swigCPtr, data, length, needsTransportEncoding), true);
  }

  public VectorUint8 obfuscate(string data, uint length) {
    return new VectorUint8(libooklasuitePINVOKE.CommandEncryptor_obfuscate__SWIG_1(swigCPtr, data, length), true);
  }

  /// <summary>
  /// The decoding overloads differ only in the input container and in whether
  /// needsTransportEncoding is given explicitly. Each rethrows a pending native exception before
  /// returning the string.
  /// </summary>
  public string deobfuscate(VectorUint8 encrypted, bool needsTransportEncoding) {
    string ret = libooklasuitePINVOKE.CommandEncryptor_deobfuscate__SWIG_0(swigCPtr, VectorUint8.getCPtr(encrypted), needsTransportEncoding);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deobfuscate(VectorUint8 encrypted) {
    string ret = libooklasuitePINVOKE.CommandEncryptor_deobfuscate__SWIG_1(swigCPtr, VectorUint8.getCPtr(encrypted));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deobfuscate(SWIGTYPE_p_std__vectorT_char_t encrypted, bool needsTransportEncoding) {
    string ret = libooklasuitePINVOKE.CommandEncryptor_deobfuscate__SWIG_2(swigCPtr, SWIGTYPE_p_std__vectorT_char_t.getCPtr(encrypted), needsTransportEncoding);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deobfuscate(SWIGTYPE_p_std__vectorT_char_t encrypted) {
    string ret = libooklasuitePINVOKE.CommandEncryptor_deobfuscate__SWIG_3(swigCPtr, SWIGTYPE_p_std__vectorT_char_t.getCPtr(encrypted));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEncryptor(IEncryptor encryptor) {
    libooklasuitePINVOKE.CommandEncryptor_setEncryptor(swigCPtr, IEncryptor.getCPtr(encryptor));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the encryption flag and the rotation byte together. rotN is a byte, so its values lie in
  /// 0 to 255, and an int such as 260 needs an explicit cast.
  /// </summary>
  public void initializeObfuscationStatus(bool enableEncryption, byte rotN) {
    libooklasuitePINVOKE.CommandEncryptor_initializeObfuscationStatus(swigCPtr, enableEncryption, rotN);
  }

  public bool isEncrypted() {
    bool ret = libooklasuitePINVOKE.CommandEncryptor_isEncrypted(swigCPtr);
    return ret;
  }

  public void setIsEncrypted(bool isEncrypted) {
    libooklasuitePINVOKE.CommandEncryptor_setIsEncrypted(swigCPtr, isEncrypted);
  }

  public byte getRotN() {
    byte ret = libooklasuitePINVOKE.CommandEncryptor_getRotN(swigCPtr);
    return ret;
  }

  public void setRotN(byte rotN) {
    libooklasuitePINVOKE.CommandEncryptor_setRotN(swigCPtr, rotN);
  }

  public bool isObfuscated() {
    bool ret = libooklasuitePINVOKE.CommandEncryptor_isObfuscated(swigCPtr);
    return ret;
  }

  public IEncryptor getEncryptor() {
    IntPtr cPtr = libooklasuitePINVOKE.CommandEncryptor_getEncryptor(swigCPtr);
    // A zero pointer gives null. Otherwise the wrapper is created with ownership set to true,
    // unlike the one getEncryptionKey returns.
    return (cPtr == IntPtr.Zero) ? null : new IEncryptor(cPtr, true);
  }

  public VectorUint8 getEncryptionKey() {
    // Ownership is false here, so disposing the returned vector frees nothing native. The encoding
    // overloads, by contrast, return owning vectors.
    VectorUint8 ret = new VectorUint8(libooklasuitePINVOKE.CommandEncryptor_getEncryptionKey(swigCPtr), false);
    return ret;
  }

}

}
