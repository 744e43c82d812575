/*
 * Exposes keyed BLAKE2b with a 48-byte digest in the KeyedHashAlgorithm shape. HashCore streams
 * each slice into one context, HashFinal fills a new buffer from it, and Initialize replaces the
 * context using the stored key. All hashing is done by the shared Blake2b helper. The context is
 * released both before it is rebuilt and when the object is disposed.
 */
using System;
using System.Security.Cryptography;

using Rebex.Utils;

namespace Rebex.Security.Cryptography.Hashing.Blake2
{
    /// <summary>
    /// Provides only Blake2b-384 hash functions, while all other methods are not supported.
    /// </summary>
    internal class Blake2b384
        : KeyedHashAlgorithm
    {
        private const int HASH_SIZE_IN_BITS = 384;
        private const int HASH_SIZE_IN_BYTES = 48;

        private readonly byte[] _key;
        private Blake2b.Blake2bHashContext _blake2BHashContext;

        public Blake2b384(byte[] key)
        {
            // Null falls back to Blake2b.EMPTY_KEY, which makes a null argument behave like the
            // parameterless constructor.
            _key = key ?? Blake2b.EMPTY_KEY;
            initBlake2BContext();
        }

        public Blake2b384() : this(Blake2b.EMPTY_KEY) { }


        public override int HashSize => HASH_SIZE_IN_BITS;

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            Blake2b.UpdateHash(
                ref _blake2BHashContext,
                array.AsSpan(ibStart, cbSize));
        }


        protected override byte[] HashFinal()
        {
            // Sized from HASH_SIZE_IN_BYTES, matching HashSize: 384 bits / 8 = 48 bytes.
            var hash = new byte[HASH_SIZE_IN_BYTES];
            Blake2b.FinalizeHash(
                ref _blake2BHashContext,
                hash);
            return hash;
        }

        public override void Initialize() => initBlake2BContext();


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _blake2BHashContext.Release();
        }

        private void initBlake2BContext()
        {
            _blake2BHashContext.Release();
            _blake2BHashContext = Blake2b.InitializeNewBlake2bHashContext(_key, HASH_SIZE_IN_BYTES);
        }
    }
}
