/*
 * Wraps Windows CNG (BCrypt) symmetric encryption behind .NET-style cipher objects. An algorithm
 * object keeps the key, IV and key-size settings, creating a random key or IV on first read. Its
 * CreateTransform builds a BCryptTransformParams around the descriptor's algorithm handle. Each
 * transform imports the key into a BCrypt key handle in its constructor and routes blocks to the
 * native encrypt or decrypt call. The GCM transform also pins the nonce, tag, associated data and
 * a MAC context, chaining calls until a final block, after which its in-progress state resets.
 * BCryptAlgorithmHandle opens the provider those transforms use, and KeyAlgorithmNames classifies
 * names by prefix.
 */
namespace Platform.Windows
{
    using System;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using System.Threading;

    /// <summary>
    /// Base for BCrypt block ciphers. A derived class fixes only the chaining mode or the
    /// descriptor, and the base checks key sizes against the descriptor and fills in the key or IV
    /// lazily.
    /// </summary>
    internal abstract class BCryptSymmetricAlgorithm : ISymmetricCipher
    {
        [Preserve]
        private BCryptSymmetricAlgorithmDescriptor descriptor;
        private byte[] iv;
        private byte[] key;
        private int keySize;

        internal BCryptSymmetricAlgorithm(BCryptAlgorithm algorithm, string chainingMode)
        {
            // When Create yields null for an algorithm and chaining-mode pair, the constructor
            // turns that into an ArgumentException.
            descriptor = BCryptSymmetricAlgorithmDescriptor.Create(algorithm, chainingMode);
            if (descriptor == null)
            {
                throw new ArgumentException("algName");
            }

            // KeySize starts at the descriptor's default, so GenerateKey works before any key has
            // been set.
            InitializeKeySize();
        }

        internal BCryptSymmetricAlgorithm(BCryptSymmetricAlgorithmDescriptor algorithmDescriptor)
        {
            if (algorithmDescriptor == null)
            {
                throw new ArgumentNullException("bCryptSymmetricAlgorithmDescriptor");
            }

            descriptor = algorithmDescriptor;
            InitializeKeySize();
        }

        public virtual KeySizes[] LegalBlockSizes => descriptor.LegalBlockSizes;

        public virtual BCryptSymmetricAlgorithmDescriptor Descriptor => descriptor;

        /// <summary>
        /// Reading Key with none set generates a random key of KeySize bits through EnsureKey.
        /// Repeated reads return the same array until it is replaced.
        /// </summary>
        public virtual byte[] Key {
            get {
                EnsureKey();
                return key;
            }
            set {
                if (value != null)
                {
                    // The key length sets KeySize, so a key whose bit length the descriptor
                    // rejects throws before being stored; for example, a 32-byte key is validated
                    // as 256 bits. A null key skips the check and makes the next read generate a
                    // new key.
                    KeySize = BCryptHelper.BytesToBits(value.Length);
                }

                key = value;
            }
        }

        public virtual int KeySize {
            get => keySize;
            set {
                // ValidateKeySize runs before the assignment, so a rejected size leaves the
                // previous KeySize in place.
                descriptor.ValidateKeySize(value);
                keySize = value;
            }
        }

        public virtual byte[] IV {
            get {
                EnsureIV();
                return iv;
            }
            set {
                // IsValidIV accepts null, which clears the IV so that the next read generates one.
                if (!IsValidIV(value))
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                iv = value;
            }
        }

        public virtual KeySizes[] LegalKeySizes => descriptor.LegalKeySizes;

        public virtual System.Security.Cryptography.ICryptoTransform CreateDecryptor()
        {
            // Goes through the Key and IV getters, so a missing key or IV is generated here and
            // kept for later calls.
            return CreateDecryptor(Key, IV);
        }

        public virtual System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            return CreateTransform(CipherDirection.Decrypt, rgbKey, rgbIV);
        }

        public virtual System.Security.Cryptography.ICryptoTransform CreateEncryptor()
        {
            return CreateEncryptor(Key, IV);
        }

