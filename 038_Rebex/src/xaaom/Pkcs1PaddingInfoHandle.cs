/*
 * Turns a signature hash algorithm into the unmanaged PKCS#1 padding-info structure a native call
 * needs, and owns its memory until Dispose. The structure is built lazily, and its only field
 * points to the algorithm name copied into unmanaged memory as UTF-16. DangerousGetHandle copies
 * the structure into a second unmanaged block and returns that pointer; the implicit conversions
 * reach the same values. Dispose frees both blocks, so pointers taken from this instance are valid
 * only until then.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Certificates;

namespace xaaom;

/// <summary>
/// Marshals PKCS#1 padding info (hash algorithm name) to unmanaged memory.
/// </summary>
internal class Pkcs1PaddingInfoHandle : IDisposable {
  private readonly SignatureHashAlgorithm _hashAlgorithm;
  private readonly Func<BCrypt.Pkcs1PaddingInfo> _getPaddingInfo;
  private readonly Func<nint> _getHandle;
  private bool _isDisposed;
  private BCrypt.SafeHGlobalHandle? _algorithmName;
  private BCrypt.SafeHGlobalHandle? _paddingInfo;

  public Pkcs1PaddingInfoHandle(SignatureHashAlgorithm hashAlgorithm) {
    _hashAlgorithm = hashAlgorithm;
    _getPaddingInfo = GetPaddingInfoUncached;
    // The AsOnce wrapper is what the other members call. The uncached builder allocates a new name
    // buffer and overwrites _algorithmName each time it runs.
    _getPaddingInfo = FuncExtensions.AsOnce(_getPaddingInfo);
    _getHandle = GetHandleUncached;
    _getHandle = FuncExtensions.AsOnce(_getHandle);
    _isDisposed = false;
  }

  /// <summary>
  /// Gets the hash algorithm.
  /// </summary>
  public SignatureHashAlgorithm HashAlgorithm {
    get {
      CheckDisposed();
      return _hashAlgorithm;
    }
  }

  /// <summary>
  /// Releases the unmanaged resources.
  /// </summary>
  public void Dispose() {
    if (_isDisposed)
      return;
    if (_algorithmName != null)
      _algorithmName.Dispose();
    if (_paddingInfo != null)
      _paddingInfo.Dispose();
    _isDisposed = true;
  }

  /// <summary>
  /// Gets the padding info structure.
  /// </summary>
  public BCrypt.Pkcs1PaddingInfo GetPaddingInfo() {
    CheckDisposed();
    return _getPaddingInfo.Invoke();
  }

  public static implicit operator BCrypt.Pkcs1PaddingInfo(Pkcs1PaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    return managedInfo.GetPaddingInfo();
  }

  public static implicit operator nint(Pkcs1PaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    return managedInfo.DangerousGetHandle();
  }

  public static implicit operator BCrypt.SafeHGlobalHandle(Pkcs1PaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    // Ensures _paddingInfo is allocated before it is returned. The handle is still freed by this
    // instance's Dispose.
    managedInfo.DangerousGetHandle();
    return managedInfo._paddingInfo!;
  }

  /// <summary>
  /// Gets the unmanaged pointer to the padding info structure.
  /// </summary>
  public nint DangerousGetHandle() {
    CheckDisposed();
    return _getHandle.Invoke();
  }

  private BCrypt.Pkcs1PaddingInfo GetPaddingInfoUncached() {
    // The name is allocated first, because the structure holds only its pointer.
    AllocateAlgorithmName();
    return new BCrypt.Pkcs1PaddingInfo {
      pszAlgId = _algorithmName!.DangerousGetHandle()
    };
  }

  private void CheckDisposed() {
    if (_isDisposed)
      throw new ObjectDisposedException(GetType().FullName);
  }

  private void AllocateAlgorithmName() {
    // The name is the enum's ToString text, as a null-terminated UTF-16 string.
    _algorithmName = new BCrypt.SafeHGlobalHandle(UnmanagedString.AllocUnicode(HashAlgorithm.ToString()));
  }

  private nint GetHandleUncached() {
    // Getting the structure first ensures its name pointer exists before the structure is
    // marshalled into a block sized by Marshal.SizeOf.
    BCrypt.Pkcs1PaddingInfo paddingInfo = _getPaddingInfo.Invoke();
    _paddingInfo = new BCrypt.SafeHGlobalHandle(Marshal.AllocHGlobal(Marshal.SizeOf(paddingInfo)));
    Marshal.StructureToPtr(paddingInfo, _paddingInfo.DangerousGetHandle(), false);
    return _paddingInfo.DangerousGetHandle();
  }
}
