using System;
using System.Runtime.InteropServices;

namespace xaaom;

/// <summary>
/// Contains <see cref="BCrypt.BCryptBufferDesc"/> structure and
/// the unmanaged buffers it points to.
/// </summary>
internal sealed class CngKeyCollectionHandle : IDisposable {
  private static readonly BCrypt.BCryptBufferDesc EmptyDescription = new BCrypt.BCryptBufferDesc {
    cBuffers = 0,
    pBuffers = IntPtr.Zero
  };

  private bool _isDescriptionInitialized;
  private BCrypt.BCryptBufferDesc _description;
  private readonly Memory<CngKeyCapsule> _capsules;
  private BCrypt.SafeHGlobalHandle? _buffer;
  private bool _isDisposed;

  public CngKeyCollectionHandle(Memory<CngKeyCapsule> buffers) {
    // An empty collection should use the parameterless constructor, which produces the empty
    // descriptor.
    if (buffers.IsEmpty)
      throw new ArgumentNullException(nameof(buffers));
    _capsules = buffers;
    _isDisposed = false;
  }

  public CngKeyCollectionHandle() {
    _capsules = Memory<CngKeyCapsule>.Empty;
    _isDisposed = false;
  }

  /// <summary>
  /// Returns an initialized empty instance of <see cref="BCrypt.BCryptBufferDesc"/>.
  /// </summary>
  public static BCrypt.BCryptBufferDesc Empty => EmptyDescription;

  /// <summary>
  /// Initializes the <see cref="BCrypt.BCryptBufferDesc"/> from the managed buffers,
  /// if was not done before.
  /// </summary>
  public BCrypt.BCryptBufferDesc GetDescription() {
    if (_isDisposed)
      throw new ObjectDisposedException(typeof(CngKeyCapsule).FullName);

    if (_isDescriptionInitialized)
      return _description;
    _description.ulVersion = 0;

    Span<CngKeyCapsule> capsules = _capsules.Span;
    int bufferCount = capsules.Length;
    // With no capsules no memory is allocated and the shared empty descriptor is returned.
    if (bufferCount == 0) {
      _isDescriptionInitialized = true;
      return EmptyDescription;
    }
    _description.cBuffers = bufferCount;

    // converts all buffers to unmanaged memory and saves their
    // pointer to the unmanaged buffer description structure.
    int bufferSize = Marshal.SizeOf<BCrypt.BCryptBuffer>();
    // One contiguous array of BCryptBuffer structures, as pBuffers expects.
    _buffer = new BCrypt.SafeHGlobalHandle(Marshal.AllocHGlobal(bufferSize * bufferCount));
    nint pDescBuffer = _buffer.DangerousGetHandle();
    _description.pBuffers = pDescBuffer;

    var ptr = pDescBuffer;
    capsules = _capsules.Span;
    for (var i = 0; i < capsules.Length; ++i) {
      // Each capsule makes its own unmanaged copy here; the structures written into the array
      // point to those copies.
      Marshal.StructureToPtr(capsules[i].GetDescription(), ptr, false);
      ptr = new nint(ptr.ToInt64() + bufferSize);
    }

    _isDescriptionInitialized = true;
    return _description;
  }

  public void Dispose() {
    if (_isDisposed)
      return;
    // The collection owns its capsules and disposes them, so callers must not keep using those
    // capsules after disposal.
    if (_isDescriptionInitialized) {
      Span<CngKeyCapsule> capsules = _capsules.Span;
      for (int i = 0; i < capsules.Length; i++) {
        capsules[i].Dispose();
      }

      if (_buffer != null)
        _buffer.Dispose();
    }
    _isDisposed = true;
  }
}
