/*
 * Builds the unmanaged PSS padding-info structure, holding a hash name pointer and a salt length,
 * and owns the memory behind it until Dispose. The structure is built lazily, with the name copied
 * to unmanaged memory as UTF-16. DangerousGetHandle copies the structure into a second unmanaged
 * block and returns that pointer, and the implicit conversions reach the same values. Dispose
 * frees both blocks, so any pointer taken from this instance is valid only until then.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Certificates;

namespace xaaom;

/// <summary>
/// Marshals PSS padding info (hash algorithm name and salt length) to unmanaged memory.
/// </summary>
internal class PssPaddingInfoHandle : IDisposable {
  private readonly SignatureHashAlgorithm _hashAlgorithm;
  private readonly int _saltLength;
  private readonly Func<BCrypt.PssPaddingInfo> _getPaddingInfo;
  private readonly Func<nint> _getHandle;
  private bool _isDisposed;
  private BCrypt.SafeHGlobalHandle? _algorithmName;
  private BCrypt.SafeHGlobalHandle? _paddingInfo;

  /// <summary>
  /// Initializes a new instance.
  /// </summary>
  /// <param name="hashAlgorithm">Hash algorithm.</param>
  /// <param name="saltLength">Salt length.</param>
  public PssPaddingInfoHandle(SignatureHashAlgorithm hashAlgorithm, int saltLength) {
    _hashAlgorithm = hashAlgorithm;
    // The salt length is stored as given and copied into cbSalt unchanged; no range check happens
    // here.
    _saltLength = saltLength;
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
  /// Gets the salt length.
  /// </summary>
  public int SaltLength {
    // Unlike HashAlgorithm, this getter does no disposal check, so it can still be read after
    // Dispose.
    get {
      return _saltLength;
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
  public BCrypt.PssPaddingInfo GetPaddingInfo() {
    CheckDisposed();
    return _getPaddingInfo.Invoke();
  }

  public static implicit operator BCrypt.PssPaddingInfo(PssPaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    return managedInfo.GetPaddingInfo();
  }

  public static implicit operator nint(PssPaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    return managedInfo.DangerousGetHandle();
  }

  public static implicit operator BCrypt.SafeHGlobalHandle(PssPaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    // Called for its side effect, so _paddingInfo is allocated before it is returned; this
    // instance's Dispose still frees it.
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

  private BCrypt.PssPaddingInfo GetPaddingInfoUncached() {
    AllocateAlgorithmName();
    // The name buffer must exist before this point, because the structure stores only its pointer.
    return new BCrypt.PssPaddingInfo {
      pszAlgId = _algorithmName!.DangerousGetHandle(),
      cbSalt = SaltLength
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
    // Getting the structure first allocates the name, then the structure is marshalled into a
    // block of its exact size.
    BCrypt.PssPaddingInfo paddingInfo = _getPaddingInfo.Invoke();
    _paddingInfo = new BCrypt.SafeHGlobalHandle(Marshal.AllocHGlobal(Marshal.SizeOf(paddingInfo)));
    Marshal.StructureToPtr(paddingInfo, _paddingInfo.DangerousGetHandle(), false);
    return _paddingInfo.DangerousGetHandle();
  }
}
