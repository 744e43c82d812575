/*
 * Implements BLAKE2b as a .NET KeyedHashAlgorithm. Blake2b keeps a Blake2bCore.State that HashCore
 * calls update and HashFinal or TryHashFinal complete. Blake2b256, Blake2b384 and Blake2b512 fix
 * the output size and add static one-shot HashData methods that call Blake2bCore.Hash directly,
 * bypassing the instance state. The _hashing flag records that input has been fed, and the Key
 * setter throws while it is set. ResetState rebuilds the state from the current key and size, and
 * runs from the constructor and from Initialize.
 */
using System;

namespace Rebex.Security.Cryptography.Internal
{
    /// <summary>
    /// Keyed hash algorithm with a configurable hash size between 1 and 64 bytes and an optional key of up to 64 bytes.
    /// </summary>
    public class Blake2b : System.Security.Cryptography.KeyedHashAlgorithm
    {
        private const string HashSizeOutOfRangeMessage = "The 'hashSizeInBytes' argument must specify a value between 1 to 64. Recommended size is 32 bytes or more. Specified size is {0} bytes.";
        private const string KeyTooLongMessage = "The 'key' argument must be null or have a length between 0 to 64. Current key length is {0} bytes.";
        private const string KeyChangeNotAllowedMessage = "Cannot change the key after the hash transform has begun.";

        /// <summary>
        /// Output size in bytes, from 1 to 64; _hashSizeInBits is the same size reported through
        /// HashSize.
        /// </summary>
        private readonly int _hashSizeInBytes;
        private readonly int _hashSizeInBits;
        /// <summary>
        /// The running hash state; ResetState rebuilds it and Dispose clears it.
        /// </summary>
        private Blake2bCore.State _state;
        /// <summary>
        /// Set by HashCore and by the final methods and cleared on reset or after finalizing; while
        /// it is true, setting Key throws.
        /// </summary>
        private bool _hashing;

        /// <summary>
        /// A null key is allowed. SetKey must run before ResetState, because Blake2bCore.Init reads
        /// both KeyValue and _hashSizeInBytes.
        /// </summary>
        public Blake2b(int hashSizeInBytes, byte[] key)
        {
            if (hashSizeInBytes < 1 || hashSizeInBytes > 64)
            {
                ThrowHelper.ThrowArgumentOutOfRange("hashSizeInBytes", hashSizeInBytes, HashSizeOutOfRangeMessage);
            }
            if (key != null && key.Length > 64)
            {
                throw new ArgumentException("key", StringHelper.Format(KeyTooLongMessage, key.Length));
            }
            SetKey(key);
            _hashSizeInBytes = hashSizeInBytes;
            // Converts bytes to bits by multiplying by 8; for example, 48 << 3 = 384.
            _hashSizeInBits = hashSizeInBytes << 3;
            ResetState();
        }

        public Blake2b(int hashSizeInBytes) : this(hashSizeInBytes, Blake2bCore.EmptyKey)
        {
        }

        /// <summary>
        /// Gets a copy of the key or sets a new key. The key cannot be changed while a hash is being computed.
        /// </summary>
        public override byte[] Key
        {
            get
            {
                return ArrayHelper.Clone(KeyValue);
            }
            set
            {
                if (_hashing)
                {
                    throw new System.Security.Cryptography.CryptographicException(KeyChangeNotAllowedMessage);
                }
                SetKey(value);
            }
        }

        public override int HashSize
        {
            get
            {
                return _hashSizeInBits;
            }
        }

        public override bool CanReuseTransform
        {
            get
            {
                return true;
            }
        }

        public override bool CanTransformMultipleBlocks
        {
            get
            {
                return true;
            }
        }

        public override void Initialize()
        {
            ResetState();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // Marks hashing as started before the update, so the key cannot be changed in the
            // middle of a stream.
            _hashing = true;
            Blake2bCore.Update(ref _state, array.AsSpan(ibStart, cbSize));
        }

        protected override byte[] HashFinal()
        {
            _hashing = true;
            // Writes exactly _hashSizeInBytes bytes and then clears _hashing so the key can be set
            // again.
            byte[] hash = new byte[_hashSizeInBytes];
            Blake2bCore.Final(ref _state, hash);
            _hashing = false;
            return hash;
        }

        protected override void HashCore(ReadOnlySpan<byte> source)
        {
            _hashing = true;
            Blake2bCore.Update(ref _state, source);
        }

        protected override bool TryHashFinal(Span<byte> destination, out int bytesWritten)
        {
            // When destination is shorter than the state's output length, returns false with
            // nothing written and leaves the state and _hashing unchanged. For example, a 31-byte
            // span fails for a 32-byte hash.
            if (destination.Length < _state.OutputLength)
            {
                bytesWritten = 0;
                return false;
            }
            _hashing = true;
            Blake2bCore.Final(ref _state, destination);
            bytesWritten = _state.OutputLength;
            _hashing = false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Clears the state before the base class disposes.
            _state.Clear();
            base.Dispose(disposing);
        }

        private void ResetState()
        {
            // Clears the old state before replacing it, then ends any hashing in progress.
            _state.Clear();
            _state = Blake2bCore.Init(KeyValue, _hashSizeInBytes);
            _hashing = false;
        }

