/*
 * Wraps a CNG (BCrypt) asymmetric key handle behind IAsymmetricKeyAlgorithm. It gives subclasses
 * key import and export, lazy key generation, hash signing and verification, encryption and
 * decryption, and secret agreement, all as NativeMethods calls on the shared BCryptKeyHandle
 * field. Each instance holds at most one key. Import methods refuse to run once a key exists, and
 * operations that need a key generate one on first use through RequirePublicKey. Blob format names
 * and the algorithm handle come from the AsymmetricKeyAlgorithmInfo given to the constructor.
 * Static memoized and lazy probes decide per algorithm name whether BCrypt should be used, by
 * trying small operations and catching CryptographicException.
 */
namespace Rebex.Security.Cryptography.Cng.Internal;

using System;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Cng;
using Rebex.Utils.Functional;

/// <summary>
/// Provides a base class for the CNG implementations of asymmetric key algorithms.
/// </summary>
internal abstract class AsymmetricKeyAlgorithm : IDisposable, IAsymmetricKeyAlgorithm
{
    /// <summary>
    /// These are status codes that VerifyHashInternal and BCryptImportPublicKeyInternal check by
    /// value, so they can return false or throw a specific message instead of going through
    /// NativeMethods.CheckStatus.
    /// </summary>
    private const uint StatusInvalidSignature = 0xC000A000;
    private const uint StatusInvalidParameter = 0xC000000D;

    /// <summary>
    /// Padding flags passed to the BCrypt sign, verify, encrypt and decrypt calls;
    /// CreateSignatureInfo and ProtectInternal choose one per operation.
    /// </summary>
    private const uint BCryptPadPkcs1 = 2;
    private const uint BCryptPadOaep = 4;
    private const uint BCryptPadPss = 8;
    private const uint BCryptPadPqDsa = 32;

    /// <summary>
    /// Holds the current key handle. It is written through out parameters by BCryptImportKeyPair
    /// and BCryptGenerateKeyPair and disposed in Dispose(bool). BCryptGenExchangeKeyInternal takes
    /// it over from a temporary instance and sets it to null there.
    /// </summary>
    protected NativeMethods.BCryptKeyHandle BCryptKeyHandle;

    private readonly int _keySize;
    private readonly string _keyAlgorithmName;

    /// <summary>
    /// Memoized per distinct LightupKey (algorithm name plus AllowLightup flag), so DetectLightup
    /// runs once per combination; LightupKey's value equality is what makes repeated lookups hit
    /// the cache.
    /// </summary>
    private static readonly Func<LightupKey, LightupDescriptor> AlgorithmLightupDetector =
        FuncUtils.Memoize<LightupDescriptor, LightupKey>(DetectLightup);

    /// <summary>
    /// Each probe runs at most once per process, on first access, even with concurrent callers,
    /// because of ExecutionAndPublication mode.
    /// </summary>
    private static readonly Lazy<bool> MlDsaSupport =
        new Lazy<bool>(DetectMlDsaSupport, LazyThreadSafetyMode.ExecutionAndPublication);

    private static readonly Lazy<bool> EcdhTruncateSupport =
        new Lazy<bool>(DetectEcdhTruncateSupport, LazyThreadSafetyMode.ExecutionAndPublication);

    private static readonly Lazy<bool> EcdhTlsPrfSupport =
        new Lazy<bool>(DetectEcdhTlsPrfSupport, LazyThreadSafetyMode.ExecutionAndPublication);

    /// <summary>
    /// Empty handle passed as the import or export key argument of BCrypt, since no wrapping key is
    /// used.
    /// </summary>
    private static readonly NativeMethods.BCryptKeyHandle NullKeyHandle = new NativeMethods.BCryptKeyHandle();

    private bool _disposed;

    /// <summary>
    /// The two flags form the key state: both false means no key yet, public only after
    /// ImportRawPublicKey, and both true after key pair import or generation.
    /// </summary>
    private bool _hasPrivateKey;
    private bool _hasPublicKey;
    /// <summary>
    /// Copy of the blob last given to ImportKeyPair; cleared when only a public key is imported and
    /// left untouched by key generation.
    /// </summary>
    private byte[] _frozenKey;

    private AsymmetricKeyAlgorithmInfo _algorithmDescriptor;
    private readonly IAlgorithmProvider _algorithmProvider;

    /// <summary>
    /// Determines whether the given signature parameters are supported by this algorithm.
    /// </summary>
    public abstract bool SupportsSignature(ISignVerifyParameters signVerifyParameters);

