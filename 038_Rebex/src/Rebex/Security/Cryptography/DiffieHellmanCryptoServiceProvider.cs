/*
 * Implements Diffie-Hellman key exchange on the Windows CryptoAPI by converting key material
 * between DHParameters objects, which hold big-endian arrays, and CryptoAPI key blobs, which are
 * little-endian. A key pair is created lazily: GetPublicKey, GetAgreement and ExportParameters
 * each call GenerateNewKeyPair, which does nothing once a pair exists from generation or from
 * ImportParameters. Each CryptoAPI key handle lives for a single operation: it is created or
 * imported, exported into _parameters or a result, and then destroyed, so the instance keeps only
 * managed parameters. The shared secret is computed by importing the local private key with the
 * peer's public value as generator and exporting the resulting public value. All instances share
 * one provider handle, acquired on first construction or import.
 */
using System;
using System.Text;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;

using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    /// Traditional Diffie-Hellmann key exchange using Windows CryptoAPI.
    /// </summary>
    public class DiffieHellmanCryptoServiceProvider : DiffieHellman, IKeyAgreement
    {
        #region Helpers

        #region Constants

        /// <summary>
        /// CryptoAPI identifiers written into and checked against key blobs and key flags.
        /// CALG_DH_EPHEM is both the algorithm passed to CryptGenKey and the id that every parsed
        /// blob must carry. The two magic values tell the public-key blob layout from the
        /// private-key layout.
        /// </summary>
        const int CALG_DH_EPHEM = 0xAA02;
        const int CRYPT_EXPORTABLE = 0x1;
        const int CRYPT_PREGEN = 0x40;
        const int PUBLICKEYBLOB = 0x6;
        const int PRIVATEKEYBLOB = 0x7;
        const byte CUR_BLOB_VERSION = 2;
        const int DH1_MAGIC = 0x31484400;
        const int DH2_MAGIC = 0x32484400;
        /// <summary>
        /// Parameter ids for CryptSetKeyParam. They are used only on the ImportParameters path,
        /// where P and G are set on a pregenerated key and X is generated afterwards.
        /// </summary>
        const int KP_P = 11;
        const int KP_G = 12;
        const int KP_X = 14;

         // must be initialized with InitializeProvider before first use
        static IntPtr _hProvider;
        #endregion

        /// <summary>
        /// Upper key-size bound, captured once in the constructor from GetMaxKeySize.
        /// ImportParameters checks the imported prime's size against it.
        /// </summary>
        int _maxKeySize;
        /// <summary>
        /// Current key material as big-endian arrays: P, G and X from the private blob, plus Y from
        /// the public blob. It stays null until a pair is generated or imported.
        /// </summary>
        DHParameters _parameters;
        /// <summary>
        /// Set only after a pair is fully generated or imported. It stops GenerateNewKeyPair from
        /// replacing imported parameters or an existing pair on later calls.
        /// </summary>
        bool _initialized;

        #region Provider instance

        /// <summary>
        /// Acquires the shared provider handle once. Later calls see a non-zero handle and return,
        /// so every instance uses the same context.
        /// </summary>
        static void InitializeProvider()
        {
            if (_hProvider == IntPtr.Zero)
            {
                _hProvider = Advapi32.GetCryptProvider(true);
            }
        }


        #endregion

        /// <summary>
        /// Evaluates maximum key size for this implementation
        /// based on the platform.
        /// </summary>
        /// <returns></returns>
        internal static int GetMaxKeySize()
        {
            // Returns 0 when the internal implementation is selected, which makes ValidateKeySize
            // reject every size.
            if (PlatformOps.UseInternalImplementation)
                return 0;

            // With large DH key support the accepted range is 512..4096 bits, otherwise 512..1024.
            if (Advapi32.SupportsLargeDhKeys())
                return 4096;

            return 1024;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates new 1024-bit instance of Diffie-Hellman key exchange.
        /// </summary>
        public DiffieHellmanCryptoServiceProvider()
            : this(1024)
        {
        }

        /// <summary>
        /// Creates new n-bit instance of Diffie-Hellman key exchange.
        /// </summary>
        /// <param name="bits">new instance key size, between <b>512</b> and maximum key size, in <b>64-bit</b> increments</param>
        public DiffieHellmanCryptoServiceProvider(int bits)
        {
            // Fails before any CryptoAPI call when this platform uses the internal implementation.
            if (PlatformOps.UseInternalImplementation)
                throw new CryptographicException(ExceptionResources.OsNotSupportedByImplementation);

            _maxKeySize = GetMaxKeySize();

            // The size is stored before validation. The key pair itself is generated later, on the
            // first call that needs it.
            KeySizeValue = bits;
            // Example: 2048 on a platform with large key support passes (2048 % 64 == 0 and 512 <=
            // 2048 <= 4096). 1000 fails because 1000 % 64 == 40.
            if (!ValidateKeySize(bits))
            {
                throw new CryptographicException(ExceptionResources.InvalidDhKeySize, bits.ToString());
            }

            InitializeProvider();

            // Advertises the same 64-bit-step range that ValidateKeySize enforces.
            LegalKeySizesValue = new[] { new KeySizes(512, _maxKeySize, 64) };
        }

        /// <summary>
        /// Validates key size.
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        internal static bool ValidateKeySize(int size)
        {
            // Reads GetMaxKeySize on every call instead of an instance field, so it can run before
            // an instance exists.
            return (size % 64 == 0) && (size >= 512) && (size <= GetMaxKeySize());
        }
        #endregion

        #region Key generation

        void GenerateNewKeyPair()
        {
            // Makes the method idempotent: a pair generated earlier or set by ImportParameters is
            // kept.
            if (_initialized)
                return;

            // The requested bit length goes in the upper 16 bits of the CryptGenKey flags,
            // combined with the exportable flag so the private blob can be read back. For 1024
            // bits the value is (1024 << 16) | 1 = 0x04000001.
            int keySize = KeySizeValue;
            IntPtr hKey = IntPtr.Zero;

            // generate key
            if (Mscapi.CryptGenKey(_hProvider, CALG_DH_EPHEM, (uint)((keySize << 16) | CRYPT_EXPORTABLE), out hKey) == 0)
            {
                // generating failed
                throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoGenerateKeyFailed, Marshal.GetLastWin32Error()));
            }

            // export private key and public part
            _parameters = ExportPrivateKey(hKey);
            // Y comes from a separate public blob because the private blob parsed by
            // ExportPrivateKey holds only P, G and X.
            _parameters.Y = ExportPublicKey(hKey);

            // The handle is released before the pair is marked ready. If the release fails, the
            // exception leaves _initialized false, so the next call generates a new pair.
            if (Mscapi.CryptDestroyKey(hKey) == 0)
            {
                throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoReleaseKeyFailed, Marshal.GetLastWin32Error()));
            }

            // success, we have key pair
            _initialized = true;
        }

        #region Key conversion

        /// <summary>
        /// Uses the two-call export pattern. The first call, with a null buffer, only fills length.
        /// The second writes the blob into a native buffer of that size, which is copied to a
        /// managed array and freed when the using block ends.
        /// </summary>
        static byte[] ExportCryptoServiceProviderKey(IntPtr hKey, int blobType)
        {
            int length = 0;

            // query required buffer size
            if (Mscapi.CryptExportKey(hKey, IntPtr.Zero, blobType, 0, IntPtr.Zero, ref length) == 0)
            {
                throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoExportKeyFailed, Marshal.GetLastWin32Error()));
            }

            using (var buffer = new NativeBuffer(length))
            {
                if (Mscapi.CryptExportKey(hKey, IntPtr.Zero, blobType, 0, buffer.GetPointer(), ref length) == 0)
                {
                    throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoExportKeyFailed, Marshal.GetLastWin32Error()));
                }

                return buffer.ToArray();
            }
        }

        #region Public key

        // exports public key (Y) to .NET format
        static byte[] ExportPublicKey(IntPtr hKey)
        {
            // Parses a public key blob: an 8-byte header (type byte, version byte, reserved short,
            // algorithm id), then the magic value, the bit length, and Y stored little-endian. Any
            // mismatch in these fields raises InvalidKeyBlob.
            using (var stream = new MemoryStream(ExportCryptoServiceProviderKey(hKey, PUBLICKEYBLOB)))
            {
                using (var reader = new BinaryReader(stream, Encoding.ASCII))
                {
                    // read header
                    byte responseType = reader.ReadByte();
                    if (responseType != PUBLICKEYBLOB)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    if (reader.ReadByte() != CUR_BLOB_VERSION)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    reader.ReadInt16(); // reserved (0)

                    if (reader.ReadInt32() != CALG_DH_EPHEM)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }

                    if (reader.ReadInt32() != DH1_MAGIC)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    // The bit length sizes the Y buffer, e.g. 1024 bits gives 128 bytes. A zero
                    // length would give an empty key and is refused.
                    int bits = reader.ReadInt32();
                    if (bits == 0)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }

                    // extract public key
                    var buf = new byte[bits / 8];
                    // A short read means the blob is truncated.
                    if (buf.Length != reader.Read(buf, 0, buf.Length))
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }

                    // little endian to big endian
                    Array.Reverse(buf);

                    // After reversal, leading zero bytes are trimmed, so a 1024-bit Y can come
                    // back shorter than 128 bytes. This is also why ComputeAgreement's check of
                    // result[0] sees the most significant non-zero byte.
                    return buf.Trim();
                }
            }
        }
        #endregion

        #region Private key

        // exports private key to .NET format
        static DHParameters ExportPrivateKey(IntPtr hKey)
        {
            // exports key blob from CAPI
            using (var stream = new MemoryStream(ExportCryptoServiceProviderKey(hKey, PRIVATEKEYBLOB)))
            {
                // Applies the same header checks as ExportPublicKey, but the private blob has a
                // different magic value and carries P, G and X back to back.
                using (var reader = new BinaryReader(stream, Encoding.ASCII))
                {
                    // read header
                    byte responseType = reader.ReadByte();
                    if (responseType != PRIVATEKEYBLOB)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    if (reader.ReadByte() != CUR_BLOB_VERSION)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    reader.ReadInt16(); // reserved (0)

                    if (reader.ReadInt32() != CALG_DH_EPHEM)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }

                    if (reader.ReadInt32() != DH2_MAGIC)
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }

                    // extract params
                    int bits = reader.ReadInt32();
                    // All three fields share the prime's byte length; for 1024 bits each is 128
                    // bytes.
                    var P = new byte[bits / 8];
                    var G = new byte[bits / 8];
                    var X = new byte[bits / 8];

                    if (P.Length != reader.Read(P, 0, P.Length))
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    if (G.Length != reader.Read(G, 0, G.Length))
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }
                    if (X.Length != reader.Read(X, 0, X.Length))
                    {
                        throw new CryptographicException(ExceptionResources.InvalidKeyBlob);
                    }

                    // little endian to big endian
                    Array.Reverse(P);
                    Array.Reverse(G);
                    Array.Reverse(X);

                    // Unlike ExportPublicKey, these arrays are not trimmed, so G keeps its zero
                    // padding as leading bytes. For example, generator 2 in a 1024-bit key becomes
                    // 127 zero bytes followed by 0x02.
                    return new DHParameters
                               {
                                       Modulus = P,
                                       Generator = G,
                                       X = X,
                               };
                }
            }
        }

        // creates CAPI private key blob from .NET format
        static NativeBuffer CreatePrivateKeyBlob(DHParameters p)
        {
            // Works on clones so that reversing to little-endian does not alter the caller's
            // arrays.
            var P = (byte[])p.Modulus.Clone();
            var G = (byte[])p.Generator.Clone();
            var X = (byte[])p.X.Clone();

            // big endian to little endian
            Array.Reverse(P);
            Array.Reverse(G);
            Array.Reverse(X);

            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream, Encoding.ASCII))
                {
                    // header
                    writer.Write((byte)PRIVATEKEYBLOB);
                    writer.Write(CUR_BLOB_VERSION);
                    writer.Write((short)0);
                    writer.Write(CALG_DH_EPHEM);
                    writer.Write(DH2_MAGIC);
                    // The header bit length is derived from the prime's byte count, e.g. 128 bytes
                    // gives 1024. G and X are then written at the same length.
                    writer.Write(P.Length * 8);

                    // prime
                    writer.Write(P, 0, P.Length);

                    // generator padded to prime length
                    writer.Write(G, 0, G.Length);
                    // Zero bytes are appended after the little-endian value, at its high-order
                    // end, so the number is unchanged; a 128-byte P with a one-byte G gets 127
                    // zeros after G. A G or X longer than P gets no padding, so callers check
                    // these lengths beforehand.
                    if (G.Length < P.Length)
                    {
                        int padding = P.Length - G.Length;
                        writer.Write(new byte[padding], 0, padding);
                    }

                    // private exponent padded to prime length
                    writer.Write(X, 0, X.Length);
                    if (X.Length < P.Length)
                    {
                        int padding = P.Length - X.Length;
                        writer.Write(new byte[padding], 0, padding);
                    }

                    // Flushes the writer before the stream content is copied into native memory.
                    // The caller owns the returned buffer and disposes it after CryptImportKey.
                    writer.Flush();
                    return NativeBuffer.FromArray(stream.ToArray());
                }
            }
        }

        // creates native CRYPT_DATA_BLOB structure for CryptSetKeyParam
        static NativeBuffer CreateKeyParamBlob(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // length and pointer to data followed by the data itself
            var buffer = new NativeBuffer(IntPtr.Size * 2 + value.Length);

            // Lays out a CRYPT_DATA_BLOB in one allocation: a 32-bit length at offset 0, the data
            // pointer at offset IntPtr.Size, and the bytes themselves at offset 2 * IntPtr.Size.
            // In a 64-bit process, a 128-byte value gives a 144-byte buffer with its data at
            // offset 16.
            IntPtr hMem = buffer.GetPointer();
            var pData = new IntPtr(hMem.ToInt64() + IntPtr.Size * 2);

            buffer.WriteInt32(0, value.Length);
            buffer.WriteIntPtr(IntPtr.Size, pData);

            // copy data to unmanaged memory
            Marshal.Copy(value, 0, pData, value.Length);

            // The pointer inside refers to this same allocation, so the caller must keep the
            // buffer alive until CryptSetKeyParam returns, then dispose it.
            return buffer;
        }
        #endregion
        #endregion

        #endregion

        #region IDHAsymmetricAlgorithm

        /// <summary>
        /// Returns Diffie-Hellman public key, generating new key pair if needed.
        /// </summary>
        /// <returns>"Y" parameter of DH public key</returns>
        public override byte[] GetPublicKey()
        {
            // On first use this generates a pair at the current key size, unless parameters were
            // imported.
            GenerateNewKeyPair();

            // Returns a copy so callers cannot change the stored Y.
            return (byte[])_parameters.Y.Clone();
        }

        /// <summary>
        /// Re-implements the interface method, so secrets requested through IKeyAgreement come
        /// without the sign padding that GetAgreement adds.
        /// </summary>
        byte[] IKeyAgreement.GetSharedSecret(byte[] peerpub)
        {
            return ComputeAgreement(peerpub, false);
        }

        /// <summary>
        /// Peer's public key required to generate shared key.
        /// </summary>
        /// <param name="peerpub"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">peerpub</exception>
        public override byte[] GetAgreement(byte[] peerpub)
        {
            // Pads a secret whose top bit is set with a leading zero byte.
            return ComputeAgreement(peerpub, true);
        }

        byte[] ComputeAgreement(byte[] peerpub, bool padPositive)
        {
            if (peerpub == null)
            {
                throw new ArgumentNullException("peerpub");
            }

            // Ensures a local pair exists. The exported copy below includes X and can be changed
            // without touching _parameters.
            GenerateNewKeyPair();

            var params2 = ExportParameters(true);

            // remove leading zeros
            byte[] peerkey = peerpub.Trim();

            // check peer's Y against local prime
            var prime = params2.Modulus;
            // Once leading zeros are trimmed, a longer value is always larger than the prime, so
            // it is refused before any big-integer work.
            if (peerkey.Length > prime.Length)
            {
                throw new CryptographicException(ExceptionResources.PubKeyGreaterThanPrime);
            }
            var peerValue = new BigInteger(peerkey, isUnsigned: true, isBigEndian: true);
            var primeValue = new BigInteger(prime, isUnsigned: true, isBigEndian: true);
            // Both values were read as unsigned big-endian. Example: with p = 23, a peer value of
            // 23 or 30 fails here, and the next check limits the value to 2..21, so 0, 1 and 22
            // are refused.
            if (peerValue >= primeValue)
            {
                throw new CryptographicException(ExceptionResources.PubKeyEqualGreaterThanPrime);
            }

            // peer's Y must lie within the range 2 .. p-2
            if (peerValue <= BigInteger.One || peerValue >= primeValue - BigInteger.One)
            {
                throw new CryptographicException("Invalid Diffie-Hellman public key.");
            }

            // use peer's public key as generator - the resulting public key is the shared secret
            params2.Generator = peerkey;

            // The key imported from params2 has generator Y_peer and exponent X, so the public
            // value CryptoAPI exports for it is Y_peer^X mod P, which is the shared secret. The
            // blob buffer is freed right after the import.
            IntPtr hKey = IntPtr.Zero;
            byte[] result;
            using (NativeBuffer blob = CreatePrivateKeyBlob(params2))
            {
                if (Mscapi.CryptImportKey(_hProvider, blob.GetPointer(), blob.Length, IntPtr.Zero, 0, out hKey) == 0)
                {
                    throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoImportKeyFailed, Marshal.GetLastWin32Error()));
                }
            }

            // The secret comes back big-endian with leading zeros trimmed, like any exported Y.
            result = ExportPublicKey(hKey);

            // The temporary key is destroyed before returning. A release failure throws and
            // discards the computed secret.
            if (Mscapi.CryptDestroyKey(hKey) == 0)
            {
                throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoReleaseKeyFailed, Marshal.GetLastWin32Error()));
            }

            // prepend zero byte to keep the value positive
            if (padPositive && result[0] >= 0x80)
            {
                // Example: a 128-byte secret starting with 0x9A becomes 129 bytes with 0x00 first,
                // so it reads as positive when interpreted as signed big-endian.
                var padded = new byte[result.Length + 1];
                result.CopyTo(padded, 1);
                result = padded;
            }

            return result;
        }

        #region IDHAlgorithm-like API

        /// <summary>
        /// Imports private key information.
        /// </summary>
        /// <param name="parameters">private key parameters</param>
        /// <exception cref="CryptographicException">invalid parameters supplied or import failed</exception>
        public override void ImportParameters(DHParameters parameters)
        {
            // validate supplied parameters
            var p = CheckNewParameters(parameters, true);

            // check key size
            KeySizeValue = p.Modulus.Length * 8;
            // The size comes from the trimmed prime; for example, a 256-byte prime gives 2048
            // bits. It must be a multiple of 64 between 512 and the bound captured in the
            // constructor.
            if (KeySizeValue % 64 != 0 || KeySizeValue < 512 || KeySizeValue > _maxKeySize)
            {
                throw new CryptographicException(ExceptionResources.InvalidDhKeySize, KeySizeValue.ToString());
            }

            // check first byte of the prime
            if ((p.Modulus[0] & 0x80) == 0)
            {
                // The top bit of the first byte must be set, so the prime has exactly
                // Modulus.Length * 8 bits, matching KeySizeValue.
                throw new CryptographicException(ExceptionResources.InvalidParametersNoLeadingBit);
            }

            // G is mandatory
            if (p.Generator == null)
            {
                throw new CryptographicException(ExceptionResources.MissingParameter32, ExceptionResources.DiffieHellman);
            }
            // G may be shorter than P, because it is zero-padded to the prime length later, but it
            // may not be longer.
            if (p.Generator.Length > p.Modulus.Length)
            {
                throw new CryptographicException(ExceptionResources.GeneratorGreaterThanPrime);
            }

            InitializeProvider();

            IntPtr hKey = IntPtr.Zero;

            try
            {
                // There are two paths. With X present, the full private key is imported. Without
                // X, CryptoAPI generates a fresh exponent for the given P and G. Both paths leave
                // hKey set so Y can be exported afterwards.
                if (p.X != null)
                {
                    // X is present - import the whole private key

                    if (p.X.Length > p.Modulus.Length)
                    {
                        throw new CryptographicException(ExceptionResources.PrivateKeyExponentGreaterThanPrime);
                    }

                    // export key from .NET format to blob
                    using (NativeBuffer pBlob = CreatePrivateKeyBlob(p))
                    {
                        // import this key to CAPI context
                        if (Mscapi.CryptImportKey(_hProvider, pBlob.GetPointer(), pBlob.Length, IntPtr.Zero, 0, out hKey) == 0)
                        {
                            // import failed - invalid key
                            throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoImportKeyFailed, Marshal.GetLastWin32Error()));
                        }
                    }

                    // The trimmed parameters are kept as validated. The key handle serves only to
                    // import them and to derive Y.
                    _parameters = p;
                }
                else
                {
                    // X missing - let CAPI generate it for the supplied P and G

                    // reverse (as required by CAPI)
                    var pp = (byte[])p.Modulus.Clone();
                    // P is reversed on a clone so p.Modulus stays big-endian.
                    Array.Reverse(pp);

                    // extend generator to prime length by padding with zero
                    var g = new byte[p.Modulus.Length];
                    // Right-aligns G in a prime-length array before reversing. For a 128-byte
                    // prime and G = {2}, index 127 holds 2 before reversal and index 0 after.
                    p.Generator.CopyTo(g, g.Length - p.Generator.Length);
                    Array.Reverse(g);

                    // The pregen flag creates a key whose P and G are set next and whose X is
                    // produced by the KP_X call. The bit length in the upper 16 bits is the size
                    // derived from the prime.
                    if (Mscapi.CryptGenKey(_hProvider, CALG_DH_EPHEM, (uint)((KeySizeValue << 16) | CRYPT_PREGEN | CRYPT_EXPORTABLE), out hKey) == 0)
                    {
                        // generating failed
                        throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoGenerateKeyFailed, Marshal.GetLastWin32Error()));
                    }

                    // set key properties
                    using (var pGen = CreateKeyParamBlob(g))
                    {
                        // Each CRYPT_DATA_BLOB is disposed right after its CryptSetKeyParam call
                        // returns.
                        if (Mscapi.CryptSetKeyParam(hKey, KP_G, pGen.GetPointer(), 0) == 0)
                        {
                            throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoSetKeyParamFailed, Marshal.GetLastWin32Error()));
                        }
                    }
                    using (var pMod = CreateKeyParamBlob(pp))
                    {
                        if (Mscapi.CryptSetKeyParam(hKey, KP_P, pMod.GetPointer(), 0) == 0)
                        {
                            throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoSetKeyParamFailed, Marshal.GetLastWin32Error()));
                        }
                    }

                    // generate X
                    if (Mscapi.CryptSetKeyParam(hKey, KP_X, IntPtr.Zero, 0) == 0)
                    {
                        throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoSetKeyParamFailed, Marshal.GetLastWin32Error()));
                    }

                    // export key to .NET format
                    _parameters = ExportPrivateKey(hKey);
                }

                // export public key from our key
                _parameters.Y = ExportPublicKey(hKey);

                // The pair is marked ready only after Y is stored, so GenerateNewKeyPair will not
                // replace the imported key.
                _initialized = true;
            }
            finally
            {
                // Runs on both success and failure, so the handle is released even when an export
                // or parameter call throws. An exception thrown from the release replaces any
                // earlier one.
                if (hKey != IntPtr.Zero)
                {
                    if (Mscapi.CryptDestroyKey(hKey) == 0)
                    {
                        // release failed - keep our state ok
                        throw new CryptographicException(StringUtil.Format(ExceptionResources.CryptoReleaseKeyFailed, Marshal.GetLastWin32Error()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns current key parameters.
        /// </summary>
        /// <param name="includePrivate">include private key info</param>
        /// <returns></returns>
        public override DHParameters ExportParameters(bool includePrivate)
        {
            // Generates a pair first if none exists, then returns copies so the caller cannot
            // alter stored state. X is copied only when includePrivate is true.
            GenerateNewKeyPair();

            var p2 = new DHParameters
                         {
                            Modulus = (byte[])_parameters.Modulus.Clone(),
                            Generator = (byte[])_parameters.Generator.Clone(),
                            Y = (byte[])_parameters.Y.Clone()
                         };
            if (includePrivate)
            {
                p2.X = (byte[])_parameters.X.Clone();
            }

            return p2;
        }
        #endregion

        #endregion

        #region Abstract members


        /// <summary>
        /// Not supported by this algorithm.
        /// </summary>
        public override string SignatureAlgorithm => throw new NotSupportedException(ExceptionResources.NotSupported);

        /// <summary>
        /// This member is always equal to 'DiffieHellman'.
        /// </summary>
        public override string KeyExchangeAlgorithm => "DiffieHellman";

        /// <summary>
        /// Not supported by this algorithm.
        /// </summary>
        /// <param name="includePrivateParameters">not used</param>
        /// <returns></returns>
        public override string ToXmlString(bool includePrivateParameters)
        {
            // XML serialization is not offered for this key type; both ToXmlString and
            // FromXmlString throw.
            throw new NotSupportedException(ExceptionResources.XmlFormatNotSupported);
        }

        /// <summary>
        /// Not supported by this algorithm.
        /// </summary>
        /// <param name="xmlString"></param>
        public override void FromXmlString(string xmlString)
        {
            throw new NotSupportedException(ExceptionResources.XmlFormatNotSupported);
        }

        /// <summary>
        /// This methods provides base for IDisposable implementation.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
        }


        #endregion
    }
}
