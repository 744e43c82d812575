using System;
using System.Runtime.InteropServices;
using System.Text;

namespace xaaom;

/// <summary>
/// Contains a <see cref="BCrypt.BCryptBuffer"/> structure and
/// the unmanaged memory it points to.
/// </summary>
internal sealed class CngKeyCapsule : IDisposable, IEquatable<CngKeyCapsule> {
  private BCrypt.BCryptBuffer _description;
  private bool _ptrDescriptorInitialized;
  private bool _isDisposed;
  private BCrypt.SafeHGlobalHandle? _ptrDescriptor;
  private int _ptrDescriptorLength;
  private readonly BCrypt.BufferType _type;
  private readonly object _value;

  /// <summary>
  /// Initializes a new instance.
  /// </summary>
  public CngKeyCapsule(BCrypt.BufferType type, object value) {
    _type = type;
    _value = value;
    _ptrDescriptorInitialized = false;
    _ptrDescriptor = null;
    _ptrDescriptorLength = 0;
    _isDisposed = false;
  }

  public BCrypt.BufferType Type {
    get {
      CheckDisposed();
      return _type;
    }
  }

  public object Value {
    get {
      CheckDisposed();
      return _value;
    }
  }

  /// <summary>
  /// Equality is by reference only, so two capsules holding equal values are still different.
  /// </summary>
  public bool Equals(CngKeyCapsule? other) {
    if (other == null)
      return false;
    return (object)this == (object)other;
  }

  public override bool Equals(object? obj) {
    if (obj == null)
      return false;
    return ((object)this == obj);
  }

  public override int GetHashCode() {
    return base.GetHashCode();
  }

  /// <summary>
  /// Retrieves the <see cref="BCrypt.BCryptBuffer"/> corresponding to this instance.
  /// </summary>
  internal BCrypt.BCryptBuffer GetDescription() {
    CheckDisposed();

    // The unmanaged copy is made once; later calls return the same pointer and never allocate
    // again.
    if (_ptrDescriptorInitialized)
      return _description;
    _description.BufferType = Type;

    BCrypt.BufferType type = Type;

    // The buffer type decides how Value is read: as a string, as a byte array or as an Int32. Any
    // other type throws.
    switch (type) {
      case BCrypt.BufferType.HashAlgorithm:
      case BCrypt.BufferType.PkcsKeyName:
      case BCrypt.BufferType.PkcsSecret:
        SetDescriptorFromString(Value.ToString()!);
        break;
      case BCrypt.BufferType.SecretPrepend:
      case BCrypt.BufferType.SecretAppend:
      case BCrypt.BufferType.HmacKey:
      case BCrypt.BufferType.TlsPrfLabel:
      case BCrypt.BufferType.TlsPrfSeed:
      case BCrypt.BufferType.PkcsAlgorithmOid:
      case BCrypt.BufferType.PkcsAlgorithmParameters:
        SetDescriptorFromBytes((Value as byte[])!);
        break;
      case BCrypt.BufferType.TlsPrfProtocol:
        SetDescriptorFromInt32((int)Value);
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }

    _description.pvBuffer = _ptrDescriptor!.DangerousGetHandle();
    _description.cbBuffer = _ptrDescriptorLength;
    _ptrDescriptorInitialized = true;
    return _description;
  }

  private void CheckDisposed() {
    if (_isDisposed)
      throw new ObjectDisposedException(typeof(CngKeyCapsule).FullName);
  }

  /// <summary>
  /// Sets up the buffer with the bytes of the given integer.
  /// </summary>
  private void SetDescriptorFromInt32(int value) {
    // BitConverter uses the machine's byte order, which is what the native API expects on this
    // platform.
    SetDescriptorFromBytes(BitConverter.GetBytes(value));
  }

  /// <summary>
  /// Sets up the buffer with a copy of the given bytes.
  /// </summary>
  private void SetDescriptorFromBytes(byte[] data) {
    _ptrDescriptor = new BCrypt.SafeHGlobalHandle(Marshal.AllocHGlobal(data.Length));
    Marshal.Copy(data, 0, _ptrDescriptor.DangerousGetHandle(), data.Length);
    _ptrDescriptorLength = data.Length;
  }

  /// <summary>
  /// Sets up the buffer with a null-terminated Unicode string.
  /// </summary>
  private void SetDescriptorFromString(string value) {
    _ptrDescriptor = new BCrypt.SafeHGlobalHandle(UnmanagedString.AllocUnicode(value));
    // The length covers the UTF-16 bytes and the two-byte terminator; for example, "SHA256" gives
    // 12 + 2 = 14.
    _ptrDescriptorLength = (Encoding.Unicode.GetByteCount(value) + 2);
  }

  /// <summary>
  /// Converts <see cref="CngKeyCapsule"/> to its <see cref="BCrypt.BCryptBuffer"/>.
  /// </summary>
  public static implicit operator BCrypt.BCryptBuffer(CngKeyCapsule managedBuffer) {
    return managedBuffer.GetDescription();
  }

  /// <summary>
  /// Disposes all unmanaged resources used by this instance.
  /// </summary>
  public void Dispose() {
    if (_isDisposed)
      return;
    // Memory exists only after GetDescription, so a capsule that was never described has nothing
    // to free.
    if (_ptrDescriptorInitialized) {
      _ptrDescriptor!.Dispose();
    }
    _isDisposed = true;
  }
}