    /// <summary>
    /// Initializes a new instance of the <see cref="AsymmetricKeyAlgorithm"/> class.
    /// </summary>
    protected AsymmetricKeyAlgorithm(AsymmetricKeyAlgorithmInfo algorithmDescriptor)
    {
        // Name, key size and provider are captured once here. KeySize comes from MaxKeyLength, so
        // lazily generated keys use the descriptor's largest length.
        if (algorithmDescriptor == null)
            throw new ArgumentNullException(nameof(algorithmDescriptor));

        _algorithmDescriptor = algorithmDescriptor;
        _keyAlgorithmName = algorithmDescriptor.Descriptor.Name;
        _keySize = algorithmDescriptor.KeyInfo.MaxKeyLength.SizeInBits;
        _algorithmProvider = algorithmDescriptor.KeyInfo.AlgorithmProvider;
    }

    public AsymmetricKeyAlgorithmInfo AlgorithmDescriptor
    {
        // Like the other property accessors of this class, it checks disposal first, so any use
        // after Dispose throws ObjectDisposedException.
        get
        {
            ThrowIfDisposed();

            return _algorithmDescriptor;
        }
        private set
        {
            ThrowIfDisposed();

            _algorithmDescriptor = value;
        }
    }

    /// <summary>
    /// Gets the identifier (<see cref="AsymmetricKeyAlgorithmId"/>) of the asymmetric algorithm.
    /// </summary>
    public virtual AsymmetricKeyAlgorithmId AlgorithmId
    {
        get
        {
            ThrowIfDisposed();

            return AlgorithmDescriptor.AsymmetricKeyAlgorithmId;
        }
    }

    public virtual string Name
    {
        get
        {
            ThrowIfDisposed();

            return _keyAlgorithmName;
        }
    }

    public virtual int KeySize
    {
        get
        {
            ThrowIfDisposed();

            return _keySize;
        }
    }