        public virtual System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            return CreateTransform(CipherDirection.Encrypt, rgbKey, rgbIV);
        }

        public virtual void GenerateIV()
        {
            IV = descriptor.GenerateIV();
        }

        public virtual void GenerateKey()
        {
            // KeySize is in bits and BitsToBytes gives the byte count; a KeySize of 128 asks the
            // descriptor for 16 bytes.
            Key = descriptor.GenerateKey(BCryptHelper.BitsToBytes(KeySize));
        }

        protected virtual bool IsValidIV(byte[] value)
        {
            // BlockSize is compared with an array length, so here it counts bytes.
            return value == null || value.Length == descriptor.BlockSize;
        }

        internal virtual System.Security.Cryptography.ICryptoTransform CreateTransform(
            CipherDirection direction,
            byte[] rgbKey,
            byte[] rgbIV)
        {
            // The key length comes from rgbKey itself, not from KeySize, so a caller-supplied key
            // is used at its own length.
            BCryptTransformParams bCryptTransformParams = new BCryptTransformParams(descriptor.AlgorithmHandle, direction, rgbKey, rgbKey.Length, rgbIV,
                descriptor.BlockSize);

            // Any direction other than Encrypt yields a decryptor.
            if (direction != CipherDirection.Encrypt)
            {
                ICryptoTransform decryptTransform = new BCryptTransform<BCryptNative.DecryptCipher>(bCryptTransformParams);
                return decryptTransform;
            }

            return new BCryptTransform<BCryptNative.EncryptCipher>(bCryptTransformParams);
        }

        private void InitializeKeySize()
        {
            keySize = descriptor.GetDefaultKeySize();
        }

        private void EnsureKey()
        {
            if (key == null)
            {
                GenerateKey();
            }
        }

        private void EnsureIV()
        {
            if (iv == null)
            {
                GenerateIV();
            }
        }
    }

    internal class AesCbcBCryptAlgorithm : BCryptSymmetricAlgorithm
    {
        internal AesCbcBCryptAlgorithm() : base(BCryptAlgorithm.Aes, "ChainingModeCBC")
        {
        }

        internal AesCbcBCryptAlgorithm(BCryptSymmetricAlgorithmDescriptor algorithmDescriptor) : base(algorithmDescriptor)
        {
        }
    }

    internal class AesEcbBCryptAlgorithm : BCryptSymmetricAlgorithm
    {
        internal AesEcbBCryptAlgorithm() : base(BCryptAlgorithm.Aes, "ChainingModeECB")
        {
        }

        internal AesEcbBCryptAlgorithm(BCryptSymmetricAlgorithmDescriptor algorithmDescriptor) : base(algorithmDescriptor)
        {
        }

        /// <summary>
        /// ECB uses no IV, so whatever IV was set or generated is dropped and the transform
        /// receives null.
        /// </summary>
        internal override ICryptoTransform CreateTransform(CipherDirection direction, byte[] rgbKey, byte[] rgbIV)
        {
            return base.CreateTransform(direction, rgbKey, null);
        }
    }

    /// <summary>
    /// GCM variant: the nonce is 12 bytes instead of a block-sized IV, and a tag size, tag and
    /// associated data travel with each transform.
    /// </summary>
    internal class AesGcmBCryptAlgorithm : BCryptSymmetricAlgorithm, IAesGcmAlgorithm
    {
        public const string InvalidNonceSizeMessage
            = "AesGcmBCryptAlgorithm - Nonce (IV) should have size 12 bytes.";

        private int tagSize;
        private byte[] tag;
        private byte[] authenticatedData;

        public AesGcmBCryptAlgorithm()
            : base(BCryptSymmetricAlgorithmDescriptor.Create(BCryptAlgorithm.Aes, "ChainingModeGCM"))
        {
            SetDefaults();
        }

        public AesGcmBCryptAlgorithm(BCryptSymmetricAlgorithmDescriptor algorithmDescriptor) : base(algorithmDescriptor)
        {
            SetDefaults();
        }

        public virtual byte[] Tag {
            get => tag;
            set => tag = value;
        }

        public virtual int TagSize {
            get => tagSize;
            set {
                // Tag size is counted in bytes and must lie in 1..16; SetDefaults makes it 16.
                if (value <= 0 || value > 16)
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                tagSize = value;
            }
        }

        public virtual byte[] AuthenticatedData {
            get => authenticatedData;
            set => authenticatedData = value;
        }

        public virtual IAesGcmEncryptTransform CreateEncryptTransform(byte[] rgbKey, AesGcmParameters parameters)
        {
            return this.CreateGcmTransform<IAesGcmEncryptTransform>(CipherDirection.Encrypt, rgbKey, parameters);
        }

        public virtual IAesGcmDecryptTransform CreateDecryptTransform(byte[] rgbKey, AesGcmParameters parameters)
        {
            return this.CreateGcmTransform<IAesGcmDecryptTransform>(CipherDirection.Decrypt, rgbKey, parameters);
        }

        public IAesGcmEncryptor CreateGcmEncryptor(byte[] rgbKey, AesGcmParameters parameters)
        {
            return this.CreateGcmTransform<IAesGcmEncryptor>(CipherDirection.Encrypt, rgbKey, parameters);
        }

        public IAesGcmDecryptor CreateGcmDecryptor(byte[] rgbKey, AesGcmParameters parameters)
        {
            return this.CreateGcmTransform<IAesGcmDecryptor>(CipherDirection.Decrypt, rgbKey, parameters);
        }

        public override void GenerateIV()
        {
            // GCM nonces are 12 random bytes, which replaces the block-size rule of the base
            // class.
            IV = Descriptor.GenerateRandom(12);
        }

        protected override bool IsValidIV(byte[] value)
        {
            return value == null || value.Length == 12;
        }

        
        internal override ICryptoTransform CreateTransform(CipherDirection direction, byte[] rgbKey, byte[] rgbIV)
        {
            // For encryption with no Tag set, GetDefaultTag supplies a fresh 16-byte buffer for
            // BCrypt to write into. For decryption it returns Tag, which is null here, so the
            // transform starts with an empty tag.
            var authData = Tag ?? GetDefaultTag(direction);

            return CreateTransformCore(direction, rgbKey, rgbIV, TagSize, authData, AuthenticatedData);
        }

        private byte[] GetDefaultTag(CipherDirection direction)
        {
            if (Tag != null || direction == CipherDirection.Decrypt)
            {
                return Tag;
            }

            return Descriptor.CreateTagBuffer(16);
        }

        private void SetDefaults()
        {
            Tag = null;
            TagSize = 16;
        }

        /// <summary>
        /// Builds a GCM transform using only the key and the tag size from parameters. The nonce,
        /// tag and associated data stay unset, to be given later through SetIV, SetTag and
        /// SetAuthenticatedData, or through the segments of Encrypt and Decrypt. The key is
        /// null-checked and size-checked here because CreateTransformCore only asserts it.
        /// </summary>
        private TGcmTransform CreateGcmTransform<TGcmTransform>(
            CipherDirection direction,
            byte[] rgbKey,
            AesGcmParameters parameters) where TGcmTransform : class
        {
            if (rgbKey == null)
            {
                throw new ArgumentNullException("rgbKey");
            }

            Descriptor.ValidateKeySize(BCryptHelper.BytesToBits(rgbKey.Length));

            var aesGcmTransform = CreateTransformCore(direction, rgbKey, null, parameters.TagSize, null, null);
            // BCryptAesGcmTransform implements all four requested interfaces, so the as-cast
            // returns the transform rather than null.
            return aesGcmTransform as TGcmTransform;
        }

        private BCryptTransformBase CreateTransformCore(CipherDirection direction, byte[] rgbKey, byte[] rgbIV, int tagLength, byte[] tagValue, byte[] authData)
        {
            Debug.Assert(rgbKey != null);

            // The block length is fixed at 16, the AES block size, so the base constructor does
            // not query the provider for it.
            var transformParams = new BCryptTransformParams(Descriptor.AlgorithmHandle, direction, rgbKey, rgbKey.Length, rgbIV, 16);
            var aesGcmParams = new BCryptAesGcmTransformParams(transformParams, tagValue, tagLength, authData);

            if (direction != CipherDirection.Encrypt)
            {
                return new BCryptAesGcmTransform<BCryptNative.GcmDecryptCipher>(aesGcmParams);
            }

            return new BCryptAesGcmTransform<BCryptNative.GcmEncryptCipher>(aesGcmParams);
        }
    }

    /// <summary>
    /// Case-sensitive ordinal prefix tests: "rsa-sha2-256" counts as RSA but "RSA" does not, and
    /// null or empty names match nothing.
    /// </summary>
    internal static class KeyAlgorithmNames
    {
        public static bool IsDsa(string name)
        {
            return !string.IsNullOrEmpty(name) && name.StartsWith("dsa", StringComparison.Ordinal);
        }

        public static bool IsRsa(string name)
        {
            return !string.IsNullOrEmpty(name) && name.StartsWith("rsa", StringComparison.Ordinal);
        }

        public static bool IsDh(string name)
        {
            return !string.IsNullOrEmpty(name) && name.StartsWith("dh", StringComparison.Ordinal);
        }
    }

    /// <summary>
    /// Shared part of the BCrypt transforms in this file. It imports the key once into a native
    /// handle, records block sizes and validates buffer arguments, leaving the actual cipher calls
    /// to TransformBlockCore and TransformFinalBlockCore.
    /// </summary>
    internal abstract class BCryptTransformBase : ICryptoTransform, IDisposable
    {
        private readonly BCryptAlgorithmHandle algorithm;
        private readonly BCryptNative.CipherFunction cipherFunction;
        private readonly byte[] key;
        private readonly int keyLength;
        private readonly CipherDirection direction;
        private bool disposed;
        private int inputBlockSize;
        private byte[] iv;
        private BCryptNative.SafeKeyHandle keyHandle;
        private int outputBlockSize;
        private byte[] overlapBuffer;

        
        protected abstract int TransformBlockCore(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

        protected abstract byte[] TransformFinalBlockCore(byte[] inputBuffer, int inputOffset, int inputCount);

        protected BCryptTransformBase(BCryptTransformParams parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("bCryptTransformParams");
            }

            Debug.Assert((parameters.Direction == CipherDirection.Decrypt) || (parameters.Direction == CipherDirection.Encrypt));

            direction = parameters.Direction;
            // The delegate is chosen once from the direction, so a transform never switches
            // between encrypting and decrypting.
            cipherFunction = parameters.Direction == CipherDirection.Encrypt
                ? new BCryptNative.CipherFunction(BCryptNative.BCryptEncrypt)
                : new BCryptNative.CipherFunction(BCryptNative.BCryptDecrypt);
            key = parameters.Key;
            keyLength = parameters.KeyLength;
            iv = parameters.IV;
            disposed = false;
            algorithm = parameters.Algorithm;

            // The block size must be known and the key imported before any transform call; the key
            // handle lives as long as the transform.
            InitializeBlockSize(parameters.BlockLength);
            ImportKey();
        }

        public BCryptNative.CipherFunction CipherFunction => cipherFunction;

        public byte[] Key => key;

        public int KeyLength => keyLength;

        public byte[] IV {
            get => iv;
            set => iv = value;
        }

        public BCryptNative.SafeKeyHandle KeyHandle => keyHandle;

        public CipherDirection Direction => direction;

        public int InputBlockSize {
            get => inputBlockSize;
            private set => inputBlockSize = value;
        }

        public int OutputBlockSize {
            get => outputBlockSize;
            private set => outputBlockSize = value;
        }

        public bool CanTransformMultipleBlocks => true;

        public bool CanReuseTransform => true;

        protected BCryptAlgorithmHandle Algorithm => algorithm;

        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount,
            byte[] outputBuffer, int outputOffset)
        {
            // Both public entry points validate arguments before calling the Core methods, which
            // can then assume checked ranges. The output range runs from outputOffset to the end
            // of outputBuffer.
            BufferValidation.CheckArguments(inputBuffer, nameof(inputBuffer), inputOffset, nameof(inputOffset),
                inputCount,
                nameof(inputCount));

            BufferValidation.CheckRange(outputBuffer, outputOffset,
                (outputBuffer.Length - outputOffset));

            return TransformBlockCore(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset,
            int inputCount)
        {
            BufferValidation.CheckArguments(inputBuffer, nameof(inputBuffer), inputOffset, nameof(inputOffset),
                inputCount,
                nameof(inputCount));

            return TransformFinalBlockCore(inputBuffer, inputOffset, inputCount);
        }

        /// <summary>
        /// The disposed flag turns repeated Dispose calls into no-ops, so the key handle is
        /// released only once.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            Dispose(true);
            disposed = true;
        }

        public bool IsDecryptor()
        {
            return Direction == CipherDirection.Decrypt;
        }

        public bool IsEncryptor()
        {
            return Direction == CipherDirection.Encrypt;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && keyHandle != null)
            {
                keyHandle.Dispose();
            }
        }

        /// <summary>
        /// Conditional on DEBUG, so calls to it disappear from release builds and no disposed check
        /// happens there.
        /// </summary>
        [Conditional("DEBUG")]
        protected void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }


        /// <summary>
        /// Returns where the native call should write. When the input and output arrays differ,
        /// output goes straight to outputBuffer. When they are the same array and the ranges
        /// overlap, output is redirected to the reusable overlap buffer at offset 0, and
        /// TransformBuffers copies the result back. A shared array with no overlap is written in
        /// place.
        /// </summary>
        protected BufferSegment<byte> GetOutputSegment(
            byte[] inputBuffer,
            int inputOffset,
            int inputCount,
            byte[] outputBuffer,
            int outputOffset)
        {
            Debug.Assert(inputBuffer != null);
            Debug.Assert(outputBuffer != null);

            if (!ReferenceEquals(inputBuffer, outputBuffer))
            {
                return BufferSegment.FromOffset(outputBuffer, outputOffset);
            }

            // Overlapped case
            bool overlapped = BCryptHelper.RangesOverlap(inputOffset, inputCount, outputOffset);

            byte[] resultBuffer = overlapped ? GetOverlapBuffer(inputCount) : outputBuffer;
            int resultOffset = overlapped ? 0 : outputOffset;

            return BufferSegment.FromOffset(resultBuffer, resultOffset);
        }

        private void InitializeBlockSize(
            int? blockLength)
        {
            // A null length makes the code ask the provider for its BlockLength property; input
            // and output block sizes are always set equal.
            int blockLengthValue = blockLength ?? BCryptHelper.GetInt32Property("BlockLength", Algorithm);
            InputBlockSize = OutputBlockSize = blockLengthValue;
        }

        
        
        private void ImportKey()
        {
            Debug.Assert(Key != null);
            Debug.Assert(Algorithm != null);

            var keyObject = BCryptHelper.CreateKeyObject(Algorithm);
            try
            {
                uint ntstatus = BCryptNative.BCryptGenerateSymmetricKey(
                    Algorithm,
                    out keyHandle,
                    keyObject == null ? BCryptHelper.NullKeyObject : keyObject.First,
                    keyObject?.Second ?? 0,
                    Key,
                    KeyLength,
                    0);

                BCryptNative.CheckStatus(ntstatus);

                // The key object is attached to the new handle only after the status check. The
                // finally block disposes keyObject.First on both the success and the failure path.
                if (keyObject != null)
                {
                    keyHandle.AttachKeyObject(keyObject.First);
                }
            }
            finally
            {
                if (keyObject != null)
                {
                    keyObject.First.Dispose();
                }
            }
        }

        private byte[] GetOverlapBuffer(int size)
        {
            // The buffer only grows: a request for 64 bytes and then 32 bytes returns the same
            // 64-byte array both times, so its length can exceed the count in use.
            if (overlapBuffer == null || overlapBuffer.Length < size)
            {
                overlapBuffer = new byte[size];
            }

            return overlapBuffer;
        }
    }

    /// <summary>
    /// AES-GCM transform over BCrypt's authenticated cipher mode. Blocks passed through
    /// TransformBlock chain into one operation, kept open by the MAC context and chaining buffer. A
    /// final call (TransformFinal, TransformFinalBlock, Encrypt or Decrypt) completes the
    /// operation, producing or checking the tag, and resets the in-progress flag so the next call
    /// starts a new operation.
    /// </summary>
    internal class BCryptAesGcmTransform<TCipher> : BCryptTransformBase, IAesGcmEncryptTransform, IAesGcmDecryptTransform, IAesGcmTransform, IAesGcmEncryptor, IAesGcmDecryptor, IDisposable
        where TCipher : struct, BCryptNative.IAuthenticatedCipher
    {
        private const string NotCompletedMessage = "Crypto transformation is not completed.";
        private const string UnexpectedTagSizeMessage = "Unexpected size of the AuthTag.";

        private readonly int tagLength;
        private BufferSegment<byte> authenticatedData;
        private BufferSegment<byte> tag;
        private readonly int maxTagSize;
        private byte[] chainingBuffer;
        private bool inProgress;
        private byte[] macContext;

        public BCryptAesGcmTransform(BCryptAesGcmTransformParams parameters) : base(parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("bCryptAesGcmTransformParams");
            }

            authenticatedData = parameters.AuthenticatedData;
            maxTagSize = 16;
            tagLength = parameters.TagSize;

            // For encryption, a missing or wrongly sized tag is replaced by a new buffer of
            // tagLength bytes that BCrypt writes the tag into. A decryptor keeps an empty tag
            // until SetTag supplies the expected one.
            tag = parameters.Tag ?? BufferSegment<byte>.Empty;
            EnsureTagBuffer();

            AuthenticatedData = parameters.AuthenticatedData ?? BufferSegment<byte>.Empty;

            // Both buffers come from the shared pool and are zeroed and returned in Dispose; the
            // MAC context is rented at the 16-byte maximum tag size.
            macContext = BufferPool<byte>.Shared.Rent(maxTagSize);
            chainingBuffer = BufferPool<byte>.Shared.Rent(InputBlockSize);

            // Starts idle, so the first call does not set the continue flag.
            EndTransform();
        }

        public int MaxTagSize => maxTagSize;

        public BufferSegment<byte> Tag {
            get => tag;

            private set => tag = value;
        }

        public BufferSegment<byte> AuthenticatedData {
            get => authenticatedData;

            private set => authenticatedData = value;
        }

        public void SetTag(byte[] buffer, int offset, int count)
        {
            BufferValidation.CheckRange(buffer, offset, count);

            var tagSegment = BufferSegment.Create(buffer, offset, count);

            // Only tags of 1 to 16 bytes are accepted.
            if (!IsValidTagSize(tagSegment))
            {
                throw new System.ArgumentException(UnexpectedTagSizeMessage, "buffer");
            }

            Tag = tagSegment;
        }

        public void SetIV(byte[] rgbIV)
        {
            if (rgbIV == null)
            {
                throw new System.ArgumentNullException("rgbIV");
            }

            // Only 12-byte nonces are accepted, the same size AesGcmBCryptAlgorithm generates.
            if (rgbIV.Length != 12)
            {
                throw new System.ArgumentException("IV must be exactly 12 bytes long.",
                    "rgbIV");
            }

            IV = rgbIV;
        }

        public void SetAuthenticatedData(byte[] data)
        {
            AuthenticatedData = data;
        }

        public int TransformFinal(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            if (outputBuffer == null)
            {
                throw new System.ArgumentNullException("outputBuffer");
            }

            // EndTransform runs in finally, so even a failed final call, such as a tag mismatch on
            // decryption, leaves the transform ready to start a new operation.
            try
            {
                return TransformBuffers(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, true);
            }
            finally
            {
                EndTransform();
            }
        }

        public int Encrypt(
            BufferSegment<byte> input,
            BufferSegment<byte> output,
            BufferSegment<byte> nonce,
            BufferSegment<byte> tagSegment,
            BufferSegment<byte> authData)
        {
            // Encrypt and Decrypt share one path; the direction comes from the TCipher chosen when
            // the transform was built.
            return TransformSegments(input, output, nonce, tagSegment, authData);
        }

        public int Decrypt(
            BufferSegment<byte> input,
            BufferSegment<byte> output,
            BufferSegment<byte> nonce,
            BufferSegment<byte> tagSegment,
            BufferSegment<byte> authData)
        {
            return TransformSegments(input, output, nonce, tagSegment, authData);
        }

        public int GetTag(byte[] buffer, int offset)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }

            int bufferLength = buffer.Length - offset;
            // Copies at most tagLength bytes, fewer if the buffer is short. A 20-byte buffer at
            // offset 8 with a 16-byte tag receives 12 bytes, and 12 is returned.
            int tagSize = Math.Min(bufferLength, tagLength);

            Tag.CopyTo(BufferSegment.Create(buffer, offset, tagSize));

            return tagSize;
        }

        
        
        protected override int TransformBlockCore(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return TransformBuffers(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, false);
        }

        /// <inheritdoc />
        protected override byte[] TransformFinalBlockCore(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            // GCM output is as long as its input, so the result array has exactly inputCount
            // bytes.
            byte[] resultBuffer = new byte[inputCount];

            TransformFinal(inputBuffer, inputOffset, inputCount, resultBuffer, 0);
            return resultBuffer;
        }

        protected void EndTransform() => inProgress = false;

        protected void BeginTransform() => inProgress = true;

        protected bool IsTransformInProgress() => inProgress;

        /// <inheritdoc />
        
        
        
        
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // CompareExchange lets only the caller that swaps the field to null clear and
                // return the array, so concurrent Dispose calls cannot return it to the pool
                // twice.
                var buffer = chainingBuffer;
                if (buffer != null)
                {
                    buffer = Interlocked.CompareExchange(ref chainingBuffer, null, buffer);
                    if (buffer != null)
                    {
                        MemoryHelper.Clear(BufferSegment.FromArray(buffer));
                        BufferPool<byte>.Shared.Return(buffer, false);
                    }
                }

                buffer = macContext;
                if (buffer != null)
                {
                    buffer = Interlocked.CompareExchange(ref macContext, null, buffer);
                    if (buffer != null)
                    {
                        MemoryHelper.Clear(BufferSegment.FromArray(buffer));
                        BufferPool<byte>.Shared.Return(buffer, false);
                    }
                }
            }

            base.Dispose(disposing);
        }

        private int TransformSegments(BufferSegment<byte> input, BufferSegment<byte> output, BufferSegment<byte> nonce, BufferSegment<byte> tagSegment,
            BufferSegment<byte> authData)
        {
            // The nonce, tag and associated data replace the stored ones and stay set for later
            // calls; the input is handled as a single final block.
            IV = nonce.ToArray();
            tag = tagSegment;
            authenticatedData = authData;

            var bytesTransformed = TransformBuffers(input.Array, input.Offset, input.Count, output.Array, output.Offset, true);

            EndTransform(); // set to completed

            return bytesTransformed;
        }

        private int TransformBuffers(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset,
            bool isFinalBlock)
        {
            var input = BufferSegment.Create(inputBuffer, inputOffset, inputCount);
            // In the overlapped case, output points into the overlap buffer, which is copied back
            // to outputBuffer below.
            var output = GetOutputSegment(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

            // save reference to current output array for later overlap-check
            var oldArray = output.Array;
            var bytesTransformed = TransformPinned(input, output, isFinalBlock);

            // check whether output array was swapped by high level code
            if (!ReferenceEquals(oldArray, outputBuffer))
            {
                // Copies inputCount bytes, the GCM output length, from the start of the overlap
                // buffer.
                Array.Copy(oldArray, 0, outputBuffer, outputOffset, inputCount);
            }

            return bytesTransformed;
        }

        
        
        private int TransformPinned(BufferSegment<byte> input, BufferSegment<byte> output, bool isFinalBlock)
        {
            // Read before BeginTransform; it is true only when an earlier non-final call left the
            // operation open.
            bool continuesOperation = IsTransformInProgress();
            BeginTransform();

            int bytesTransformed = 0;

            // Every buffer is pinned so its address stays fixed during the native call, and each
            // pin is freed in finally whatever the status.
            var pinnedInput = (PinnedBuffer)input;
            var pinnedOutput = (PinnedBuffer)output;
            var pinnedIV = new PinnedBuffer(IV);
            var pinnedTag = (PinnedBuffer)tag;
            var pinnedAuthData = (PinnedBuffer)authenticatedData;
            var pinnedMacContext = new PinnedBuffer(macContext);

            // Examples of dwFlags: the first of several blocks gets 1, middle blocks get 3, the
            // closing final call gets 2, and a one-shot final call gets 0.
            try
            {
                // dwFlags 1 is the chain-calls flag, used for every block except the last. With it
                // cleared on the final call, BCrypt finishes the operation and writes or checks the
                // tag. dwFlags 2 marks a call that continues an operation already started.
                var aesGcmAuthInfo = new BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO
                {
                    cbSize = BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO.Size,
                    dwInfoVersion = 1,
                    pbNonce = pinnedIV.GetAddress(),
                    cbNonce = IV.Length,
                    pbAuthData = pinnedAuthData.GetAddress(),
                    cbAuthData = authenticatedData.Count,
                    pbTag = pinnedTag.GetAddress(),
                    cbTag = tag.Count,
                    pbMacContext = pinnedMacContext.GetAddress(),
                    cbMacContext = macContext.Length,
                    dwFlags = (isFinalBlock ? 0 : 1) | (continuesOperation ? 2 : 0)
                };

                // TCipher is a struct, so default(TCipher) needs no allocation and Execute
                // resolves to this type's encrypt or decrypt call.
                var cipher = default(TCipher);

                var ntstatus = cipher.Execute(
                    KeyHandle,
                    pinnedInput.GetAddress(),
                    input.Count,
                    ref aesGcmAuthInfo,
                    chainingBuffer,
                    InputBlockSize,
                    pinnedOutput.GetAddress(),
                    output.Count,
                    out bytesTransformed,
                    0);

                BCryptNative.CheckStatus(ntstatus);
            }
            finally
            {
                pinnedInput.Free();
                pinnedOutput.Free();
                pinnedIV.Free();
                pinnedTag.Free();
                pinnedAuthData.Free();
                pinnedMacContext.Free();
            }

            return bytesTransformed;
        }

        private void EnsureTagBuffer()
        {
            // Decryptors, and tags already sized 1..16, keep what they have.
            if (Direction == CipherDirection.Decrypt || IsValidTagSize(tag))
            {
                return;
            }

            tag = new byte[tagLength];
        }

        private bool IsValidTagSize(BufferSegment<byte> tagSegment)
        {
            return tagSegment.Length > 0 && tagSegment.Length <= MaxTagSize;
        }

        [Conditional("DEBUG")]
        private void ThrowIfInProgress()
        {
            if (IsTransformInProgress())
            {
                throw new System.InvalidOperationException(NotCompletedMessage);
            }
        }
    }

    /// <summary>
    /// Carries the GCM extras alongside the plain transform parameters. The tag and associated data
    /// are stored through ArrayHelper.Copy; null associated data becomes an empty array, while a
    /// null tag stays null.
    /// </summary>
    internal class BCryptAesGcmTransformParams
    {
        private BCryptTransformParams transformParams;
        private int tagSize;
        private byte[] tag;
        private byte[] authenticatedData;

        public BCryptAesGcmTransformParams(BCryptTransformParams bCryptTransformParams, byte[] tagValue, int tagLength, byte[] authData)
        {
            if (bCryptTransformParams == null)
            {
                throw new ArgumentNullException("bCryptTransformParams");
            }

            TransformParams = bCryptTransformParams;
            TagSize = tagLength;
            Tag = tagValue == null ? null : ArrayHelper.Copy(tagValue);
            AuthenticatedData = authData != null ? ArrayHelper.Copy(authData) : new byte[0];
        }

        public BCryptTransformParams TransformParams {
            get => transformParams;
            private set => transformParams = value;
        }

        public int TagSize {
            get => tagSize;
            private set => tagSize = value;
        }

        public byte[] Tag {
            get => tag;
            private set => tag = value;
        }

        public byte[] AuthenticatedData {
            get => authenticatedData;
            private set => authenticatedData = value;
        }

        /// <summary>
        /// This conversion lets BCryptAesGcmTransform pass these parameters straight to the
        /// BCryptTransformBase constructor.
        /// </summary>
        public static implicit operator BCryptTransformParams(BCryptAesGcmTransformParams aesGcm)
        {
            return aesGcm.TransformParams;
        }
    }

    /// <summary>
    /// Owns a BCrypt algorithm provider handle opened for one algorithm, with its curve set where
    /// the algorithm names one.
    /// </summary>
    internal sealed class BCryptAlgorithmHandle : IDisposable
    {
        private readonly BCryptNative.SafeAlgorithmHandle handle;
        [Preserve]
        private BCryptAlgorithm algorithm;
        private bool disposed;

        public BCryptAlgorithmHandle(BCryptAlgorithm algorithm) : this(algorithm, 0)
        {
        }

        public BCryptAlgorithmHandle(BCryptAlgorithm algorithm, uint flags)
        {
            this.algorithm = algorithm;

            // A null implementation name asks for the default provider of that algorithm id. The
            // status is checked before any curve is set.
            uint ntstatus = BCryptNative.BCryptOpenAlgorithmProvider(
                out handle,
                algorithm.AlgorithmId,
                null,
                flags);

            BCryptNative.CheckStatus(ntstatus);

            SetCurveName();
            disposed = false;
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            Dispose(true);
            disposed = true;
        }

        /// <summary>
        /// Lets this object be passed where native BCrypt calls expect a SafeAlgorithmHandle, such
        /// as BCryptGenerateSymmetricKey in ImportKey.
        /// </summary>
        public static implicit operator BCryptNative.SafeAlgorithmHandle(BCryptAlgorithmHandle algorithm)
        {
            return algorithm.handle;
        }

        private void SetCurveName()
        {
            // Only algorithms that report a curve name get the ECCCurveName property, and the name
            // is passed as UTF-16 bytes.
            string curveName = algorithm.GetCurveName();
            if (curveName == null)
            {
                return;
            }

            byte[] buffer = System.Text.Encoding.Unicode.GetBytes(curveName);

            uint ntstatus = BCryptNative.BCryptSetProperty(
                handle,
                "ECCCurveName",
                buffer,
                buffer.Length,
                0);

            BCryptNative.CheckStatus(ntstatus);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                handle.Dispose();
            }
        }
    }
}
