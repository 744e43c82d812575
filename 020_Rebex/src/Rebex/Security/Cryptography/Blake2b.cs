using System;
using System.Globalization;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography;

using Rebex.Security.Cryptography.Internal;

/// <summary>
/// Implements BLAKE2b hash algorithm.
/// </summary>
public class Blake2b : KeyedHashAlgorithm
{
    /// <summary>
    /// Shifting left by 3 multiplies by 8, so 32 bytes gives 256 bits.
    /// </summary>
    private const int BitsPerByteShift = 3;

    private readonly int _hashSizeInBytes;
    private readonly int _hashSizeInBits;
    private Blake2bCore.Context _context;
    private bool _hashStarted;

    /// <summary>
    /// Initializes a new instance of the <see cref="Blake2b"/> class.
    /// </summary>
    /// <param name="hashSizeInBytes">The hash size in bytes.</param>
    /// <param name="key">The key or <c>null</c>. Maximum length is 64 bytes.</param>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="hashSizeInBytes" /> must have a value between 1 and 64. Recommended length is 32 bytes.</exception>
    /// <exception cref="ArgumentException"><paramref name="key" /> must have a length between 0 and 64, or null.</exception>
    public Blake2b(int hashSizeInBytes, byte[] key)
    {
        // BLAKE2b output is 1 to 64 bytes.
        if (hashSizeInBytes < 1 || hashSizeInBytes > 64)
        {
            ThrowHelper.ThrowArgumentOutOfRangeException(nameof(hashSizeInBytes), hashSizeInBytes,
                "The 'hashSizeInBytes' argument must specify a value between 1 to 64. Recommended size is 32 bytes or more. Specified size is {0} bytes.");
        }

        // A null key is allowed and is treated like an empty key.
        if (key != null && key.Length > 64)
        {
            throw new ArgumentException(
                string.Format(CultureInfo.InvariantCulture,
                    "The 'key' argument must be null or have a length between 0 to 64. Current key length is {0} bytes.",
                    key.Length),
                nameof(key));
        }

        // The key and the hash size must both be set before ReplaceHashCore runs, because it
        // builds the context from KeyValue and _hashSizeInBytes.
        SetValueToKeyValue(key);
        _hashSizeInBytes = hashSizeInBytes;
        _hashSizeInBits = hashSizeInBytes << BitsPerByteShift;
        ReplaceHashCore();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Blake2b"/> class without a key.
    /// </summary>
    /// <param name="hashSizeInBytes">The hash size in bytes.</param>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="hashSizeInBytes" /> must have a value between 1 and 64. Recommended length is 32 bytes.</exception>
    public Blake2b(int hashSizeInBytes) : this(hashSizeInBytes, Blake2bCore.EmptyKey)
    {
    }

    /// <summary>
    /// Gets or sets the secret key for a keyed hash algorithm.
    /// </summary>
    /// <value>
    /// The secret key for the keyed hash algorithm.
    /// </value>
    /// <exception cref="CryptographicException">
    /// Cannot change the key after the hash transform has begun.
    /// </exception>
    public override byte[] Key
    {
        get => ArrayHelper.CloneArray(KeyValue);

        set
        {
            // Changing the key mid-stream would leave the data already absorbed under the old key.
            if (_hashStarted)
            {
                throw new CryptographicException("Cannot change the key after the hash transform has begun.");
            }

            SetValueToKeyValue(value);
            ReplaceHashCore();
        }
    }

    /// <summary>
    /// Gets the size, in bits, of the computed hash code.
    /// </summary>
    /// <value>
    /// The size, in bits, of the computed hash code.
    /// </value>
    public override int HashSize => _hashSizeInBits;

    /// <summary>
    /// Gets a value indicating whether multiple blocks can be transformed.
    /// </summary>
    /// <value>
    /// <c>true</c> if multiple block transforms are supported; otherwise, <c>false</c>.
    /// </value>
    /// <remarks>
    /// Returns <c>true</c>. <b>Blake2b</b> supports transformation of multiple blocks.
    /// </remarks>
    public override bool CanReuseTransform => true;

    /// <summary>
    /// Gets a value indicating whether multiple blocks can be transformed.
    /// </summary>
    /// <value>
    /// <c>true</c> if multiple block transforms are supported; otherwise, <c>false</c>.
    /// </value>
    /// <remarks>
    /// Returns <c>true</c>. <b>Blake2b</b> supports transformation of multiple blocks.
    /// </remarks>
    public override bool CanTransformMultipleBlocks => true;

    /// <summary>
    /// Initializes an instance of an implementation of a Blake2 algorithm.
    /// </summary>
    /// <remarks>
    /// <para>
    /// In cases like reusing the instance to compute multiple hashes or to
    /// initialize the instance, the method will reset the hash value back to it's original
    /// state.
    /// </para>
    /// </remarks>
    public override void Initialize()
    {
        ReplaceHashCore();
    }

    /// <summary>
    /// When overridden in a derived class, routes data written to the object into the hash algorithm
    /// for computing the hash.
    /// </summary>
    /// <param name="array">The input.</param>
    /// <param name="ibStart">The start index for routing the data.</param>
    /// <param name="cbSize">The number of bytes to hash.</param>
    protected override void HashCore(byte[] array, int ibStart, int cbSize)
    {
        // Marks the stream as started so the Key setter refuses changes until the hash is
        // finalized.
        _hashStarted = true;
        Blake2bCore.Increment(ref _context, array.AsSpan(ibStart, cbSize));
    }

    /// <summary>
    /// When overridden in a derived class, finalize the hash computation after the last data 
    /// is processed by the cryptographic stream object.
    /// </summary>
    protected override byte[] HashFinal()
    {
        _hashStarted = true;

        var hash = new byte[_hashSizeInBytes];
        Blake2bCore.Finalize(ref _context, hash);
        // Clears the flag after finalizing. HashAlgorithm calls Initialize after HashFinal in
        // ComputeHash and TransformFinalBlock, which rebuilds the context for the next hash.
        _hashStarted = false;

        return hash;
    }

    /// <summary>
    /// This span override is used by the base class's span-based paths. It must feed the same
    /// context as the array overload.
    /// </summary>
    protected override void HashCore(ReadOnlySpan<byte> source)
    {
        _hashStarted = true;
        Blake2bCore.Increment(ref _context, source);
    }

    protected override bool TryHashFinal(Span<byte> destination, out int bytesWritten)
    {
        // A destination that is too short leaves the context untouched and reports false, which is
        // what TryHashFinal requires.
        if (destination.Length < _context.HashLen)
        {
            bytesWritten = 0;
            return false;
        }

        _hashStarted = true;
        Blake2bCore.Finalize(ref _context, destination);
        bytesWritten = _context.HashLen;
        _hashStarted = false;

        return true;
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Security.Cryptography.HashAlgorithm"/> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        // The context is disposed before the base class releases its own state.
        _context.Dispose();
        base.Dispose(disposing);
    }

    private void ReplaceHashCore()
    {
        // The previous context is disposed before it is replaced. On the call from the
        // constructor, _context still holds its default value.
        _context.Dispose();
        _context = Blake2bCore.Init(KeyValue, _hashSizeInBytes);
        _hashStarted = false;
    }

    private void SetValueToKeyValue(byte[] value)
    {
        // Null and empty keys share Blake2bCore.EmptyKey, so both give an unkeyed hash.
        if (value is null || value.Length is 0)
        {
            KeyValue = Blake2bCore.EmptyKey;
        }
        else
        {
            // The key is copied into a new array so that later changes to the caller's array do
            // not alter it.
            KeyValue = new byte[value.Length];
            Buffer.BlockCopy(value, 0, KeyValue, 0, value.Length);
        }
    }
}