    public virtual IAlgorithmProvider AlgorithmProvider
    {
        get
        {
            ThrowIfDisposed();

            return _algorithmProvider;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the object contains the public part of the key.
    /// </summary>
    protected virtual bool HasPublicKey
    {
        get
        {
            ThrowIfDisposed();

            return _hasPublicKey;
        }
        private set
        {
            ThrowIfDisposed();

            _hasPublicKey = value;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the object contains a public/private key pair.
    /// </summary>
    protected virtual bool HasPrivateKey
    {
        get
        {
            ThrowIfDisposed();

            return _hasPrivateKey;
        }
        private set
        {
            ThrowIfDisposed();

            _hasPrivateKey = value;
        }
    }

    /// <summary>
    /// Gets/sets a copy of the raw key pair that was imported.
    /// </summary>
    protected virtual byte[] FrozenKey
    {
        get
        {
            ThrowIfDisposed();

            return _frozenKey;
        }
        set
        {
            ThrowIfDisposed();

            _frozenKey = value;
        }
    }

    /// <summary>
    /// Imports a public key from a byte array.
    /// </summary>
    /// <param name="rawPublicKeyBytes">A blob of a public key.</param>
    public virtual void ImportPublicKey(byte[] rawPublicKeyBytes)
    {
        ThrowIfDisposed();

        // Import is allowed only into an empty instance; a key generated lazily by an earlier
        // operation counts as present too.
        if (KeyExists())
            ThrowCannotImportKeyAlreadyPresent();

        ImportRawPublicKey(rawPublicKeyBytes);
    }

    /// <summary>
    /// Imports a public/private key pair from a raw key blob.
    /// </summary>
    /// <param name="rawPrivateKeyInfoBytes">The raw key pair blob.</param>
    /// <param name="format">Identifies the BCRYPT_KEY_BLOB format.
    ///     If the value of this parameter is null then the format of <see cref="AlgorithmDescriptor"/> is used.</param>
    /// <exception cref="CryptographicException">Parameter is invalid.</exception>
    public virtual void ImportKeyPair(byte[] rawPrivateKeyInfoBytes, string format = null)
    {
        ThrowIfDisposed();

        if (KeyExists())
            ThrowCannotImportKeyAlreadyPresent();

        // A null format falls back to the descriptor's key pair import blob type. The blob is
        // copied only after a successful import, so a failed import leaves FrozenKey and both key
        // flags unchanged, and later changes to the caller's array don't reach FrozenKey.
        BCryptImportKeyPairInternal(rawPrivateKeyInfoBytes, format ?? GetKeyPairImportBlobFormat());
        FrozenKey = (byte[])rawPrivateKeyInfoBytes.Clone();
        MarkKeyAndPublicPartAsPresent();
    }

    /// <summary>
    /// Imports a public/private key pair from a private key.
    /// </summary>
    /// <param name="value">A private key.</param>
    public virtual void FromPrivateKey(PrivateKey value)
    {
        ThrowIfDisposed();
        // The provider turns the PrivateKey into a raw key pair blob; ImportKeyPair then applies
        // the default import format and the key-already-present check.
        byte[] raw = AlgorithmProvider.ImportPrivateKey(value);
        ImportKeyPair(raw, null);
    }

    public virtual bool SupportsDataProtection(DataProtectionParameters protectionParameters)
    {
        return false;
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // _disposed is set only after Dispose(true) returns, so cleanup in a subclass override can
        // still use accessors that call ThrowIfDisposed.
        Dispose(true);
        _disposed = true;
    }

    /// <summary>
    /// Imports a public key from a <see cref="PublicKeyInfo"/>.
    /// </summary>
    public virtual void FromPublicKey(PublicKeyInfo value)
    {
        ThrowIfDisposed();

        if (KeyExists())
            ThrowCannotImportKeyAlreadyPresent();

        // The provider converts the PublicKeyInfo into a raw blob, which is then imported as
        // public-only.
        byte[] rawPublicKey = AlgorithmProvider.ImportPublicKey(value);
        ImportRawPublicKey(rawPublicKey);
    }

    /// <summary>
    /// Exports a public key into a <see cref="PublicKeyInfo"/>.
    /// </summary>
    public virtual PublicKeyInfo ExportOnlyPublicKey()
    {
        ThrowIfDisposed();
        // With no key present, ExportPublicKeyInternal calls RequirePublicKey, which generates a
        // new key pair first and exports its public part.
        byte[] rawPublicKey = ExportPublicKeyInternal();
        return AlgorithmProvider.ExportPublicKey(rawPublicKey);
    }

    /// <summary>
    /// Exports a private key into a <see cref="PrivateKey"/>.
    /// </summary>
    public virtual PrivateKey ExportOnlyPrivateKey(bool exportEncrypted)
    {
        ThrowIfDisposed();
        // With no key at all, a fresh key pair is generated and exported. An instance holding only
        // a public key throws InvalidOperationException from RequirePrivateKey.
        byte[] prv = ExportKeyPairInternal();
        return AlgorithmProvider.ExportPrivateKey(prv);
    }

    /// <summary>
    /// Exports algorithm specific parameters that need to be used by a CspKeyContainerInfo class that wraps this algorithm.
    /// </summary>
    /// <returns>An instance of <see cref="CspParameters"/> to use for a key container.</returns>
    public virtual CspParameters ExportCspParameters()
    {
        ThrowIfDisposed();

        return null;
    }

    /// <summary>
    /// Both public-key import paths end here. After a successful import the instance holds only a
    /// public key, so FrozenKey is cleared and HasPrivateKey is forced to false.
    /// </summary>
    protected void ImportRawPublicKey(byte[] rawPublicKey)
    {
        BCryptImportPublicKeyInternal(rawPublicKey);
        FrozenKey = null;
        HasPublicKey = true;
        HasPrivateKey = false;
    }

    /// <summary>
    /// Internal implementation of signing data with regard to given signature format.
    /// </summary>
    /// <param name="hash">Data to sign (a hash).</param>
    /// <param name="signVerifyParameters">Signature parameters object.</param>
    /// <returns>Data signed.</returns>
    protected virtual byte[] SignHashInternal(byte[] hash, ISignVerifyParameters signVerifyParameters)
    {
        if (hash == null)
            throw new ArgumentNullException(nameof(hash));
        if (signVerifyParameters == null)
            throw new ArgumentNullException(nameof(signVerifyParameters));

        // Generates a fresh key pair if none exists yet; throws if only a public key is held.
        RequirePrivateKey();
        // Disposing the signature info frees the native padding structure only after both BCrypt
        // calls have used its pointer.
        using (CngSignatureInfo signatureInfo = CreateSignatureInfo(signVerifyParameters))
        {
            int pcbResult;
            // Two-call pattern: the first call, with a null output buffer, only reports the
            // signature size in pcbResult. The second call fills a buffer of that size.
            NativeMethods.CheckStatus(NativeMethods.BCryptSignHash(BCryptKeyHandle, signatureInfo.PaddingInfo, hash, hash.Length, null, 0, out pcbResult, signatureInfo.PaddingFlags));
            byte[] signature = new byte[pcbResult];
            NativeMethods.CheckStatus(NativeMethods.BCryptSignHash(BCryptKeyHandle, signatureInfo.PaddingInfo, hash, hash.Length, signature, signature.Length, out pcbResult, signatureInfo.PaddingFlags));
            return signature;
        }
    }

    /// <summary>
    /// Internal implementation of signature verification of hash data with regard to given signature format.
    /// </summary>
    /// <param name="hash">Hash to verify.</param>
    /// <param name="signature">Signature, in parameter signature format.</param>
    /// <param name="signVerifyParameters">Signature parameters object.</param>
    /// <returns>True if the signature is valid.</returns>
    protected virtual bool VerifyHashInternal(byte[] hash, byte[] signature, ISignVerifyParameters signVerifyParameters)
    {
        if (hash == null)
            throw new ArgumentNullException(nameof(hash));
        if (signature == null)
            throw new ArgumentNullException(nameof(signature));
        if (signVerifyParameters == null)
            throw new ArgumentNullException(nameof(signVerifyParameters));

        // With no key present, RequirePublicKey generates a key pair before verifying.
        RequirePublicKey();
        using (CngSignatureInfo signatureInfo = CreateSignatureInfo(signVerifyParameters))
        {
            uint result = NativeMethods.BCryptVerifySignature(BCryptKeyHandle, signatureInfo.PaddingInfo, hash, hash.Length, signature, signature.Length, signatureInfo.PaddingFlags);

            // Both a signature mismatch and a parameter rejection give false rather than an
            // exception; any other failure status throws through CheckStatus.
            if (result == StatusInvalidSignature)
                return false;

            if (result == StatusInvalidParameter)
                return false;

            NativeMethods.CheckStatus(result);

            return true;
        }
    }

    protected virtual byte[] ExportKeyPairInternal()
    {
        // Uses the descriptor's key pair export format; ExportKeyInternal requires the private
        // part.
        return ExportKeyInternal(GetKeyPairExportBlobFormat());
    }

    protected virtual byte[] ExportPublicKeyInternal()
    {
        RequirePublicKey();
        uint cbResult;
        // The first call, with a null buffer, only reports the size in cbResult. Both calls use
        // the same public export blob type, so the second fills exactly that buffer.
        NativeMethods.CheckStatus(NativeMethods.BCryptExportKey(BCryptKeyHandle, NullKeyHandle, GetPublicExportBlobFormat(), null, 0, out cbResult, 0));
        byte[] pbOutput = new byte[cbResult];
        NativeMethods.CheckStatus(NativeMethods.BCryptExportKey(BCryptKeyHandle, NullKeyHandle, GetPublicExportBlobFormat(), pbOutput, cbResult, out cbResult, 0));
        return pbOutput;
    }

    protected virtual SecretAgreement BCryptGenExchangeKeyInternal(byte[] otherRawPublicKey)
    {
        if (otherRawPublicKey == null)
            throw new ArgumentNullException(nameof(otherRawPublicKey));

        RequirePrivateKey();

        // DerivePublicKey turns the peer's raw public key into a blob this algorithm can import;
        // the base version throws, so only subclasses overriding it support agreement.
        byte[] publicKeyBlob = DerivePublicKey(otherRawPublicKey);

        NativeMethods.BCryptKeyHandle handle;
        // A temporary instance of the same algorithm imports the peer key. Its handle is detached
        // before disposal, so Dispose(bool) sees null and does not close the handle now passed to
        // the agreement.
        using (AsymmetricKeyAlgorithm publicKey = AlgorithmDescriptor.CreateAlgorithmInstance())
        {
            publicKey.ImportPublicKey(publicKeyBlob);
            handle = publicKey.BCryptKeyHandle;
            publicKey.BCryptKeyHandle = null;
        }

        // Combines this instance's private key handle with the detached peer handle.
        return new BCryptSecretAgreement(BCryptKeyHandle, handle);
    }

    protected virtual byte[] BCryptEncryptInternal(byte[] rgb, DataProtectionParameters protectionParameters)
    {
        if (rgb == null)
            throw new ArgumentNullException(nameof(rgb));
        // Empty input short-circuits to an empty array before any padding check or BCrypt call.
        if (rgb.Length == 0)
            return [];

        return ProtectInternal(rgb, protectionParameters, NativeMethods.BCryptEncrypt);
    }

    protected virtual byte[] DerivePublicKey(byte[] input)
    {
        // Default for algorithms without key agreement; BCryptGenExchangeKeyInternal therefore
        // throws unless a subclass overrides this.
        throw new CryptographicException("Key derivation is not supported by this algorithm.");
    }

    protected virtual byte[] DeriveSharedRawKey(byte[] otherRawPublicKey)
    {
        // Returns null instead of throwing when the TRUNCATE derivation probe failed on this
        // system.
        if (!IsEcdhTruncateSupported())
            return null;

        using (SecretAgreement agreement = BCryptGenExchangeKeyInternal(otherRawPublicKey))
        {
            // TRUNCATE asks the agreement for the raw shared secret, which is then byte-reversed
            // in place before being returned.
            var parameters = new KeyDerivationParameters() { KdfName = "TRUNCATE" };
            byte[] sharedSecret = agreement.DeriveKey(parameters);
            Array.Reverse(sharedSecret);
            return sharedSecret;
        }
    }

    protected byte[] BCryptDecryptInternal(byte[] rgb, DataProtectionParameters protectionParameters)
    {
        if (rgb == null)
            throw new ArgumentNullException(nameof(rgb));
        if (rgb.Length == 0)
            return [];

        return ProtectInternal(rgb, protectionParameters, NativeMethods.BCryptDecrypt);
    }

    /// <summary>
    /// Internal implementation of BCrypt import of public key.
    /// </summary>
    /// <param name="rawPublicKey">A blob of a public key.</param>
    protected virtual void BCryptImportPublicKeyInternal(byte[] rawPublicKey)
    {
        byte[] input = rawPublicKey;
        // A public key is also imported with BCryptImportKeyPair; the public import blob type
        // selects the public-only format, and the handle is written straight into BCryptKeyHandle.
        uint status = NativeMethods.BCryptImportKeyPair((NativeMethods.BCryptAlgorithmHandle)_algorithmDescriptor.AlgorithmHandle, NullKeyHandle, GetPublicImportBlobFormat(), out BCryptKeyHandle, input, input.Length, 0);

        // An invalid-parameter status gets its own message; any other failure throws through
        // CheckStatus.
        if (status == StatusInvalidParameter)
            throw new CryptographicException("Unable to import public key.");

        NativeMethods.CheckStatus(status);
    }

    /// <summary>
    /// Internal implementation of BCrypt import of key pair.
    /// </summary>
    /// <param name="privateBlob">A blob of a key pair.</param>
    /// <param name="blobFormat">Identifies the BCRYPT_KEY_BLOB format.</param>
    protected virtual void BCryptImportKeyPairInternal(byte[] privateBlob, string blobFormat)
    {
        byte[] input = privateBlob;
        // Overwrites BCryptKeyHandle through the out parameter; ImportKeyPair checks KeyExists
        // before calling this.
        NativeMethods.CheckStatus(NativeMethods.BCryptImportKeyPair((NativeMethods.BCryptAlgorithmHandle)_algorithmDescriptor.AlgorithmHandle, NullKeyHandle, blobFormat, out BCryptKeyHandle, input, input.Length, 0));
    }

    protected virtual void RequirePrivateKey()
    {
        // Fast path when a key pair is already held. Otherwise RequirePublicKey generates a full
        // key pair if nothing exists, which sets HasPrivateKey, so only a public-only instance
        // reaches the throw.
        if (KeyExists() && HasPrivateKey)
            return;

        RequirePublicKey();

        if (HasPrivateKey)
            return;

        throw new InvalidOperationException("Private key not available.");
    }

    protected virtual void RequirePublicKey()
    {
        ThrowIfDisposed();

        if (KeyExists())
            return;

        // Lazy generation: the first operation that needs a key on an empty instance creates a
        // fresh key pair.
        GenerateKeyInternal(null);
    }

    protected virtual bool KeyExists()
    {
        ThrowIfDisposed();

        return HasPublicKey || HasPrivateKey;
    }

    protected virtual void ThrowIfDisposed()
    {
        if (!_disposed)
            return;

        throw new ObjectDisposedException(GetType().FullName);
    }

    internal static LightupDescriptor GetLightupDescriptor(string keyAlgorithmName)
    {
        // CngSettings.AllowLightup is read on every call and is part of the cache key, so a
        // changed value triggers a new detection. CngSettings.EnableLightup is read only inside
        // DetectLightup, so its value at the first detection for each key is the one that sticks.
        var key = new LightupKey(keyAlgorithmName, CngSettings.AllowLightup);
        return AlgorithmLightupDetector(key);
    }

    internal static bool IsMlKemSupported()
    {
        // ML-KEM availability is taken from the ML-DSA probe; no separate ML-KEM test is run.
        return IsMlDsaSupported();
    }

    internal static bool IsMlDsaSupported()
    {
        return MlDsaSupport.Value;
    }

    internal static bool IsEcdhTruncateSupported()
    {
        return EcdhTruncateSupport.Value;
    }

    internal static bool IsEcdhTlsPrfSupported()
    {
        return EcdhTlsPrfSupport.Value;
    }

    protected static void ThrowCannotImportKeyAlreadyPresent()
    {
        throw new InvalidOperationException("Key already present.");
    }

    private string GetKeyPairExportBlobFormat()
    {
        return AlgorithmDescriptor.KeyInfo.KeyPairExportBlobType;
    }

    private string GetKeyPairImportBlobFormat()
    {
        return AlgorithmDescriptor.KeyInfo.KeyPairImportBlobType;
    }

    private void MarkKeyAndPublicPartAsPresent()
    {
        HasPublicKey = true;
        HasPrivateKey = true;
    }

    private string GetPublicExportBlobFormat()
    {
        return AlgorithmDescriptor.KeyInfo.PublicExportBlobType;
    }

    private string GetPublicImportBlobFormat()
    {
        return AlgorithmDescriptor.KeyInfo.PublicImportBlobType;
    }

    /// <summary>
    /// Exports the key as raw data (using the key format specified by CNG).
    /// </summary>
    /// <param name="blobFormat">Identifies the BCRYPT_KEY_BLOB file format (for example, BCRYPT_RSAPUBLIC_BLOB and BCRYPT_RSAPRIVATE_BLOB).</param>
    /// <returns>The exported key blob.</returns>
    protected byte[] ExportKeyInternal(string blobFormat)
    {
        RequirePrivateKey();
        uint cbResult;
        NativeMethods.CheckStatus(NativeMethods.BCryptExportKey(BCryptKeyHandle, NullKeyHandle, blobFormat, null, 0, out cbResult, 0));
        byte[] output = new byte[cbResult];
        NativeMethods.CheckStatus(NativeMethods.BCryptExportKey(BCryptKeyHandle, NullKeyHandle, blobFormat, output, cbResult, out cbResult, 0));
        return output;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing && BCryptKeyHandle != null)
            BCryptKeyHandle.Dispose();
    }

    protected virtual void GenerateKeyInternal(object extraParamForBCrypt = null)
    {
        // KeySize is the descriptor's maximum key length in bits; for ML-DSA and for algorithm id
        // 9, zero is passed instead.
        int keySize1 = KeySize;
        var asymmetricKeyAlgorithmId = _algorithmDescriptor.AsymmetricKeyAlgorithmId;

        if (asymmetricKeyAlgorithmId == AsymmetricKeyAlgorithmId.MLDsa ||
            asymmetricKeyAlgorithmId == (AsymmetricKeyAlgorithmId)9)
        {
            keySize1 = 0;
        }

        NativeMethods.CheckStatus(NativeMethods.BCryptGenerateKeyPair((NativeMethods.BCryptAlgorithmHandle)_algorithmDescriptor.AlgorithmHandle, out BCryptKeyHandle, keySize1, 0));

        // The subclass hook runs between generation and finalization, which is the point where
        // BCrypt lets properties be set on a new key.
        BCryptSetAdditionalPropertiesOnCreate(BCryptKeyHandle, extraParamForBCrypt);

        NativeMethods.CheckStatus(NativeMethods.BCryptFinalizeKeyPair(BCryptKeyHandle, 0));

        // The flags are set only after finalization succeeds, so a failed generation leaves the
        // instance reported as keyless.
        MarkKeyAndPublicPartAsPresent();
    }

    /// <summary>
    /// If overridden then it is called after BCryptGenerateKeyPair and before BCryptFinalizeKeyPair.
    /// The key handle is valid at this point. Do not modify the handle, only set additional properties.
    /// </summary>
    /// <param name="cngKeyHandle">Handle of the key.</param>
    /// <param name="extraParamForBCrypt">Extra parameter. Default is null.</param>
    protected virtual void BCryptSetAdditionalPropertiesOnCreate(NativeMethods.BCryptKeyHandle cngKeyHandle, object extraParamForBCrypt)
    {
    }

    private byte[] ProtectInternal(byte[] rgb, DataProtectionParameters protectionParameters, NativeMethods.BCryptEncryptDelegate func)
    {
        // SHA-224 is rejected for both OAEP and PKCS#1 requests, before any padding structure is
        // built.
        if (protectionParameters.HashAlgorithm == HashingAlgorithmId.SHA224)
            throw new CryptographicException("RSA/OAEP with SHA-224 is not supported for this key.");

        bool useOaep = protectionParameters.PaddingMode == EncryptionPaddingMode.Oaep;
        // OAEP requires the MGF hash to equal the main hash. PKCS#1 needs no padding structure, so
        // null is kept and a zero pointer is passed.
        OaepPaddingInfo oaepPaddingInfo = useOaep
            ? protectionParameters.MgfHashAlgorithm == protectionParameters.HashAlgorithm
                ? new OaepPaddingInfo(protectionParameters.HashAlgorithm, protectionParameters.Label)
                : throw new CryptographicException("RSA/OAEP with mismatched hash algorithms is not supported for this key.")
            : null;

        uint paddingFlags = useOaep ? BCryptPadOaep : BCryptPadPkcs1;

        // A using statement on a null reference is allowed in C# and simply skips disposal in the
        // PKCS#1 case.
        using (oaepPaddingInfo)
        {
            NativeMethods.PaddingInfo info = oaepPaddingInfo != null
                ? (NativeMethods.PaddingInfo)oaepPaddingInfo
                : new NativeMethods.PaddingInfo(IntPtr.Zero);

            // The first call, with a null output buffer, returns the required size. The second
            // writes the output and reports the bytes actually produced, and the array is trimmed
            // to that count, since decryption can yield fewer bytes than the first estimate.
            NativeMethods.CheckStatus(func(BCryptKeyHandle, rgb, rgb.Length, info, null, 0, null, 0, out int length, paddingFlags));

            byte[] result = new byte[length];

            NativeMethods.CheckStatus(func(BCryptKeyHandle, rgb, rgb.Length, info, null, 0, result, length, out length, paddingFlags));
            Array.Resize(ref result, length);

            return result;
        }
    }

    private CngSignatureInfo CreateSignatureInfo(ISignVerifyParameters signVerifyParameters)
    {
        // PQ-DSA passes a context through a padding structure with the PqDsa flag; without a
        // context, neither padding info nor flags are sent. The SHA-224 and hash-match checks
        // below apply only to the other schemes.
        if (signVerifyParameters.PaddingScheme == SignaturePaddingScheme.PqDsa)
        {
            if (signVerifyParameters.Context != null)
                return new CngSignatureInfo(PqDsaPadding.Create(signVerifyParameters.Context), BCryptPadPqDsa);

            return new CngSignatureInfo(null, IntPtr.Zero, 0);
        }

        if (signVerifyParameters.HashAlgorithm == SignatureHashAlgorithm.SHA224)
            throw new CryptographicException("RSA/PSS with SHA-224 is not supported for this key.");

        // For PKCS#1 the MGF hash is not compared; the SHA-224 check above still applies.
        if (signVerifyParameters.PaddingScheme == SignaturePaddingScheme.Pkcs1)
        {
            var pkcs1PaddingInfo = new Pkcs1PaddingInfo(signVerifyParameters.HashAlgorithm);
            return new CngSignatureInfo(pkcs1PaddingInfo, pkcs1PaddingInfo.GetPointer(), BCryptPadPkcs1);
        }

        // Any scheme other than PqDsa and Pkcs1 is treated as PSS here, with the salt length taken
        // from the parameters.
        if (signVerifyParameters.HashAlgorithm != signVerifyParameters.MgfHashAlgorithm)
            throw new CryptographicException("RSA/PSS with mismatched hash algorithms is not supported for this key.");

        var pssPaddingInfo = new PssPaddingInfo(signVerifyParameters.HashAlgorithm, signVerifyParameters.SaltLength);
        return new CngSignatureInfo(pssPaddingInfo, pssPaddingInfo.GetPointer(), BCryptPadPss);
    }

    private static LightupDescriptor DetectLightup(LightupKey key)
    {
        // Lightup disabled globally or for this key means no algorithm is routed to BCrypt.
        if (!CngSettings.EnableLightup || !key.AllowLightup)
            return LightupDescriptor.None;

        string keyAlgorithmName = key.AlgorithmName;

        if (AsymmetricKeyAlgorithmInfo.GetInfo(keyAlgorithmName, false) == null)
            return LightupDescriptor.None;

        // An ECDH name whose TRUNCATE probe fails gets MustNotUseBcrypt, while missing ML-DSA or
        // ML-KEM support gets None. For example, "ecdh-sha2-nistp256" with a failing probe yields
        // MustNotUseBcrypt.
        if (keyAlgorithmName.StartsWith("ecdh-", StringComparison.Ordinal) && !IsEcdhTruncateSupported())
            return LightupDescriptor.MustNotUseBcrypt;

        if (keyAlgorithmName.StartsWith("mldsa", StringComparison.Ordinal) && !IsMlDsaSupported())
            return LightupDescriptor.None;

        if (keyAlgorithmName.StartsWith("mlkem", StringComparison.Ordinal) && !IsMlKemSupported())
            return LightupDescriptor.None;

        return LightupDescriptor.UseBcrypt;
    }

    private static bool DetectMlDsaSupport()
    {
        // Probes by creating an mldsa44 instance and exporting its public key, which forces key
        // generation. A CryptographicException counts as unsupported; any other exception
        // propagates and is cached by the Lazy.
        AsymmetricKeyAlgorithmInfo info = AsymmetricKeyAlgorithmInfo.GetInfo("mldsa44", false);
        if (info == null)
            return false;

        try
        {
            using (var algorithm = new MlDsaKeyAlgorithm(info))
            {
                return algorithm.ExportOnlyPublicKey() != null;
            }
        }
        catch (CryptographicException)
        {
            return false;
        }
    }

    private static bool DetectEcdhTruncateSupport()
    {
        return TestEcdhKeyDerivation(new KeyDerivationParameters() { KdfName = "TRUNCATE" });
    }

    private static bool DetectEcdhTlsPrfSupport()
    {
        return TestEcdhKeyDerivation(new KeyDerivationParameters()
        {
            KdfName = "TLS_PRF",
            TlsProtocolVersion = 771,
            HashAlgorithm = HashingAlgorithmId.SHA256,
            Label = EncodingHelper.Ascii.GetBytes("extended master secret"),
            Seed = CngSettings.GetRandomBytes(32)
        });
    }

    private static bool TestEcdhKeyDerivation(KeyDerivationParameters parameters)
    {
        // Runs a full ECDH round on nistp256 with two new keys: export the remote public key,
        // agree with the local key, and derive with the given KDF. A CryptographicException at any
        // step means the derivation is unavailable.
        AsymmetricKeyAlgorithmInfo info = AsymmetricKeyAlgorithmInfo.GetInfo("ecdh-sha2-nistp256", false);
        if (info == null)
            return false;

        try
        {
            using (var localKey = new EcdhKeyAlgorithm(info))
            {
                using (var remoteKey = new EcdhKeyAlgorithm(info))
                {
                    // Calling ExportOnlyPublicKey on the fresh remoteKey generates its key pair.
                    byte[] remotePublicKey = remoteKey.ExportOnlyPublicKey().GetKeyData();
                    using (SecretAgreement agreement = localKey.AgreeSecret(remotePublicKey))
                    {
                        agreement.DeriveKey(parameters);
                        return true;
                    }
                }
            }
        }
        catch (CryptographicException)
        {
            return false;
        }
    }

    /// <summary>
    /// Cache key for AlgorithmLightupDetector; equality compares the name ordinally and the flag
    /// exactly, so keys built from the same values share one cache entry.
    /// </summary>
    private class LightupKey : IEquatable<LightupKey>
    {
        private string _algorithmName;
        private bool _allowLightup;

        public LightupKey(string algorithmName, bool allowLightup)
        {
            AlgorithmName = algorithmName;
            AllowLightup = allowLightup;
        }

        public string AlgorithmName
        {
            get => _algorithmName;
            set => _algorithmName = value;
        }

        public bool AllowLightup
        {
            get => _allowLightup;
            set => _allowLightup = value;
        }

        public bool Equals(LightupKey other)
        {
            if ((object)other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return string.Equals(AlgorithmName, other.AlgorithmName) && AllowLightup == other.AllowLightup;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;

            return Equals((LightupKey)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiplication wrap on overflow instead of throwing; a null
                // name hashes as 0.
                return ((AlgorithmName != null ? AlgorithmName.GetHashCode() : 0) * 397) ^ AllowLightup.GetHashCode();
            }
        }

        public static bool operator ==(LightupKey left, LightupKey right)
        {
            // Static object.Equals handles null on either side and then calls the overridden
            // Equals.
            return Equals(left, right);
        }

        public static bool operator !=(LightupKey left, LightupKey right)
        {
            return !Equals(left, right);
        }
    }

    /// <summary>
    /// Pairs a native padding pointer and flags with the object that owns the memory behind that
    /// pointer. Dispose frees the owner and clears the pointer, and a second Dispose does nothing.
    /// </summary>
    private class CngSignatureInfo : IDisposable
    {
        private uint _paddingFlags;
        private IntPtr _paddingInfo;
        private IDisposable _owner;

        public CngSignatureInfo(IDisposable owner, IntPtr paddingInfo, uint paddingFlags)
        {
            Owner = owner;
            PaddingInfo = paddingInfo;
            PaddingFlags = paddingFlags;
        }

        /// <summary>
        /// Takes ownership of the padding object and reads its pointer at once.
        /// </summary>
        public CngSignatureInfo(NativePaddingInfo paddingInfo, uint paddingFlags)
        {
            Owner = paddingInfo;
            PaddingInfo = paddingInfo.GetPointer();
            PaddingFlags = paddingFlags;
        }

        public uint PaddingFlags
        {
            get => _paddingFlags;
            private set => _paddingFlags = value;
        }

        public IntPtr PaddingInfo
        {
            get => _paddingInfo;
            private set => _paddingInfo = value;
        }

        private IDisposable Owner
        {
            get => _owner;
            set => _owner = value;
        }

        public void Dispose()
        {
            if (Owner != null)
            {
                Owner.Dispose();
                Owner = null;
                PaddingInfo = IntPtr.Zero;
            }
        }
    }
}
