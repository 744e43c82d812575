/*
 * Builds the unmanaged OAEP padding-info structure a native call needs from a hash algorithm id
 * and an optional label, and owns every allocation behind it until Dispose. The structure is built
 * lazily on first request. The algorithm name and label are copied to unmanaged memory, and their
 * raw pointers are stored in the structure. DangerousGetHandle then copies the structure into its
 * own unmanaged block. The implicit conversions reach the same values, and pointers taken from
 * them refer to memory that Dispose frees.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Cryptography;

namespace xaaom;

/// <summary>
/// Marshals OAEP padding info (hash algorithm name and label) to unmanaged memory.
/// </summary>
internal sealed class OaepPaddingInfoHandle : IDisposable {
  private readonly HashingAlgorithmId _hashAlgorithmId;
  private readonly byte[] _label;
  private readonly Func<BCrypt.OaepPaddingInfo> _getPaddingInfo;
  private readonly Func<nint> _getHandle;
  private bool _isDisposed;
  private BCrypt.SafeHGlobalHandle? _algorithmName;
  private BCrypt.SafeHGlobalHandle? _labelBuffer;
  private BCrypt.SafeHGlobalHandle? _paddingInfo;

  public OaepPaddingInfoHandle(HashingAlgorithmId hashAlgorithmId, byte[]? label) {
    _hashAlgorithmId = hashAlgorithmId;
    // A null label becomes an empty array, so Label is never null and AllocateLabel takes its
    // zero-length path.
    _label = label ?? new byte[0];
    _getPaddingInfo = GetPaddingInfoUncached;
    // The AsOnce wrapper is what the other members call. The uncached builder allocates fresh
    // unmanaged memory and overwrites the handle fields each time it runs.
    _getPaddingInfo = FuncExtensions.AsOnce(_getPaddingInfo);
    _getHandle = GetHandleUncached;
    _getHandle = FuncExtensions.AsOnce(_getHandle);
    _isDisposed = false;
  }

  /// <summary>
  /// Obtains the structure first, which allocates the name and label. It then copies the structure
  /// into a block of its exact marshalled size and returns the pointer held in _paddingInfo.
  /// </summary>
  private nint GetHandleUncached() {
    BCrypt.OaepPaddingInfo paddingInfo = _getPaddingInfo.Invoke();
    _paddingInfo = new BCrypt.SafeHGlobalHandle(Marshal.AllocHGlobal(Marshal.SizeOf(paddingInfo)));
    Marshal.StructureToPtr(paddingInfo, _paddingInfo.DangerousGetHandle(), false);
    return _paddingInfo.DangerousGetHandle();
  }

  public OaepPaddingInfoHandle(HashingAlgorithmId hashAlgorithmId)
    : this(hashAlgorithmId, new byte[0]) {
  }

  /// <summary>
  /// Gets the hash algorithm.
  /// </summary>
  public HashingAlgorithmId HashAlgorithmId {
    get {
      CheckDisposed();
      return _hashAlgorithmId;
    }
  }

  /// <summary>
  /// Gets the label.
  /// </summary>
  public byte[] Label {
    get {
      CheckDisposed();
      return _label;
    }
  }

  public void Dispose() {
    if (_isDisposed)
      return;
    if (_algorithmName != null)
      _algorithmName.Dispose();
    if (_labelBuffer != null)
      _labelBuffer.Dispose();
    if (_paddingInfo != null)
      _paddingInfo.Dispose();
    _isDisposed = true;
  }

  /// <summary>
  /// Gets the padding info structure.
  /// </summary>
  public BCrypt.OaepPaddingInfo GetPaddingInfo() {
    CheckDisposed();
    return _getPaddingInfo.Invoke();
  }

  public static implicit operator BCrypt.OaepPaddingInfo(OaepPaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    return managedInfo.GetPaddingInfo();
  }

  public static implicit operator nint(OaepPaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    return managedInfo.DangerousGetHandle();
  }

  public static implicit operator BCrypt.SafeHGlobalHandle(OaepPaddingInfoHandle managedInfo) {
    if (managedInfo == null)
      throw new ArgumentNullException(nameof(managedInfo));
    // Called for its side effect, so _paddingInfo is allocated before it is returned. The handle
    // stays owned by this instance and is freed by its Dispose.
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

  private BCrypt.OaepPaddingInfo GetPaddingInfoUncached() {
    // Both buffers must exist before the structure is built, because it stores their raw pointers
    // rather than copies of the data.
    AllocateAlgorithmName();
    AllocateLabel();
    return new BCrypt.OaepPaddingInfo {
      pszAlgId = _algorithmName!.DangerousGetHandle(),
      pbLabel = _labelBuffer!.DangerousGetHandle(),
      cbLabel = Label.Length
    };
  }

  private void CheckDisposed() {
    if (_isDisposed)
      throw new ObjectDisposedException(GetType().FullName);
  }

  private void AllocateAlgorithmName() {
    // The name is the enum's ToString text, stored as a null-terminated UTF-16 string.
    _algorithmName = new BCrypt.SafeHGlobalHandle(UnmanagedString.AllocUnicode(HashAlgorithmId.ToString()));
  }

  private void AllocateLabel() {
    if (Label.Length == 0) {
      // An empty label gets a handle around a null pointer, so pbLabel is zero and cbLabel is 0.
      _labelBuffer = new BCrypt.SafeHGlobalHandle(IntPtr.Zero);
      return;
    }
    _labelBuffer = new BCrypt.SafeHGlobalHandle(Marshal.AllocHGlobal(Label.Length));
    Marshal.Copy(Label, 0, _labelBuffer.DangerousGetHandle(), Label.Length);
  }
}
