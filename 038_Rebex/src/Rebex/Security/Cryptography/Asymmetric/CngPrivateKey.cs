/*
 * Wraps a Windows CNG (NCrypt) private key handle so the library can sign hashes, decrypt with
 * RSA, export public and private key material, delete persisted keys and import keys into the
 * software key storage provider. Keys are opened by Acquire from CspParameters whose provider type
 * is zero, and the constructor reads the key's algorithm group once into _algId, which then gates
 * every signing, decryption and export path. Most native calls use a two-call pattern: the first
 * call reports the needed size, the second fills a buffer of that size. The key and provider
 * handles are freed in FreeInner only when the instance owns them, and not the key handle after a
 * successful Delete.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Text;

using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Cng;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Utils;
using Rebex.Utils.Interop;


namespace Rebex.Security.Cryptography.Asymmetric
{
    [SecuritySafeCritical]
    [SupportedOSPlatform("windows")]
    internal class CngPrivateKey : WindowsPrivateKey
    {
        /// <summary>
        /// Prefix joined with the key size in bits to name a curve when the exported ECC blob is
        /// not of the generic form, e.g. 384 gives "nistp384".
        /// </summary>
        private const string NISTP_CURVE_PREFIX = "nistp";
        /// <summary>
        /// Format string for GetPublicKey's error, filled with the BCryptAlgorithmTraits that
        /// matched no descriptor.
        /// </summary>
        private const string COULD_NOT_FIND_PARSER_ERROR = "Could not find parser for the: {0}";
        /// <summary>
        /// Set once from the "Algorithm Group" property; an unrecognized group becomes -1, which no
        /// switch or comparison in this class accepts.
        /// </summary>
        private readonly AsymmetricKeyAlgorithmId _algId;
        /// <summary>
        /// NCrypt key handle used by every native call; freed in FreeInner only if _ownsHandle is
        /// set and the key was not deleted.
        /// </summary>
        private readonly IntPtr _handle;
        private readonly bool _ownsHandle;
        /// <summary>
        /// NCrypt storage provider handle the key was opened through; handed over from Acquire and
        /// freed in FreeInner when owned.
        /// </summary>
        private readonly IntPtr _provider;

        /// <summary>
        /// Set only after NCryptDeleteKey succeeds so FreeInner does not free the key handle a
        /// second time.
        /// </summary>
        private bool _deleted;

        /// <summary>
        /// Stores the handles first because GetStringProperty reads through _handle; the algorithm
        /// group string is then mapped to an algorithm id.
        /// </summary>
        public CngPrivateKey(IntPtr handle, IntPtr provider, Func<System.Security.Cryptography.CspParameters> getInfo, bool ownsHandle) :
            base(getInfo)
        {
            _handle = handle;
            _provider = provider;
            _ownsHandle = ownsHandle;

            switch ((string)this.GetStringProperty("Algorithm Group"))
            {
                case "RSA":
                    _algId = AsymmetricKeyAlgorithmId.RSA;
                    break;

                case "DSA":
                    _algId = AsymmetricKeyAlgorithmId.DSA;
                    break;

                case "ECDSA":
                    _algId = AsymmetricKeyAlgorithmId.ECDsa;
                    break;

                case "ECDH":
                    _algId = AsymmetricKeyAlgorithmId.ECDH;
                    break;

                case "DH":
                    _algId = AsymmetricKeyAlgorithmId.DiffieHellman;
                    break;

                default:
                    _algId = (AsymmetricKeyAlgorithmId)(-1);
                    break;
            }
        }

        /// <summary>
        /// True only when the CryptoApi interop is usable and Common reports a recent Windows
        /// version.
        /// </summary>
        public static bool IsAvailable
        {
            get { return CryptoApi.IsAvailable && Common.IsRecentWindows; }
        }

        /// <summary>
        /// Opens a persisted CNG key by container name. Each failure returns null when failOnError
        /// is false and throws CryptographicException otherwise, with the NCrypt status shown in
        /// hex.
        /// </summary>
        public static CngPrivateKey Acquire(CspParameters info, bool silent, bool failOnError)
        {
            // Only provider type 0 is treated as CNG; any legacy CryptoAPI provider type is
            // rejected here before any native call.
            if (info.ProviderType != 0)
            {
                if (!failOnError)
                {
                    return null;
                }

                throw new CryptographicException("Not a CNG key.");
            }

            IntPtr providerHandle;
            int status = CryptoApi.NCryptOpenStorageProvider(out providerHandle, info.ProviderName, 0);

            try
            {
                if (status != 0)
                {
                    if (!failOnError)
                    {
                        return null;
                    }

                    throw new CryptographicException(StringUtil.Format("Unable to open CNG key storage provider (0x{0:X8}).", status));
                }

                // Silent suppresses any UI the provider might show; UseMachineKeyStore on the
                // parameters selects the machine key store instead of the user's.
                int flags = 0;
                if (silent)
                {
                    flags |= CryptoApi.NCRYPT_SILENT_FLAG;
                }

                if ((info.Flags & CspProviderFlags.UseMachineKeyStore) != 0)
                {
                    flags |= CryptoApi.NCRYPT_MACHINE_KEY_FLAG;
                }

                IntPtr keyHandle;
                // KeyNumber from the parameters is passed through as the legacy key spec argument;
                // imported keys set it to 0.
                status = CryptoApi.NCryptOpenKey(
                    providerHandle,
                    out keyHandle,
                    info.KeyContainerName,
                    info.KeyNumber,
                    flags);
                if (status != 0)
                {
                    if (!failOnError)
                    {
                        return null;
                    }

                    throw new CryptographicException(StringUtil.Format("Unable to open CNG key (0x{0:X8}).", status));
                }

                // The closure keeps the given parameters so the base class can report them later
                // without storing a copy here.
                Func<CspParameters> getInfo = delegate { return info; };
                // Moving the handle into a separate local and zeroing providerHandle hands
                // ownership to the new key, so the finally block frees the provider only on the
                // failure paths.
                var handleTransferBuffer = providerHandle;
                providerHandle = IntPtr.Zero;
                return new CngPrivateKey(keyHandle, handleTransferBuffer, getInfo, true);
            }
            finally
            {
                if (providerHandle != IntPtr.Zero)
                {
                    freeNCryptObject(providerHandle);
                }
            }
        }

        /// <summary>
        /// Reports whether SignHash can handle the parameters without calling into NCrypt. RSA
        /// accepts PKCS#1 with any listed hash, or PSS only when the hash and mask generation hash
        /// match; DSA and ECDSA need no padding and a concrete hash. Any other algorithm, e.g.
        /// ECDH, is rejected. For example RSA with PKCS#1 and MD5SHA1 passes the first switch but
        /// fails the second.
        /// </summary>
        public override bool IsSupported(SignVerifyParameters signVerifyParameters)
        {
            switch (_algId)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    if (signVerifyParameters.PaddingScheme != SignVerifyPaddingScheme.Pkcs1)
                    {
                        if (signVerifyParameters.PaddingScheme != SignVerifyPaddingScheme.Pss
                            || signVerifyParameters.HashAlgorithm != signVerifyParameters.MaskGenHashAlgorithm)
                        {
                            return false;
                        }
                    }

                    break;

                case AsymmetricKeyAlgorithmId.DSA:
                case AsymmetricKeyAlgorithmId.ECDsa:
                    if (signVerifyParameters.PaddingScheme != SignVerifyPaddingScheme.None)
                    {
                        return false;
                    }

                    if (signVerifyParameters.HashAlgorithm == Certificates.SignatureHashAlgorithm.None)
                    {
                        return false;
                    }

                    break;

                default:
                    return false;
            }

            // Second filter applied to every algorithm that got through the first switch: only
            // None, SHA1, SHA256, SHA384 and SHA512 are accepted.
            switch (signVerifyParameters.HashAlgorithm)
            {
                case Certificates.SignatureHashAlgorithm.None:
                case Certificates.SignatureHashAlgorithm.SHA1:
                case Certificates.SignatureHashAlgorithm.SHA256:
                case Certificates.SignatureHashAlgorithm.SHA384:
                case Certificates.SignatureHashAlgorithm.SHA512:
                    return true;

                default:
                    return false;
            }
        }

        [SecuritySafeCritical]
        public override byte[] SignHash(byte[] hash, SignVerifyParameters signVerifyParameters)
        {
            // MD5SHA1 is rejected up front for every algorithm, even though IsSupported would also
            // report it unsupported.
            this.CheckDisposed();
            Certificates.SignatureHashAlgorithm hashAlg = signVerifyParameters.HashAlgorithm;
            if (hashAlg == Certificates.SignatureHashAlgorithm.MD5SHA1)
            {
                throw new CryptographicException("MD5SHA1 signatures are not supported for CNG keys.");
            }

            // Holds whichever native padding structure was built so the finally block releases it
            // after both sign calls.
            IDisposable nativePaddingInfo = null;
            try
            {
                SignVerifyPaddingScheme paddingScheme = signVerifyParameters.PaddingScheme;
                IntPtr paddingInfo;
                int paddingFlag;
                if (_algId == AsymmetricKeyAlgorithmId.RSA)
                {
                    if (paddingScheme == SignVerifyPaddingScheme.Pkcs1)
                    {
                        // Builds a PKCS#1 padding structure by hand: a pointer followed by the
                        // UTF-16, NUL-terminated hash name taken from the enum's name. For SHA256
                        // on a 64-bit process the block is 8 + 14 = 22 bytes and the pointer holds
                        // the block's own address plus 8.
                        byte[] halgNameBytes = Encoding.Unicode.GetBytes(hashAlg + "\0");
                        var titleForm = new UnmanagedBlock(IntPtr.Size + halgNameBytes.Length);
                        nativePaddingInfo = titleForm;
                        // The first field must point at the string stored immediately after it, so
                        // it is written with the block's own address offset by the pointer size.
                        titleForm.WriteIntPtr(0, new IntPtr(titleForm.ToIntPtr().ToInt64() + IntPtr.Size));
                        titleForm.CopyFrom(halgNameBytes, 0, halgNameBytes.Length, IntPtr.Size);
                        paddingInfo = titleForm.ToIntPtr();
                        paddingFlag = CryptoApi.NCRYPT_PAD_PKCS1_FLAG;
                    }
                    else if (paddingScheme == SignVerifyPaddingScheme.Pss)
                    {
                        // CNG's PSS padding info carries only one hash algorithm, so a different
                        // mask generation hash cannot be expressed and is refused.
                        if (signVerifyParameters.HashAlgorithm != signVerifyParameters.MaskGenHashAlgorithm)
                        {
                            throw new CryptographicException("RSA/PSS with mismatched hash algorithms is not supported for this key.");
                        }

                        var stackForm = new ManagedBCryptPssPaddingInfo(
                            signVerifyParameters.HashAlgorithm,
                            signVerifyParameters.SaltLength);
                        nativePaddingInfo = stackForm;
                        paddingInfo = (IntPtr)stackForm;
                        paddingFlag = CryptoApi.NCRYPT_PAD_PSS_FLAG;
                    }
                    else
                    {
                        throw new CryptographicException("Padding scheme is not supported for this algorithm.");
                    }
                }
                else
                {
                    // DSA and ECDSA signatures take no padding info, so any padding scheme other
                    // than None is an error and null padding with flag 0 is passed.
                    if (paddingScheme != SignVerifyPaddingScheme.None)
                    {
                        throw new CryptographicException("Padding scheme is not supported for this algorithm.");
                    }

                    paddingInfo = IntPtr.Zero;
                    paddingFlag = 0;
                }

                int resultSize;
                // First call passes a null output buffer so NCrypt only reports the signature size
                // in resultSize.
                int status = CryptoApi.NCryptSignHash(
                    _handle,
                    paddingInfo,
                    hash,
                    hash.Length,
                    null,
                    0,
                    out resultSize,
                    paddingFlag);

                if (status != 0)
                {
                    throw new CryptographicException(StringUtil.Format("Unable to prepare to sign hash using CNG key (0x{0:X8}).", status));
                }

                byte[] result = new byte[resultSize];
                // Second call uses the same padding info and flag as the sizing call and writes
                // the signature, updating resultSize to the bytes actually produced.
                status = CryptoApi.NCryptSignHash(
                    _handle,
                    paddingInfo,
                    hash,
                    hash.Length,
                    result,
                    resultSize,
                    out resultSize,
                    paddingFlag);

                if (status != 0)
                {
                    throw new CryptographicException(StringUtil.Format("Unable to sign hash using CNG key (0x{0:X8}).", status));
                }

                // The size reported by the second call, which may be smaller than the first
                // estimate, bounds the returned bytes.
                result = ByteArrayHelper.CloneUnlessWhole(result, 0, resultSize);
                return result;
            }
            finally
            {
                if (nativePaddingInfo != null)
                {
                    nativePaddingInfo.Dispose();
                }
            }
        }

        /// <summary>
        /// Only RSA keys can decrypt, and the hash and mask generation hash must be equal; the
        /// padding scheme itself is not checked here, so Decrypt can still reject it.
        /// </summary>
        public override bool IsSupported(EncryptDecryptParameters paddingInfo)
        {
            if (_algId != AsymmetricKeyAlgorithmId.RSA)
            {
                return false;
            }

            if (paddingInfo.MaskGenHashAlgorithm != paddingInfo.HashAlgorithm)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decrypts with the RSA key using PKCS#1 or OAEP padding; other algorithms and schemes
        /// throw before any native call.
        /// </summary>
        [SecuritySafeCritical]
        public override byte[] Decrypt(byte[] rgb, EncryptDecryptParameters paddingInfo)
        {
            CheckDisposed();

            if (_algId != AsymmetricKeyAlgorithmId.RSA)
            {
                throw new CryptographicException("Decryption is only supported with RSA algorithm.");
            }

            // Stays null for PKCS#1, in which case IntPtr.Zero is passed as padding info and the
            // using block has nothing to dispose.
            ManagedBCryptOaepPaddingInfo stackForm;
            int paddingFlag;
            EncryptDecryptPaddingScheme paddingScheme = paddingInfo.PaddingScheme;
            if (paddingScheme == EncryptDecryptPaddingScheme.Pkcs1)
            {
                stackForm = null;
                paddingFlag = CryptoApi.NCRYPT_PAD_PKCS1_FLAG;
            }
            else if (paddingScheme == EncryptDecryptPaddingScheme.Oaep)
            {
                // As with PSS, the OAEP padding info holds a single hash algorithm, so mismatched
                // hashes cannot be requested.
                if (paddingInfo.MaskGenHashAlgorithm != paddingInfo.HashAlgorithm)
                {
                    throw new CryptographicException("RSA/OAEP with mismatched hash algorithms is not supported for this key.");
                }

                stackForm = new ManagedBCryptOaepPaddingInfo(
                    paddingInfo.HashAlgorithm,
                    paddingInfo.Label);

                paddingFlag = CryptoApi.NCRYPT_PAD_OAEP_FLAG;
            }
            else
            {
                throw new CryptographicException("Padding scheme is not supported for this algorithm.");
            }

            // A using statement accepts a null resource, so the PKCS#1 path shares this block with
            // OAEP.
            using (stackForm)
            {
                // Checked again inside the block because the padding structure was created after
                // the first check.
                CheckDisposed();

                // Initialized to -1 so a call that fails without writing the size is caught by the
                // resultSize < 0 test.
                int resultSize = -1;
                int status = CryptoApi.NCryptDecrypt(
                    _handle, // hKey
                    rgb, // pbInput
                    rgb.Length, // cbInput
                    stackForm != null ? (IntPtr)stackForm : IntPtr.Zero, // pPaddingInfo
                    null, // pbOutput
                    0, // cbOutput
                    out resultSize, // pcbResult
                    paddingFlag); // dwFlags
                if (status != 0 || resultSize < 0)
                {
                    throw new CryptographicException(StringUtil.Format("Unable to decrypt value using CNG key (0x{0:X8}).", status));
                }

                byte[] result = new byte[resultSize];

                // Same inputs as the sizing call, now with a buffer; the reported size can shrink
                // to the real plaintext length, which is then used to bound the result.
                status = CryptoApi.NCryptDecrypt(
                    _handle, // hKey
                    rgb, // pbInput
                    rgb.Length, // cbInput
                    stackForm != null ? (IntPtr)stackForm : IntPtr.Zero, // pPaddingInfo
                    result, // pbOutput
                    resultSize, // cbOutput
                    out resultSize, // pcbResult
                    paddingFlag); // dwFlags
                if (status != 0)
                {
                    throw new CryptographicException(StringUtil.Format("Unable to decrypt value using CNG key (0x{0:X8}).", status));
                }

                result = ByteArrayHelper.CloneUnlessWhole(result, 0, resultSize);
                return result;
            }
        }

        /// <summary>
        /// Removes the persisted key from its storage provider. On failure it either throws or,
        /// with failOnError false, returns leaving the instance usable.
        /// </summary>
        public void Delete(bool silent, bool failOnError)
        {
            this.CheckDisposed();

            int flags = 0;
            if (silent)
            {
                flags |= CryptoApi.NCRYPT_SILENT_FLAG;
            }

            int status = CryptoApi.NCryptDeleteKey(_handle, flags);
            if (status != 0)
            {
                if (failOnError)
                {
                    throw new CryptographicException(StringUtil.Format(
                        "Unable to delete CNG key (0x{0:X8}).",
                        status));
                }

                return;
            }

            // NCryptDeleteKey releases the key handle when it succeeds, so the flag is set before
            // Dispose to keep FreeInner from freeing it again; the provider handle is still freed.
            _deleted = true;
            this.Dispose();
        }

        /// <summary>
        /// Probes silently with failOnError false, so any open failure counts as absent; a found
        /// key is disposed at once.
        /// </summary>
        public static bool Exists(CspParameters cspParameters)
        {
            using (var key = Acquire(cspParameters, silent: true, failOnError: false))
            {
                return key != null;
            }
        }

        /// <summary>
        /// Exports the public key blob and finds a descriptor able to convert it into
        /// PublicKeyInfo, throwing CryptographicException when none matches.
        /// </summary>
        public PublicKeyInfo GetPublicKey()
        {
            CheckDisposed();

            // Elliptic curve keys export through the ECC public blob type; RSA, DSA and DH use the
            // generic public blob.
            var blobName = isEcdhOrEcdsaAlgorithm() ? "ECCPUBLICBLOB" : "PUBLICBLOB";
            var publicKeyBlob = exportKeyBlob(silent: true, blobName: blobName);

            var bCryptAlgTraits = new BCryptAlgorithmTraits
            {
                AlgorithmId = this._algId,
                KeySizeInBits = BitConverter.ToInt32((byte[])this.GetProperty("Length"), 0)
            };
            tryDetectCurveFromBlob(publicKeyBlob, bCryptAlgTraits);

            var descriptor = BCryptAsymmetricAlgorithmDescriptor.TryFindDescriptor(bCryptAlgTraits);
            if (descriptor == null || !descriptor.KeyInfo.HasKeyConverter)
            {
                throw new CryptographicException(StringUtil.Format(COULD_NOT_FIND_PARSER_ERROR, bCryptAlgTraits));
            }

            return descriptor.KeyInfo.KeyConverter.ConvertFromCngBlobToPublicKeyInfo(publicKeyBlob);
        }

        /// <summary>
        /// Sets the curve only for ECDSA and ECDH keys; for other algorithms the traits keep no
        /// curve.
        /// </summary>
        private void tryDetectCurveFromBlob(byte[] publicKeyBlob, BCryptAlgorithmTraits bCryptAlgorithmTraits)
        {
            if (isEcdhOrEcdsaAlgorithm())
            {
                // A blob in generic form does not identify the curve by its header, so the curve
                // name is read from the key and lower-cased; otherwise the name is derived from
                // the key size.
                if (ECCngHelper.IsCngBlobForGenericAlg(publicKeyBlob))
                {
                    bCryptAlgorithmTraits.Curve = this.GetStringProperty("ECCCurveName").ToLowerInvariant();
                }
                else
                {
                    bCryptAlgorithmTraits.Curve = NISTP_CURVE_PREFIX + bCryptAlgorithmTraits.KeySizeInBits;
                }
            }
        }

        private bool isEcdhOrEcdsaAlgorithm()
        {
            return _algId == AsymmetricKeyAlgorithmId.ECDsa || _algId == AsymmetricKeyAlgorithmId.ECDH;
        }

        /// <summary>
        /// Exports the private key as PKCS#8, except for RSA on Windows older than 8, which takes
        /// the full private blob path instead.
        /// </summary>
        [SecuritySafeCritical]
        public override PrivateKeyInfo GetPrivateKey(bool silent)
        {
            this.CheckDisposed();

            if (_algId == AsymmetricKeyAlgorithmId.RSA && Common.IsWindows && !Common.IsWindows8OrHigher)
            {
                return exportRsaPrivateKeyOnVistaOrWin7Os(silent);
            }

            byte[] blob = this.exportKeyBlob(silent, "PKCS8_PRIVATEKEY");

            var info = new PrivateKeyInfo();
            // The exported PKCS#8 bytes are unencrypted, so they are loaded with a null password.
            info.Load(blob, null);
            return info;
        }

        /// <summary>
        /// Exports the RSA full private blob, converts it to RSAParameters, clears D, refuses
        /// FIPS-only mode, and then round-trips the parameters through RSAManaged with private
        /// parameters included.
        /// </summary>
        private PrivateKeyInfo exportRsaPrivateKeyOnVistaOrWin7Os(bool silent)
        {
            byte[] blob = this.exportKeyBlob(silent, "RSAFULLPRIVATEBLOB");
            RSAParameters parameters = CngKeyConverters.RsaKeyConverter
                .ConvertFromCngBlobToPrivateKeyInfo(blob).GetRSAParameters();

            parameters.D = null;
            if (CryptoHelper.UseFipsAlgorithmsOnly)
            {
                throw new CryptographicException("Unable to export RSA CNG private key on Windows Vista in FIPS-only mode.");
            }

            var rsaManaged = new RSAManaged();
            rsaManaged.ImportParameters(parameters);
            return new PrivateKeyInfo(rsaManaged.ExportParameters(includePrivateParameters: true));
        }

        [SecuritySafeCritical]
        protected override void Free(bool disposing)
        {
            this.FreeInner(disposing);
        }

        /// <summary>
        /// Imports the key into the software key storage provider and then opens it again by
        /// container name; failOnError is true, so the result is never null and any failure throws.
        /// </summary>
        internal static CngPrivateKey ImportPrivateKey(PrivateKeyInfo privateKey, CngImportKeyParameters cngImportKeyParameters)
        {
            if (privateKey == null)
            {
                throw new ArgumentNullException("privateKey");
            }

            importKey(privateKey, cngImportKeyParameters);
            return Acquire(getImportedKeyCspParameters(cngImportKeyParameters), silent: true, failOnError: true);
        }

        /// <summary>
        /// Frees nothing for borrowed handles; each owned handle is freed only if non-zero, and the
        /// key handle is also skipped once Delete has succeeded.
        /// </summary>
        private void FreeInner(bool disposing)
        {
            if (_ownsHandle)
            {
                if (_handle != IntPtr.Zero && !_deleted)
                {
                    CryptoApi.NCryptFreeObject(_handle);
                }

                if (_provider != IntPtr.Zero)
                {
                    CryptoApi.NCryptFreeObject(_provider);
                }
            }
        }

        /// <summary>
        /// Writes the key as raw PKCS#8 and imports it under the container name given as an NCrypt
        /// key name buffer, then sets its export policy and finalizes it. Both handles are freed in
        /// the finally block whether or not a step throws.
        /// </summary>
        private static void importKey(PrivateKeyInfo privateKey, CngImportKeyParameters cngImportKeyParameters)
        {
            IntPtr keyHandle = IntPtr.Zero;
            IntPtr providerHandle = IntPtr.Zero;

            try
            {
                string containerName = cngImportKeyParameters.ContainerName;
                byte[] pkcs8KeyBytes = getPkcs8KeyBytes(privateKey);
                var nameBuffer = new ManagedBCryptBuffer(BCryptNative.BufferType.NCRYPTBUFFER_PKCS_KEY_NAME, containerName);
                uint keyBlobMagicFlags;

                using (var paramsBuffer = new ManagedBCryptBufferDesc(new[] { nameBuffer }))
                {
                    providerHandle = openProvider();
                    var nativeParameterList = paramsBuffer.ToNativeBufferDesc();
                    // do not finalize, silent
                    keyBlobMagicFlags = 0x400u | 0x40u |
                                        cngImportKeyParameters.GetImportFlags();

                    // Whatever the 0x200 bit in the combined flags is, it is stripped from the
                    // import call and passed on only to NCryptFinalizeKey.
                    CryptoApi.ThrowIfNtStatusError(
                        CryptoApi.NCryptImportKey(
                            providerHandle,
                            IntPtr.Zero,
                            "PKCS8_PRIVATEKEY",
                            ref nativeParameterList,
                            out keyHandle,
                            pkcs8KeyBytes,
                            pkcs8KeyBytes.Length,
                            keyBlobMagicFlags & ~0x200u));
                }

                // The export policy is set while the key is not yet finalized, before finalizeKey
                // runs.
                markKeyAsExportable(keyHandle);
                finalizeKey(keyHandle, keyBlobMagicFlags & 0x200u);
            }
            finally
            {
                // The key handle is closed here even on success; ImportPrivateKey reopens the key
                // by name through Acquire.
                if (keyHandle != IntPtr.Zero)
                {
                    freeNCryptObject(keyHandle);
                }

                if (providerHandle != IntPtr.Zero)
                {
                    freeNCryptObject(providerHandle);
                }
            }
        }

        /// <summary>
        /// Unlike the unchecked frees in FreeInner, a failing status here throws, including from
        /// inside finally blocks.
        /// </summary>
        private static void freeNCryptObject(IntPtr keyHandle)
        {
            CryptoApi.ThrowIfNtStatusError(CryptoApi.NCryptFreeObject(keyHandle));
        }

        private static IntPtr openProvider()
        {
            IntPtr provider;
            CryptoApi.ThrowIfNtStatusError(
                CryptoApi.NCryptOpenStorageProvider(
                    out provider,
                    "Microsoft Software Key Storage Provider",
                    0));

            return provider;
        }

        /// <summary>
        /// Builds parameters that Acquire accepts for the imported key: provider type 0, the same
        /// software provider, the same container name and the machine store flag when requested.
        /// </summary>
        private static CspParameters getImportedKeyCspParameters(CngImportKeyParameters cngImportKeyParameters)
        {
            var cspParameters = new CspParameters(0, "Microsoft Software Key Storage Provider", cngImportKeyParameters.ContainerName);
            if (cngImportKeyParameters.UsingMachineStore)
            {
                cspParameters.Flags |= CspProviderFlags.UseMachineKeyStore;
            }

            // Key number 0 is passed to NCryptOpenKey as its legacy key spec argument.
            cspParameters.KeyNumber = 0;
            return cspParameters;
        }

        private static void finalizeKey(IntPtr keyHandle, uint flags)
        {
            CryptoApi.ThrowIfNtStatusError(CryptoApi.NCryptFinalizeKey(keyHandle, flags));
        }

        private static void markKeyAsExportable(IntPtr keyHandle)
        {
            // Allows both export and plaintext export, the latter needed for the unencrypted
            // PKCS#8 and full private blob exports in this class.
            byte[] exportPolicy = BitConverter.GetBytes(CryptoApi.NCRYPT_ALLOW_EXPORT_FLAG
                | CryptoApi.NCRYPT_ALLOW_PLAINTEXT_EXPORT_FLAG);
            CryptoApi.ThrowIfNtStatusError(
                CryptoApi.NCryptSetProperty(keyHandle, "Export Policy",
                    exportPolicy,
                    exportPolicy.Length, 0));
        }

        /// <summary>
        /// Serializes the key unencrypted in raw PKCS#8 form into memory for NCryptImportKey.
        /// </summary>
        private static byte[] getPkcs8KeyBytes(PrivateKeyInfo privateKey)
        {
            var writer = new MemoryStream();
            privateKey.Save(writer, null, PrivateKeyFormat.RawPkcs8);
            return writer.ToArray();
        }

        /// <summary>
        /// Reads a key property with the two-call size pattern; the size starts at -1 so an unset
        /// size counts as a failure like a non-zero status.
        /// </summary>
        private byte[] GetProperty(string propertyName)
        {
            this.CheckDisposed();

            int status;
            int size = -1;
            status = CryptoApi.NCryptGetProperty(_handle, propertyName, null, 0, out size, 0);
            if (status != 0 || size < 0)
            {
                throw new CryptographicException(StringUtil.Format("Unable to get CNG key property (0x{0:X8}).", status));
            }

            byte[] buffer = new byte[size];
            status = CryptoApi.NCryptGetProperty(_handle, propertyName, buffer, size, out size, 0);
            if (status != 0)
            {
                throw new CryptographicException(StringUtil.Format("Unable to get CNG key property (0x{0:X8}).", status));
            }

            buffer = ByteArrayHelper.CloneUnlessWhole(buffer, 0, size);
            return buffer;
        }

        private string GetStringProperty(string propertyName)
        {
            byte[] buffer = GetProperty(propertyName);
            // CNG string properties are UTF-16 with a terminating NUL, so trailing NUL characters
            // are trimmed, e.g. "RSA\0" becomes "RSA".
            return Encoding.Unicode.GetString(buffer).TrimEnd(new char[1]);
        }

        /// <summary>
        /// Exports a named key blob with the two-call pattern; silent suppresses provider UI, and
        /// failure of either call throws with the status.
        /// </summary>
        private byte[] exportKeyBlob(bool silent, string blobName)
        {
            var flags = silent ? CryptoApi.NCRYPT_SILENT_FLAG : 0;

            int resultSize;
            int status = CryptoApi.NCryptExportKey(this._handle, IntPtr.Zero, blobName, IntPtr.Zero, null, 0, out resultSize, flags);
            if (status != 0 || resultSize < 0)
            {
                throw new CryptographicException(StringUtil.Format("Unable to export CNG key (0x{0:X8}).", status));
            }

            byte[] result = new byte[resultSize];

            status = CryptoApi.NCryptExportKey(this._handle, IntPtr.Zero, blobName, IntPtr.Zero, result, resultSize, out resultSize, flags);
            if (status != 0)
            {
                throw new CryptographicException(StringUtil.Format("Unable to export CNG key (0x{0:X8}).", status));
            }

            return result;
        }
    }
}
