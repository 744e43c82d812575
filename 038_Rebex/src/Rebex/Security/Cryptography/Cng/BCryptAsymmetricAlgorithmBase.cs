/*
 * Wraps a Windows CNG (BCrypt) asymmetric key handle behind IAsymmetricAlgorithm, taking its name,
 * key size and key converter from a descriptor. Keys enter as CNG blobs or as
 * PrivateKeyInfo/PublicKeyInfo turned into blobs by the converter; if no key is loaded, the first
 * sign, verify or public-key export generates a fresh pair. The protected Do* methods sign,
 * verify, encrypt, decrypt, export and derive shared secrets through BCrypt, building native
 * padding structures first. The HasPublicKey/HasPrivateKey flags, not the handle itself, record
 * which key is loaded, and every accessor throws once the object is disposed. Static probes,
 * computed once, report whether the platform supports an algorithm name, raw ECDH secrets and the
 * TLS 1.2 extended master secret.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Cryptography.Asymmetric;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Utils.Functional;

namespace Rebex.Security.Cryptography.Cng
{
    [System.Security.SecuritySafeCritical]
    internal abstract class BCryptAsymmetricAlgorithmBase : IDisposable, IAsymmetricAlgorithm
    {
        /// <summary>
        /// DoVerifyHash returns false for this status and the next one instead of throwing.
        /// </summary>
        private const uint StatusInvalidSignature = 0xC000A000;
        private const uint StatusInvalidParameter = 0xC000000D;

        /// <summary>
        /// Support check for an algorithm name and FIPS flag, set once in the static constructor
        /// and shared by every instance.
        /// </summary>
        private static readonly Func<AlgorithmSupportedParams, ThreeState> _isSupportedFunc;
        /// <summary>
        /// Both probes build real ECDH keys, so they are wrapped in Lazy to run only on first use.
        /// </summary>
        private static readonly Lazy<bool> _isRawSharedSecretSupported;
        private static readonly Lazy<bool> _isExtendedMasterSecretSupported;
        /// <summary>
        /// A single default-constructed handle, shared by all instances, passed as the wrapping-key
        /// argument of every BCrypt import and export call here.
        /// </summary>
        private static readonly BCryptNative.SafeKeyHandle _unusedSafeKeyHandle;
        private readonly int _keySize;
        private readonly string _name;
        /// <summary>
        /// The BCrypt key handle; it is null until a key is imported or generated, and
        /// Dispose(bool) frees it.
        /// </summary>
        private BCryptNative.SafeKeyHandle _key;
        private bool _disposed;
        private bool _hasPrivateKey;
        private bool _hasPublicKey;
        /// <summary>
        /// A copy of the last imported private blob; importing a public key resets it to null.
        /// </summary>
        private byte[] _rawKey;
        private BCryptAsymmetricAlgorithmDescriptor _algorithmDescriptor;
        private readonly IAsymmetricKeyConverter _keyConverter;

        /// <summary>
        /// Static fields are set once per type, so these probes and the memoized lookup are shared
        /// by every subclass.
        /// </summary>
        static BCryptAsymmetricAlgorithmBase()
        {
            BCryptAsymmetricAlgorithmBase._isSupportedFunc = new Func<AlgorithmSupportedParams, ThreeState>(isSupportedInner);
            // The raw function is replaced by its FuncUtils.Memoize wrapper;
            // AlgorithmSupportedParams compares by value, so two requests with the same name and
            // FIPS flag are equal arguments.
            BCryptAsymmetricAlgorithmBase._isSupportedFunc = FuncUtils.Memoize(_isSupportedFunc);


            // ExecutionAndPublication lets only one thread run the probe; concurrent first callers
            // wait and then get the same value.
            _isRawSharedSecretSupported = new Lazy<bool>(isRawSharedSecretSupportedInner, LazyThreadSafetyMode.ExecutionAndPublication);

            _isExtendedMasterSecretSupported = new Lazy<bool>(isExtendedMasterSecretSupportedInner, LazyThreadSafetyMode.ExecutionAndPublication);

            _unusedSafeKeyHandle = new BCryptNative.SafeKeyHandle();
        }

        /// <summary>
        /// Name, key size and converter are read from the descriptor once and cached, so the later
        /// getters return these values and do not go back to the descriptor.
        /// </summary>
        protected BCryptAsymmetricAlgorithmBase(BCryptAsymmetricAlgorithmDescriptor algorithmDescriptor)
        {
            if (algorithmDescriptor == null)
            {
                throw new ArgumentNullException(nameof(algorithmDescriptor));
            }
            this._algorithmDescriptor = algorithmDescriptor;
            this._name = algorithmDescriptor.ComplexName.Name;
            this._keySize = algorithmDescriptor.KeyInfo.KeySize.SizeInBits;
            this._keyConverter = algorithmDescriptor.KeyInfo.KeyConverter;
        }
        public BCryptAsymmetricAlgorithmDescriptor AlgorithmDescriptor
        {
            get
            {
                // Every accessor in this class, private setters included, starts with
                // ThrowIfDisposed, so a disposed object refuses all reads and writes.
                this.ThrowIfDisposed();

                return this._algorithmDescriptor;
            }
            private set
            {
                this.ThrowIfDisposed();

                this._algorithmDescriptor = value;
            }
        }
        public virtual AsymmetricKeyAlgorithmId AlgorithmId
        {
            get
            {
                this.ThrowIfDisposed();

                return AlgorithmDescriptor.AsymmetricKeyAlgorithmId;
            }
        }
        public virtual string Name
        {
            get
            {
                this.ThrowIfDisposed();

                return this._name;
            }
        }
        public virtual int KeySize
        {
            get
            {
                this.ThrowIfDisposed();

                return this._keySize;
            }
        }
        public virtual IAsymmetricKeyConverter KeyConverter
        {
            get
            {
                this.ThrowIfDisposed();

                return this._keyConverter;
            }
        }
        protected virtual bool HasPublicKey
        {
            get
            {
                this.ThrowIfDisposed();

                return this._hasPublicKey;
            }
            private set
            {
                this.ThrowIfDisposed();

                this._hasPublicKey = value;
            }
        }
        protected virtual bool HasPrivateKey
        {
            get
            {
                this.ThrowIfDisposed();

                return this._hasPrivateKey;
            }
            private set
            {
                this.ThrowIfDisposed();

                this._hasPrivateKey = value;
            }
        }
        protected virtual byte[] RawKey
        {
            get
            {
                this.ThrowIfDisposed();

                return this._rawKey;
            }
            set
            {
                this.ThrowIfDisposed();

                this._rawKey = value;
            }
        }
        /// <summary>
        /// Importing is allowed only once: a second import, or an import after a key was generated
        /// lazily, throws "Key already present."
        /// </summary>
        public virtual void FromPublicKey(byte[] publicKey)
        {
            ThrowIfDisposed();
            if (IsKeyCreated())
            {
                ThrowKeyPresent();
            }

            FromCngPublicKeyBlob(publicKey);
        }

        /// <summary>
        /// The blob must be in the descriptor's import private blob format; after a successful
        /// import both key flags become true and a copy of the blob is kept in RawKey.
        /// </summary>
        public virtual void FromCngPrivateKeyBlob(byte[] privateKey)
        {
            this.ThrowIfDisposed();
            if (this.IsKeyCreated())
            {
                ThrowKeyPresent();
            }


            DoFromPrivateKey(privateKey);
            // Cloned so that later changes to the caller's array do not reach RawKey.
            this.RawKey = (byte[])privateKey.Clone();
            this.setPrivatePublicPresent();
        }

        public virtual void FromPrivateKey(PrivateKeyInfo privateKey)
        {
            this.ThrowIfDisposed();

            // FromCngPrivateKeyBlob checks for an existing key after this conversion, so
            // conversion errors are raised before the already-present check.
            var keyBytes = KeyConverter.ConvertFromPrivateKeyInfoToCngBlob(privateKey);

            FromCngPrivateKeyBlob(keyBytes);
        }

        public abstract bool IsSupported(SignVerifyParameters signVerifyParameters);

        /// <summary>
        /// The base class supports no encryption; subclasses that can encrypt override this.
        /// </summary>
        public virtual bool IsSupported(EncryptDecryptParameters paddingInfo)
        {
            return false;
        }

        public void Dispose()
        {
            // _disposed is set only after Dispose(true) returns, so the overrides can still use
            // accessors that call ThrowIfDisposed.
            this.Dispose(true);
            this._disposed = true;
        }

        public virtual void FromPublicKey(PublicKeyInfo publicKeyInfo)
        {
            ThrowIfDisposed();
            if (IsKeyCreated())
            {
                ThrowKeyPresent();
            }

            var keyBytes = KeyConverter.ConvertFromPublicKeyInfoToCngBlob(publicKeyInfo);

            FromCngPublicKeyBlob(keyBytes);
        }

        public virtual PublicKeyInfo GetPublicKey()
        {
            ThrowIfDisposed();

            // DoGetPublicKey generates a key pair if none exists, so calling this on a fresh
            // instance creates a new random key.
            var keyBytes = DoGetPublicKey();

            return KeyConverter.ConvertFromCngBlobToPublicKeyInfo(keyBytes);
        }

        public virtual PrivateKeyInfo GetPrivateKey(bool silent)
        {
            ThrowIfDisposed();

            // The silent flag is not passed on; export goes through EnsurePrivateKeyPresent, which
            // generates a pair if none exists and throws if only a public key is loaded.
            var keyBytes = DoGetPrivateKey();

            return KeyConverter.ConvertFromCngBlobToPrivateKeyInfo(keyBytes);
        }

        public virtual System.Security.Cryptography.CspParameters GetProviderInfo()
        {
            ThrowIfDisposed();

            // A CNG key has no CSP parameters, so callers get null.
            return null;
        }
        /// <summary>
        /// Does no already-present check itself; FromPublicKey does it before calling here.
        /// </summary>
        protected void FromCngPublicKeyBlob(byte[] publicKey)
        {
            DoFromPublicKey(publicKey);
            // Clearing RawKey and the private flag marks the object as public-only, so private
            // operations later throw in EnsurePrivateKeyPresent.
            RawKey = null;

            HasPublicKey = true;
            HasPrivateKey = false;
        }

        protected virtual byte[] DoSignHash(byte[] hash, SignVerifyParameters signVerifyParameters)
        {
            if (hash == null)
            {
                throw new ArgumentNullException(nameof(hash));
            }
            if (signVerifyParameters == null)
            {
                throw new ArgumentNullException(nameof(signVerifyParameters));
            }

            // If no key exists, this generates a pair; if only a public key was imported, it
            // throws.
            EnsurePrivateKeyPresent();

            using (var paddingInfo = getSignVerifyPaddingInfo(signVerifyParameters))
            {
                int cbResult;
                // The first call passes a null output buffer and only reports the signature size
                // in cbResult; the second call writes the signature into a buffer of that size.
                BCryptNative.ThrowIfNtStatusError(
                    BCryptNative.BCryptSignHash(_key, paddingInfo.PaddingInfoPtr, hash, hash.Length, null, 0, out cbResult,
                        paddingInfo.Flags));

                var buffer = new byte[cbResult];
                BCryptNative.ThrowIfNtStatusError(
                    BCryptNative.BCryptSignHash(_key, paddingInfo.PaddingInfoPtr, hash, hash.Length, buffer, buffer.Length,
                        out cbResult, paddingInfo.Flags));

                return buffer;
            }
        }

        protected virtual bool DoVerifyHash(byte[] hash, byte[] signature,
            SignVerifyParameters signVerifyParameters)
        {
            if (hash == null)
            {
                throw new ArgumentNullException(nameof(hash));
            }
            if (signature == null)
            {
                throw new ArgumentNullException(nameof(signature));
            }
            if (signVerifyParameters == null)
            {
                throw new ArgumentNullException(nameof(signVerifyParameters));
            }

            // With no key loaded, a new random pair is generated, so verification runs against
            // that key.
            TryGenerateKey();

            // The padding object is disposed when the using block ends, after the native call, so
            // the pointer it supplies stays valid for the whole call.
            using (var paddingInfo = getSignVerifyPaddingInfo(signVerifyParameters))
            {
                uint ntstatus = BCryptNative.BCryptVerifySignature(_key, paddingInfo.PaddingInfoPtr, hash,
                    hash.Length, signature,
                    signature.Length, paddingInfo.Flags);
                // Both expected rejection statuses become false; any other status goes to
                // ThrowIfNtStatusError, and only a status that passes there returns true.
                if (ntstatus == StatusInvalidSignature)
                {
                    return false;
                }
                if (ntstatus == StatusInvalidParameter)
                {
                    return false;
                }

                BCryptNative.ThrowIfNtStatusError(ntstatus);
                return true;
            }
        }

        protected virtual byte[] DoGetPrivateKey()
        {
            return exportRawPrivateKey();
        }

        protected virtual byte[] DoGetPublicKey()
        {
            // Generates a pair if none exists; an imported public-only key is exported as is.
            TryGenerateKey();
            uint numBytesGenerated;
            // Size query with a null buffer, then a second export into a buffer of exactly that
            // size.
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptExportKey(_key, _unusedSafeKeyHandle,
                getExportPublicBlobId(), null, 0, out numBytesGenerated, 0));
            var bytes = new byte[(int)numBytesGenerated];
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptExportKey(_key, _unusedSafeKeyHandle,
                getExportPublicBlobId(), bytes,
                numBytesGenerated, out numBytesGenerated, 0));
            return bytes;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the handle is released; when _key is null, as after the handle was moved out in
            // DoGetKeyMaterialDeriver, nothing is freed.
            if (!disposing || _key == null)
            {
                return;
            }

            _key.Dispose();
        }

        /// <summary>
        /// Generates a pair with the descriptor's algorithm handle and KeySize in bits, then
        /// finalizes it; after this both key flags are true.
        /// </summary>
        protected virtual void DoGenerateKey(object generateKeyContext = null)
        {
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptGenerateKeyPair(
                (BCryptNative.SafeAlgorithmHandle)_algorithmDescriptor.AlgorithmHandle, out _key, KeySize, 0));

            // Runs before BCryptFinalizeKeyPair, so an override can still change the unfinalized
            // key; the context is whatever the caller passed, null by default.
            OnBeforeFinalizeKeyPair(_key, generateKeyContext);

            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptFinalizeKeyPair(_key, 0));
            
            setPrivatePublicPresent();
        }

        /// <summary>
        /// Empty by default; subclasses that must configure the key before finalization override
        /// it.
        /// </summary>
        protected virtual void OnBeforeFinalizeKeyPair(BCryptNative.SafeKeyHandle key, object generateKeyContext)
        {

        }

        /// <summary>
        /// Builds a deriver from this object's private key and the peer's public key, imported
        /// through a temporary algorithm from the same descriptor.
        /// </summary>
        protected virtual KeyMaterialDeriver DoGetKeyMaterialDeriver(byte[] otherRawPublicKey)
        {
            if (otherRawPublicKey == null)
            {
                throw new ArgumentNullException(nameof(otherRawPublicKey));
            }

            EnsurePrivateKeyPresent();

            // The base conversion throws, so only subclasses that override it support key
            // derivation.
            var bCryptPublicKeyBlob = ConvertOtherPartyRawPublicKeyToCngPublicKeyBlob(otherRawPublicKey);

            BCryptNative.SafeKeyHandle foreignKeyHandle;
            using (var foreignKeyAlgorithm = AlgorithmDescriptor.CreateAlgorithm())
            {
                foreignKeyAlgorithm.FromPublicKey(bCryptPublicKeyBlob);

                // The handle is moved out and the field cleared, so disposing the temporary
                // algorithm at the end of the using block leaves the handle open for the deriver.
                foreignKeyHandle = foreignKeyAlgorithm._key;
                foreignKeyAlgorithm._key = null;
            }

            return new BCryptKeyMaterialDeriver(_key, foreignKeyHandle);
        }

        protected virtual byte[] DoEncrypt(byte[] rgb, EncryptDecryptParameters paddingInfo)
        {
            if (rgb == null)
            {
                throw new ArgumentNullException(nameof(rgb));
            }

            // Empty input gives an empty result without calling BCrypt; DoDecrypt does the same.
            if (rgb.Length == 0)
            {
                return new byte[0];
            }

            var encryptDelegate = new BCryptNative.BEncryptDecryptDelegate(BCryptNative.BCryptEncrypt);
            return encryptDecryptCommon(rgb, paddingInfo, encryptDelegate);
        }

        protected byte[] DoDecrypt(byte[] rgb, EncryptDecryptParameters paddingInfo)
        {
            if (rgb == null)
            {
                throw new ArgumentNullException(nameof(rgb));
            }

            if (rgb.Length == 0)
            {
                return new byte[0];
            }

            var decryptDelegate = new BCryptNative.BEncryptDecryptDelegate(BCryptNative.BCryptDecrypt);
            return encryptDecryptCommon(rgb, paddingInfo, decryptDelegate);
        }

        /// <summary>
        /// Imports using the descriptor's private blob type; the key flags are set by the caller
        /// FromCngPrivateKeyBlob, not here.
        /// </summary>
        protected virtual void DoFromPrivateKey(byte[] privateKey)
        {
            var cngBlob = privateKey;
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptImportKeyPair(
                (BCryptNative.SafeAlgorithmHandle)_algorithmDescriptor.AlgorithmHandle, _unusedSafeKeyHandle, getImportPrivateBlobId(),
                out _key, cngBlob, cngBlob.Length, 0));
        }

        /// <summary>
        /// Shared encrypt/decrypt path; cryptFunc is BCryptEncrypt or BCryptDecrypt, and both are
        /// called twice: first to size the output, then to fill it.
        /// </summary>
        private byte[] encryptDecryptCommon(byte[] rgb, EncryptDecryptParameters paddingInfo, BCryptNative.BEncryptDecryptDelegate cryptFunc)
        {
            // SHA-224 is rejected before the padding scheme is checked, so it fails for PKCS#1
            // padding as well as OAEP.
            if (paddingInfo.HashAlgorithm == HashingAlgorithmId.SHA224)
            {
                throw new CryptographicException("RSA/OAEP with SHA-224 is not supported for this key.");
            }

            bool isOaep = paddingInfo.PaddingScheme == EncryptDecryptPaddingScheme.Oaep;
            ManagedBCryptOaepPaddingInfo nativePaddingInfo;
            if (isOaep)
            {
                // OAEP here needs the mask generation hash to equal the main hash; for example
                // SHA-256 with an SHA-1 mask throws.
                if (paddingInfo.MaskGenHashAlgorithm != paddingInfo.HashAlgorithm)
                {
                    throw new CryptographicException("RSA/OAEP with mismatched hash algorithms is not supported for this key.");
                }

                nativePaddingInfo = new ManagedBCryptOaepPaddingInfo(paddingInfo.HashAlgorithm, paddingInfo.Label);
            }
            else
            {
                // Every scheme other than OAEP is treated as PKCS#1, with no padding structure.
                nativePaddingInfo = null;
            }

            #region Managed to unmanaged structures conversion and resource disposal

            byte[] result;
            // using block ensures resources are disposed of and thus exceptions are resolved properly
            using (nativePaddingInfo)
            {
                // Without OAEP, a zero pointer is passed as the padding info, paired with the
                // PKCS#1 flag below.
                BCryptNative.SafeUnmanagedMemoryPointerHandle pPaddingInfo = nativePaddingInfo != null ? (BCryptNative.SafeUnmanagedMemoryPointerHandle)nativePaddingInfo : new BCryptNative.SafeUnmanagedMemoryPointerHandle(IntPtr.Zero);

                uint flags = isOaep ? BCryptNative.BCRYPT_PAD_OAEP : BCryptNative.BCRYPT_PAD_PKCS1;

                int cbResult;
                BCryptNative.ThrowIfNtStatusError(cryptFunc(_key, rgb, rgb.Length, pPaddingInfo, null, 0,
                    null, 0, out cbResult, flags));
                result = new byte[cbResult];
                BCryptNative.ThrowIfNtStatusError(cryptFunc(_key, rgb, rgb.Length, pPaddingInfo, null, 0,
                    result, cbResult, out cbResult, flags));
                // The second call can write fewer bytes than the size query reported; for example
                // a query of 256 followed by 32 written bytes leaves a 32-byte array.
                Array.Resize(ref result, cbResult);
            }

            #endregion Managed to unmanaged structures conversion and resource disposal

            return result;
        }

        /// <summary>
        /// Replaces _key with the imported handle; callers must first check that no key exists.
        /// </summary>
        protected virtual void DoFromPublicKey(byte[] publicKey)
        {
            var cngBlob = publicKey;
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptImportKeyPair(
                (BCryptNative.SafeAlgorithmHandle)_algorithmDescriptor.AlgorithmHandle, _unusedSafeKeyHandle, getImportPublicBlobId(), out _key, cngBlob,
                cngBlob.Length, 0));
        }

        /// <summary>
        /// Passes at once when a private key is loaded; otherwise a fresh pair is generated only if
        /// no key exists at all, and a public-only key throws.
        /// </summary>
        protected virtual void EnsurePrivateKeyPresent()
        {
            if (IsKeyCreated() && HasPrivateKey)
            {
                return;
            }

            TryGenerateKey();

            if (!HasPrivateKey)
            {
                throw new InvalidOperationException("Private key not available.");
            }
        }

        protected virtual void TryGenerateKey()
        {
            this.ThrowIfDisposed();

            if (IsKeyCreated())
            {
                return;
            }

            DoGenerateKey();
        }

        /// <summary>
        /// Decided by the flags, which only successful imports and generation set, not by whether
        /// _key is null.
        /// </summary>
        protected virtual bool IsKeyCreated()
        {
            this.ThrowIfDisposed();

            return HasPublicKey || HasPrivateKey;
        }
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }
        /// <summary>
        /// The current FIPS-only setting is part of the argument, so the same name can get
        /// different answers in FIPS and non-FIPS mode.
        /// </summary>
        internal static ThreeState IsSupported(string name)
        {
            var p = new AlgorithmSupportedParams(name, CryptoHelper.UseFipsAlgorithmsOnly);
            return _isSupportedFunc(p);
        }
        internal static bool IsRawSharedSecretSupported()
        {
            return _isRawSharedSecretSupported.Value;
        }

        internal static bool IsExtendedMasterSecretSupported()
        {
            return _isExtendedMasterSecretSupported.Value;
        }
        /// <summary>
        /// The argument of the memoized support check; equality and hash cover both properties, so
        /// equal values count as the same request.
        /// </summary>
        class AlgorithmSupportedParams : IEquatable<AlgorithmSupportedParams>
        {
            public AlgorithmSupportedParams(string algorithmName, bool useFipsAlgorithmsOnly)
            {
                AlgorithmName = algorithmName;
                UseFipsAlgorithmsOnly = useFipsAlgorithmsOnly;
            }

            #region Properties

            public string AlgorithmName { get; set; }
            public bool UseFipsAlgorithmsOnly { get; set; }

            #endregion Properties

            #region Equality comparison functions

            public bool Equals(AlgorithmSupportedParams other)
            {
                if (other == null)
                {
                    return false;
                }
                if (ReferenceEquals(this, other))
                {
                    return true;
                }

                return string.Equals(AlgorithmName, other.AlgorithmName) && UseFipsAlgorithmsOnly.Equals(other.UseFipsAlgorithmsOnly);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                if (obj.GetType() != this.GetType())
                {
                    return false;
                }
                return Equals((AlgorithmSupportedParams)obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // 397 only mixes the name hash with the flag hash; unchecked lets the
                    // multiplication wrap instead of throwing on overflow.
                    return ((AlgorithmName != null ? AlgorithmName.GetHashCode() : 0) * 397) ^ (UseFipsAlgorithmsOnly.GetHashCode());
                }
            }

            public static bool operator ==(AlgorithmSupportedParams left, AlgorithmSupportedParams right)
            {
                // Calls object.Equals(object, object), which checks nulls and then the overridden
                // Equals, so two nulls compare equal.
                return Equals(left, right);
            }

            public static bool operator !=(AlgorithmSupportedParams left, AlgorithmSupportedParams right)
            {
                return !Equals(left, right);
            }

            #endregion Equality comparison functions
        }

        /// <summary>
        /// Pairs a native padding structure with its pointer and BCrypt flag; disposing it frees
        /// the structure and zeroes the pointer.
        /// </summary>
        private class SignVerifyPaddingInfo : IDisposable
        {
            public SignVerifyPaddingInfo(IDisposable paddingInfo, IntPtr paddingInfoPtr, uint flags)
            {
                PaddingInfo = paddingInfo;
                PaddingInfoPtr = paddingInfoPtr;
                Flags = flags;
            }

            #region Properties

            public uint Flags { get; private set; }
            public IntPtr PaddingInfoPtr { get; private set; }
            private IDisposable PaddingInfo { get; set; }

            #endregion Properties

            #region IDisposable

            public void Dispose()
            {
                // A null PaddingInfo means no padding was used, or the object was already
                // disposed, so a second Dispose does nothing.
                if (PaddingInfo == null)
                {
                    return;
                }

                PaddingInfo.Dispose();
                PaddingInfo = null;
                PaddingInfoPtr = IntPtr.Zero;
            }

            #endregion IDisposable
        }
        protected static void ThrowKeyPresent()
        {
            throw new InvalidOperationException("Key already present.");
        }

        private string getExportPrivateBlobId()
        {
            return AlgorithmDescriptor.KeyInfo.ExportBCryptPrivateKeyBlobId;
        }

        private string getImportPrivateBlobId()
        {
            return AlgorithmDescriptor.KeyInfo.ImportBCryptPrivateKeyBlobId;
        }

        private void setPrivatePublicPresent()
        {
            HasPublicKey = true;
            HasPrivateKey = true;
        }

        private string getExportPublicBlobId()
        {
            return AlgorithmDescriptor.KeyInfo.ExportBCryptPublicKeyBlobId;
        }

        private string getImportPublicBlobId()
        {
            return AlgorithmDescriptor.KeyInfo.ImportBCryptPublicKeyBlobId;
        }

        private byte[] exportRawPrivateKey()
        {
            EnsurePrivateKeyPresent();
            uint numBytesGenerated;
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptExportKey(_key, _unusedSafeKeyHandle,
                getExportPrivateBlobId(), null, 0, out numBytesGenerated, 0));
            var bytes = new byte[(int)numBytesGenerated];
            BCryptNative.ThrowIfNtStatusError(BCryptNative.BCryptExportKey(_key, _unusedSafeKeyHandle,
                getExportPrivateBlobId(), bytes,
                numBytesGenerated, out numBytesGenerated, 0));

            return bytes;
        }

        /// <summary>
        /// No padding gives flags 0 and a zero pointer; PKCS#1 builds the PKCS#1 structure; every
        /// other scheme is treated as PSS.
        /// </summary>
        private SignVerifyPaddingInfo getSignVerifyPaddingInfo(SignVerifyParameters signVerifyParameters)
        {
            if (signVerifyParameters.PaddingScheme == SignVerifyPaddingScheme.None)
            {
                return new SignVerifyPaddingInfo(null, IntPtr.Zero, 0);
            }

            // Checked after the None case but before the PKCS#1 case, so SHA-224 is refused for
            // both PKCS#1 and PSS.
            if (signVerifyParameters.HashAlgorithm == SignatureHashAlgorithm.SHA224)
            {
                throw new CryptographicException("RSA/PSS with SHA-224 is not supported for this key.");
            }

            if (signVerifyParameters.PaddingScheme == SignVerifyPaddingScheme.Pkcs1)
            {
                var paddingInfo = new ManagedBCryptPkcs1PadingInfo(signVerifyParameters.HashAlgorithm);
                return new SignVerifyPaddingInfo(paddingInfo, paddingInfo.ToPtr(), BCryptNative.BCRYPT_PAD_PKCS1);
            }

            // For PSS the mask generation hash must equal the message hash, for example SHA-256
            // with SHA-256.
            if (signVerifyParameters.HashAlgorithm != signVerifyParameters.MaskGenHashAlgorithm)
            {
                throw new CryptographicException("RSA/PSS with mismatched hash algorithms is not supported for this key.");
            }

            // The salt length is passed through unchanged to the PSS structure.
            var pssPaddingInfo = new ManagedBCryptPssPaddingInfo(signVerifyParameters.HashAlgorithm, signVerifyParameters.SaltLength);
            return new SignVerifyPaddingInfo(pssPaddingInfo, pssPaddingInfo.ToPtr(), BCryptNative.BCRYPT_PAD_PSS);
        }

        /// <summary>
        /// No when CNG is missing or no descriptor matches the name; Unknown for an ecdh- name when
        /// raw secrets can't be derived; Yes otherwise.
        /// </summary>
        private static ThreeState isSupportedInner(AlgorithmSupportedParams algorithmSupportedParams)
        {
            if (!CryptoHelper.IsCngSupported)
            {
                return ThreeState.No;
            }

            string name = algorithmSupportedParams.AlgorithmName;
            if (BCryptAsymmetricAlgorithmDescriptor.TryFindDescriptorByComplexName(name, false) == null)
            {
                return ThreeState.No;
            }

            // Ordinal comparison, so only the exact lowercase prefix counts.
            if (name.StartsWith("ecdh-", StringComparison.Ordinal) && !IsRawSharedSecretSupported())
            {
                // It is actually not determined whether the system is or is not really supported,
                // but it's expected that the described use-case is not likely be used for at least
                // a few years.
                return ThreeState.Unknown;
            }

            return ThreeState.Yes;
        }

        private static bool isRawSharedSecretSupportedInner()
        {
            // Deriving with the TRUNCATE function is tested by one real key agreement, not by a
            // version check.
            return canDeriveKeyMaterial(new KeyDerivationParameters { KeyDerivationFunction = "TRUNCATE" });
        }

        /// <summary>
        /// Succeeds only if BCrypt can derive with the TLS 1.2 PRF using SHA-256, the extended
        /// master secret label and a random 32-byte seed.
        /// </summary>
        private static bool isExtendedMasterSecretSupportedInner()
        {
            // For details about the TLS 1.2 PRF, see http://tools.ietf.org/html/rfc5246#section-5.
            return canDeriveKeyMaterial(new KeyDerivationParameters
            {
                KeyDerivationFunction = "TLS_PRF",
                TlsProtocolVersion = SslConstants.TLSProtocolVersion12,
                HashAlgorithm = HashingAlgorithmId.SHA256,
                Label = EncodingTools.ASCII.GetBytes("extended master secret"),
                Seed = CryptoHelper.GetRandomBytes(32)
            });
        }

        /// <summary>
        /// Creates two P-256 ECDH instances and agrees keys between them; success means the given
        /// derivation parameters work on this system.
        /// </summary>
        private static bool canDeriveKeyMaterial(KeyDerivationParameters parameters)
        {
            // Without a P-256 descriptor there is nothing to test with, so the answer is false.
            BCryptAsymmetricAlgorithmDescriptor ecdh256Descriptor = BCryptAsymmetricAlgorithmDescriptor.TryFindDescriptorByComplexName("ecdh-sha2-nistp256", false);
            if (ecdh256Descriptor == null)
            {
                return false;
            }

            try
            {
                using (EcdhBCryptAlgorithm ourAlgorithm = new EcdhBCryptAlgorithm(ecdh256Descriptor))
                using (EcdhBCryptAlgorithm peerAlgorithm = new EcdhBCryptAlgorithm(ecdh256Descriptor))
                {
                    // Exporting the peer's public key generates the peer's pair, since none was
                    // imported.
                    byte[] peerPublicKey = peerAlgorithm.GetPublicKey().ToBytes();

                    using (KeyMaterialDeriver deriver = ourAlgorithm.GetKeyMaterialDeriver(peerPublicKey))
                    {
                        deriver.DeriveKeyMaterial(parameters);
                        return true;
                    }
                }
            }
            catch (CryptographicException)
            {
                // Xp/Vista doesn't recognize TLS_PRF => ECMA_612 key derivation functions => NTE_BAD_FLAGS exception
                // Also, older Vistas (like SP0) don't even recognize ECMA_612 => NTE_BAD_TYPE exception
                return false;
            }
        }

        /// <summary>
        /// Returns null, not an exception, when raw secrets can't be derived, so callers must check
        /// for null.
        /// </summary>
        protected virtual byte[] DoTryGetSharedSecret(byte[] otherPublicKey)
        {
            if (!IsRawSharedSecretSupported())
            {
                return null;
            }

            using (KeyMaterialDeriver deriver = DoGetKeyMaterialDeriver(otherPublicKey))
            {
                KeyDerivationParameters rawSecretParameters = new KeyDerivationParameters
                {
                    KeyDerivationFunction = "TRUNCATE",
                };

                byte[] result = deriver.DeriveKeyMaterial(rawSecretParameters);
                // The derived bytes are reversed end to end before returning; for example [1, 2,
                // 3] becomes [3, 2, 1].
                Array.Reverse(result);
                return result;
            }
        }

        /// <summary>
        /// Subclasses that support key agreement override this to turn the peer's raw public key
        /// into a CNG public blob.
        /// </summary>
        protected virtual byte[] ConvertOtherPartyRawPublicKeyToCngPublicKeyBlob(byte[] rawPublicKey)
        {
            throw new CryptographicException("Key derivation is not supported by this algorithm.");
        }
    }
}