        /// <summary>
        /// A null or empty key becomes Blake2bCore.EmptyKey. Any other key is copied with
        /// Buffer.BlockCopy, so later changes to the caller's array do not alter KeyValue.
        /// </summary>
        private void SetKey(byte[] key)
        {
            if (key == null || key.Length == 0)
            {
                KeyValue = Blake2bCore.EmptyKey;
                return;
            }
            KeyValue = new byte[key.Length];
            Buffer.BlockCopy(key, 0, KeyValue, 0, key.Length);
        }
    }

    /// <summary>
    /// Keyed hash algorithm producing a 32-byte hash.
    /// </summary>
    public sealed class Blake2b256 : Blake2b
    {
        private const int Size = 32;
        private const string DestinationTooSmallMessage = "The 'destination' array segment must be at least 32 bytes long. Current size is {0}.";

        public Blake2b256(byte[] key) : base(Size, key)
        {
        }

        public Blake2b256() : this(Blake2bCore.EmptyKey)
        {
        }

        public static byte[] HashData(byte[] key, byte[] data)
        {
            byte[] hash = new byte[Size];
            // A null key becomes Blake2bCore.EmptyKey, while data is passed on as given.
            byte[] actualKey = key ?? Blake2bCore.EmptyKey;
            Blake2bCore.Hash(data, actualKey, hash);
            return hash;
        }

        public static byte[] HashData(ArraySegment<byte> key, ArraySegment<byte> data)
        {
            byte[] hash = new byte[Size];
            // The key segment is passed on as given; unlike the byte[] overload, this one does no
            // null mapping.
            Blake2bCore.Hash(data, key, hash);
            return hash;
        }

        public static int HashData(ArraySegment<byte> key, ArraySegment<byte> data, ArraySegment<byte> destination)
        {
            if (destination.Count < Size)
            {
                throw new ArgumentException("destination", StringHelper.Format(DestinationTooSmallMessage, destination.Count));
            }
            // Writes only the first 32 bytes of destination and returns 32; for example, a 40-byte
            // destination keeps its last 8 bytes untouched.
            Blake2bCore.Hash(data, key, destination.Slice(0, Size));
            return Size;
        }
    }

    /// <summary>
    /// Keyed hash algorithm producing a 48-byte hash.
    /// </summary>
    public sealed class Blake2b384 : Blake2b
    {
        private const int Size = 48;
        private const string DestinationTooSmallMessage = "The 'destination' array segment must be at least 48 bytes long. Current size is {0}.";

        public Blake2b384(byte[] key) : base(Size, key)
        {
        }

        public Blake2b384() : this(Blake2bCore.EmptyKey)
        {
        }

        public static byte[] HashData(byte[] key, byte[] data)
        {
            byte[] hash = new byte[Size];
            // A null key becomes Blake2bCore.EmptyKey, the same mapping as in Blake2b256.
            byte[] actualKey = key ?? Blake2bCore.EmptyKey;
            Blake2bCore.Hash(data, actualKey, hash);
            return hash;
        }

        public static byte[] HashData(ArraySegment<byte> key, ArraySegment<byte> data)
        {
            byte[] hash = new byte[Size];
            Blake2bCore.Hash(data, key, hash);
            return hash;
        }

        public static int HashData(ArraySegment<byte> key, ArraySegment<byte> data, ArraySegment<byte> destination)
        {
            if (destination.Count < Size)
            {
                throw new ArgumentException("destination", StringHelper.Format(DestinationTooSmallMessage, destination.Count));
            }
            // Fills only the first 48 bytes of destination and reports 48 as the count written.
            Blake2bCore.Hash(data, key, destination.Slice(0, Size));
            return Size;
        }
    }

    /// <summary>
    /// Keyed hash algorithm producing a 64-byte hash.
    /// </summary>
    public sealed class Blake2b512 : Blake2b
    {
        private const int Size = 64;
        private const string DestinationTooSmallMessage = "The 'destination' array segment must be at least 64 bytes long. Current size is {0}.";

        public Blake2b512(byte[] key) : base(Size, key)
        {
        }

        public Blake2b512() : this(Blake2bCore.EmptyKey)
        {
        }

        public static byte[] HashData(byte[] key, byte[] data)
        {
            byte[] hash = new byte[Size];
            // A null key becomes Blake2bCore.EmptyKey, the same mapping as in Blake2b256.
            byte[] actualKey = key ?? Blake2bCore.EmptyKey;
            Blake2bCore.Hash(data, actualKey, hash);
            return hash;
        }

        public static byte[] HashData(ArraySegment<byte> key, ArraySegment<byte> data)
        {
            byte[] hash = new byte[Size];
            Blake2bCore.Hash(data, key, hash);
            return hash;
        }

        public static int HashData(ArraySegment<byte> key, ArraySegment<byte> data, ArraySegment<byte> destination)
        {
            if (destination.Count < Size)
            {
                throw new ArgumentException("destination", StringHelper.Format(DestinationTooSmallMessage, destination.Count));
            }
            // Fills only the first 64 bytes of destination and reports 64 as the count written.
            Blake2bCore.Hash(data, key, destination.Slice(0, Size));
            return Size;
        }
    }
}
