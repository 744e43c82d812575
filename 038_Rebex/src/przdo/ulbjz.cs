/*
 * Wraps a key held in a Windows CNG key storage provider and performs signing, RSA decryption,
 * export, deletion and import through the NCrypt functions reached via oadlc. brzrw opens a
 * provider and a named key from CspParameters and hands both handles to a new instance. The
 * constructor reads the key's algorithm property once, and that value decides which padding and
 * hash combinations czgvy and crzzt accept and how lmrji and hlykq build padding data. Sign,
 * decrypt, property and export calls are each made twice: first to learn the output size, then to
 * fill a buffer of that size. mhceh imports a bbaen key into a named persisted key and then
 * reopens it through brzrw.
 */
using System;
using System.IO;
using System.Runtime.Versioning;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;
using HGlobalBuffer = swhhl.HGlobalBuffer;
using BCryptAlgorithmTraits = Rebex.Security.Cryptography.Cng.BCryptAlgorithmTraits;

namespace przdo
{
    /// <summary>
    /// Marked Windows-only because its operations go through the CNG NCrypt functions.
    /// </summary>
    [SupportedOSPlatform("windows")]
    internal class ulbjz : pnvzl
    {
        /// <summary>
        ///   Message string for invalid key parse
        /// </summary>
        private const string ParserNotFoundMessage = "Could not find parser for the: {0}";

        /// <summary>
        ///   Prefix for specifying ECDSA NIST curves
        /// </summary>
        private const string NistCurvePrefix = "nistp";

        /// <summary>
        ///   Key algorithm of the provider object
        /// </summary>
        private readonly AsymmetricKeyAlgorithmId keyAlgorithm;

        /// <summary>
        ///   Key handle of key in given CNG provider
        /// </summary>
        private readonly IntPtr keyHandle;

        /// <summary>
        ///   <c>true</c> if provider is allowed to free key handle,
        ///   <c>false</c> if user is responsible for key release (e.g. persistent key)
        /// </summary>
        private readonly bool ownsHandles;

        /// <summary>
        ///   Handle to CNG provider
        /// </summary>
        private readonly IntPtr providerHandle;

        /// <summary>
        ///   <c>true</c> if key was deleted manually
        /// </summary>
        private bool keyDeleted;

        /// <summary>
        /// keyHandle must already be valid, because its algorithm property is read at once through
        /// GetStringProperty. A name that matches none of the five known values leaves keyAlgorithm
        /// at -1. For that value czgvy and crzzt return false, hlykq throws, and lmrji accepts only
        /// krpni padding.
        /// </summary>
        public ulbjz(nint keyHandle, nint providerHandle, Func<CspParameters> parametersFactory, bool ownsHandles)
            : base(parametersFactory)
        {
            this.keyHandle = keyHandle;
            this.providerHandle = providerHandle;
            this.ownsHandles = ownsHandles;

            string algorithmName = GetStringProperty(bg.ck(58698));
            if (algorithmName == bg.ck(6494))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.RSA;
            }
            else if (algorithmName == bg.ck(6466))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.DSA;
            }
            else if (algorithmName == bg.ck(6470))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
            }
            else if (algorithmName == bg.ck(62212))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.ECDH;
            }
            else if (algorithmName == bg.ck(62433))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.DiffieHellman;
            }
            else
            {
                keyAlgorithm = (AsymmetricKeyAlgorithmId)(-1);
            }
        }

        /// <summary>
        ///   <c>true</c> if UW CNG can be used for key storage
        /// </summary>
        public static bool gxute => oadlc.zsaro && xrpcj.kamdl;

        /// <summary>
        ///   Creates provider wrapper for existing key in storage
        /// </summary>
        /// <returns>
        ///   A provider holding a reference to a key in the specified CNG provider,
        ///   or <c>null</c> if <paramref name="throwOnError"/> is <c>false</c> and key does not exist.
        /// </returns>
        public static ulbjz brzrw(CspParameters parameters, bool silent, bool throwOnError)
        {
            var keyParameters = parameters;

            // Only parameters whose ProviderType is 0 are handled. Any other value returns null or
            // throws, depending on throwOnError.
            if (keyParameters.ProviderType == 0)
            {
                int error = oadlc.NCryptOpenStorageProvider(out IntPtr provider, keyParameters.ProviderName, 0);
                try
                {
                    if (error != 0)
                    {
                        if (!throwOnError)
                            return null;
                        throw new CryptographicException(roihn.ihwnc(bg.ck(58725), error));
                    }

                    // Bit 64 is added when the caller asks for silent operation and bit 32 when
                    // the parameters request the machine key store. The combined value goes
                    // unchanged to NCryptOpenKey.
                    int flags = 0;
                    if (silent)
                    {
                        flags |= 64;
                    }

                    if ((keyParameters.Flags & CspProviderFlags.UseMachineKeyStore) != 0)
                    {
                        flags |= 32;
                    }

                    error = oadlc.NCryptOpenKey(provider, out IntPtr key, keyParameters.KeyContainerName, keyParameters.KeyNumber, flags);
                    if (error != 0)
                    {
                        if (!throwOnError)
                            return null;
                        throw new CryptographicException(roihn.ihwnc(bg.ck(58681), error));
                    }

                    // The base constructor expects a factory, so the original parameters are
                    // wrapped in a lambda that returns that same object.
                    Func<CspParameters> func = () => keyParameters;
                    // Clearing provider after copying it hands the handle to the new instance. The
                    // finally block therefore frees the provider only when an open step failed or
                    // returned null before this point.
                    var handle = provider;
                    provider = IntPtr.Zero;
                    return new ulbjz(key, handle, func, true);
                }
                finally
                {
                    if (provider != IntPtr.Zero)
                    {
                        FreeObject(provider);
                    }
                }
            }
            else
            {
                if (!throwOnError)
                    return null;
                throw new CryptographicException(bg.ck(58746));
            }
        }

        /// <summary>
        /// Reports whether lmrji can handle the parameters. The algorithm and padding are checked
        /// first, then the hash must be one of the five listed. Example: an ECDsa key with krpni
        /// padding and SHA256 gives true. The same key with MD5 is refused in the first switch,
        /// while an RSA key with phvmj and MD5 passes both switches. MD5SHA1 is never accepted,
        /// which matches the exception lmrji throws for it.
        /// </summary>
        public override bool czgvy(rsjjs parameters)
        {
            switch (keyAlgorithm)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    // RSA accepts two padding kinds. For the second, the two hash fields (HashAlgorithm
                    // and MaskHashAlgorithm) must be equal, or the request is refused.
                    switch (parameters.Padding)
                    {
                        case hgueb.phvmj:
                            break;

                        case hgueb.mslzw:
                            if (parameters.HashAlgorithm != parameters.MaskHashAlgorithm)
                                return false;
                            break;

                        default:
                            return false;
                    }

                    break;

                // DSA and ECDsa share one rule: krpni padding only, and any hash except MD5.
                case AsymmetricKeyAlgorithmId.DSA:
                case AsymmetricKeyAlgorithmId.ECDsa:
                    if (parameters.Padding != hgueb.krpni)
                        return false;

                    if (parameters.HashAlgorithm == SignatureHashAlgorithm.MD5)
                        return false;

                    break;

                default:
                    return false;
            }

            switch (parameters.HashAlgorithm)
            {
                case SignatureHashAlgorithm.MD5:
                case SignatureHashAlgorithm.SHA1:
                case SignatureHashAlgorithm.SHA256:
                case SignatureHashAlgorithm.SHA384:
                case SignatureHashAlgorithm.SHA512:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Signs a precomputed hash with the CNG key. The padding data given to NCryptSignHash
        /// depends on the key. RSA with phvmj gets a buffer that holds a pointer followed by a
        /// UTF-16 hash-name string. RSA with mslzw gets a SignatureInfo. Any other algorithm must
        /// use krpni and passes no padding data. The padding object is disposed in finally, after
        /// both sign calls.
        /// </summary>
        public override byte[] lmrji(byte[] hash, rsjjs parameters)
        {
            xxtdd();

            switch (parameters.HashAlgorithm)
            {
                case SignatureHashAlgorithm.MD5SHA1:
                    throw new CryptographicException(bg.ck(58844));
            }

            IDisposable paddingOwner = null;

            try
            {
                IntPtr paddingInfo;
                int flags;

                if (keyAlgorithm == AsymmetricKeyAlgorithmId.RSA)
                {
                    if (parameters.Padding == hgueb.phvmj)
                    {
                        // The enum name of the hash (for SHA256 the text begins "SHA256") is
                        // joined with a suffix and encoded as UTF-16, the string form the native
                        // side reads.
                        byte[] array = System.Text.Encoding.Unicode.GetBytes($"{parameters.HashAlgorithm}{bg.ck(19092)}");

                        // alignment - String buffer needs to align to sizeof(void*)
                        HGlobalBuffer buffer = new HGlobalBuffer(IntPtr.Size + array.Length);
                        paddingOwner = buffer;
                        // The first pointer-sized slot stores the address of the string that
                        // starts right after it, so the buffer begins with a structure whose one
                        // field points into the same allocation. With 8-byte pointers, offset 0
                        // holds base+8 and the string bytes start at offset 8.
                        buffer.WriteIntPtr(0, buffer.GetPointer() + IntPtr.Size);

                        // copy padding information
                        buffer.CopyFrom(array, 0, array.Length, IntPtr.Size);

                        paddingInfo = buffer.GetPointer();
                        flags = 2;
                    }
                    else if (parameters.Padding == hgueb.mslzw)
                    {
                        // Same equality rule that czgvy applies, enforced here by an exception.
                        if (parameters.HashAlgorithm != parameters.MaskHashAlgorithm)
                            throw new CryptographicException(bg.ck(61762));

                        SignatureInfo pssInfo = new SignatureInfo(parameters.HashAlgorithm, parameters.SaltLength);
                        paddingOwner = pssInfo;
                        paddingInfo = (IntPtr)pssInfo;
                        flags = 8;
                    }
                    else
                    {
                        throw new CryptographicException(bg.ck(12951));
                    }
                }
                else if (parameters.Padding == hgueb.krpni)
                {
                    paddingInfo = IntPtr.Zero;
                    flags = 0;
                }
                else
                {
                    throw new CryptographicException(bg.ck(12951));
                }

                // The first call passes a null output buffer, so NCrypt only reports the signature
                // size in length. The second call fills an array of that size and reports the
                // written length, which is passed with the array to mzwzo.zycdk.
                int error = oadlc.NCryptSignHash(keyHandle, paddingInfo, hash, hash.Length, null, 0, out int length, flags);
                if (error != 0)
                {
                    throw new CryptographicException(roihn.ihwnc(bg.ck(58771), error));
                }

                byte[] signature = new byte[length];
                error = oadlc.NCryptSignHash(keyHandle, paddingInfo, hash, hash.Length, signature, length, out length, flags);
                if (error != 0)
                {
                    throw new CryptographicException(roihn.ihwnc(bg.ck(58792), error));
                }

                return mzwzo.zycdk(signature, 0, length);
            }
            finally
            {
                paddingOwner?.Dispose();
            }
        }

        /// <summary>
        /// Accepts only RSA keys, and only when MaskHashAlgorithm equals HashAlgorithm, whatever
        /// the padding kind.
        /// </summary>
        public override bool crzzt(RsaEncryptionParameters parameters)
        {
            switch (keyAlgorithm)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    break;
                default:
                    return false;
            }

            if (parameters.MaskHashAlgorithm != parameters.HashAlgorithm)
                return false;

            return true;
        }

        /// <summary>
        /// Decrypts data with the CNG RSA key. zlhdd padding passes no padding data. aaxnz wraps
        /// the hash algorithm and label in a HashInfo, whose native form must stay alive through
        /// both NCryptDecrypt calls, so it is disposed only in finally.
        /// </summary>
        public override byte[] hlykq(byte[] data, RsaEncryptionParameters parameters)
        {
            xxtdd();

            switch (keyAlgorithm)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    break;
                default:
                    throw new CryptographicException(bg.ck(57978));
            }

            HashInfo padding;
            int flags;

            switch (parameters.Padding)
            {
                case upfup.zlhdd:
                    padding = null;
                    flags = 2;
                    break;
                case upfup.aaxnz:
                    if (parameters.MaskHashAlgorithm != parameters.HashAlgorithm)
                        throw new CryptographicException(bg.ck(61494));
                    padding = new HashInfo(parameters.HashAlgorithm, parameters.Label);
                    flags = 4;
                    break;
                default:
                    throw new CryptographicException(bg.ck(12951));
            }

            HashInfo paddingOwner = padding;

            try
            {
                IntPtr paddingInfo = padding != null ? (IntPtr)padding : IntPtr.Zero;

                xxtdd();

                int length = -1;
                // length starts at -1, and a negative size after the first call counts as failure,
                // just like a nonzero status.
                int error = oadlc.NCryptDecrypt(keyHandle, data, data.Length, paddingInfo, null, 0, out length, flags);
                if (error != 0 || length < 0)
                {
                    throw new CryptographicException(roihn.ihwnc(bg.ck(57867), error));
                }

                byte[] array = new byte[length];
                error = oadlc.NCryptDecrypt(keyHandle, data, data.Length, paddingInfo, array, length,
                    out length, flags);
                if (error != 0)
                {
                    throw new CryptographicException(roihn.ihwnc(bg.ck(57867), error));
                }

                return mzwzo.zycdk(array, 0, length);
            }
            finally
            {
                if (paddingOwner != null)
                {
                    ((IDisposable)paddingOwner).Dispose();
                }
            }
        }

        /// <summary>
        ///   Deletes the key.
        /// </summary>
        /// <param name="throwOnError">
        ///   <c>true</c> throws <see cref="CryptographicException" /> on error during key delete;
        ///   <c>false</c> does not throw an exception.
        /// </param>
        public void rwfdi(bool silent, bool throwOnError)
        {
            xxtdd();

            int flags = 0;
            if (silent)
            {
                flags = 64;
            }
            // silent sets bit 64, as in brzrw. If the delete fails, the object stays open; with
            // throwOnError false the method then returns quietly.
            int error = oadlc.NCryptDeleteKey(keyHandle, flags);

            if (error != 0)
            {
                if (throwOnError)
                    throw new CryptographicException(roihn.ihwnc(bg.ck(58073), error));
                return;
            }

            // Mark that the key was deleted manually so the key handle is not freed again
            // in Dispose.
            keyDeleted = true;
            // Dispose still frees the provider handle when this instance owns it. Only the
            // already-deleted key handle is skipped.
            Dispose();
        }

        /// <summary>
        ///   Checks if key is available in storage
        /// </summary>
        /// <returns><c>true</c> if key is available, <c>false</c> otherwise</returns>
        public static bool mothi(CspParameters parameters)
        {
            // Opens the key silently and without throwing, so a missing key and a failed provider
            // open both give false. A key that is found is disposed at once, which releases its
            // handles.
            using (ulbjz provider = brzrw(parameters, true, false))
                return provider != null;
        }

        /// <summary>
        /// Exports the key with private parameters, in one of two blob types chosen by whether it
        /// is elliptic-curve. A key property is read as a 32-bit integer into KeySizeInBits, the
        /// curve name is filled in, and a parser is then looked up for those traits to decode the
        /// blob. Throws when no parser exists or when parser.gyqzs.ffqvq is false.
        /// </summary>
        public ltojo nvemn()
        {
            xxtdd();

            byte[] array = ExportKey(includePrivateParameters: true, IsEllipticCurve() ? bg.ck(65355) : bg.ck(58082));
            BCryptAlgorithmTraits keyInfo = new BCryptAlgorithmTraits
            {
                AlgorithmId = keyAlgorithm,
                KeySizeInBits = BitConverter.ToInt32(GetProperty(bg.ck(58089)), 0)
            };
            SetCurveName(array, keyInfo);
            rdrqi parser = rdrqi.sbghv(keyInfo);
            if (parser == null || !parser.gyqzs.ffqvq)
            {
                throw new CryptographicException(roihn.ihwnc(bg.ck(58000), keyInfo));
            }

            return parser.gyqzs.whbgx.ojlfv(array);
        }

        /// <summary>
        /// Acts only on elliptic-curve keys. For a generic-curve blob, the name comes from a key
        /// property, lower-cased. Otherwise it is a fixed prefix followed by the key size, so a
        /// 256-bit key gives that prefix followed by "256".
        /// </summary>
        private void SetCurveName(byte[] blob, BCryptAlgorithmTraits keyInfo)
        {
            if (IsEllipticCurve())
            {
                if (Rebex.Security.Cryptography.Asymmetric.ECCngHelper.IsCngBlobForGenericAlg(blob))
                {
                    keyInfo.Curve = GetStringProperty(bg.ck(62235)).ToLowerInvariant();
                }
                else
                {
                    keyInfo.Curve = bg.ck(58039) + keyInfo.KeySizeInBits;
                }
            }
        }

        /// <summary>
        /// True for ECDsa and ECDH, false for every other value, including the unknown -1.
        /// </summary>
        private bool IsEllipticCurve()
        {
            if (keyAlgorithm != AsymmetricKeyAlgorithmId.ECDsa)
            {
                return keyAlgorithm == AsymmetricKeyAlgorithmId.ECDH;
            }

            return true;
        }

        /// <summary>
        ///   Implements <see cref="pnvzl.uqanr" />
        /// </summary>
        public override bbaen uqanr(bool includePrivateParameters)
        {
            // RSA keys take the ExportRsaKey route only when xrpcj.eypsd is true and xrpcj.vyels
            // is false. Every other case exports one blob type and loads it into a new bbaen
            // through wfcpp.
            xxtdd();

            switch (keyAlgorithm)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    if (!xrpcj.eypsd)
                        break;

                    if (!xrpcj.vyels)
                        return ExportRsaKey(includePrivateParameters);

                    break;

                default:
                    break;
            }

            byte[] blob = ExportKey(includePrivateParameters, bg.ck(58041));
            bbaen key = new bbaen();
            key.wfcpp(blob, null);
            return key;
        }

        /// <summary>
        /// Parses the exported blob into RSAParameters, clears D, and loads them into an hvcsl
        /// instance. The full parameters exported from that instance form the returned key. Throws
        /// instead when nlgdm.xmtxv is true.
        /// </summary>
        private bbaen ExportRsaKey(bool includePrivateParameters)
        {
            byte[] array = ExportKey(includePrivateParameters, bg.ck(65296));
            RSAParameters rsaParameters = kmldt.zjxce.znuuv(array).ocduh();
            rsaParameters.D = null;
            if (nlgdm.xmtxv)
            {
                throw new CryptographicException(bg.ck(58030));
            }

            hvcsl rsa = new hvcsl();
            rsa.ImportParameters(rsaParameters);
            return new bbaen(rsa.ExportParameters(includePrivateParameters: true));
        }

        /// <summary>
        ///   Releases the key and provider handles.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void xyewc(bool disposing)
        {
            ReleaseHandles(disposing);
        }

        /// <summary>
        /// Imports the key under the name in options.txslx, then reopens it with parameters from
        /// CreateCspParameters built from the same options. Name, provider and machine-store choice
        /// therefore match. The returned wrapper owns its handles, while the handles used during
        /// import are freed inside ImportKey.
        /// </summary>
        internal static ulbjz mhceh(bbaen key, xqeyo options)
        {
            if (key == null)
                throw new ArgumentNullException(bg.ck(29559));

            ImportKey(key, options);
            return brzrw(CreateCspParameters(options), silent: true, throwOnError: true);
        }

        /// <summary>
        /// Does nothing when the handles are borrowed. Otherwise it frees the key handle unless
        /// rwfdi already deleted it, then frees the provider handle. The disposing argument is not
        /// used. Status codes are not passed to oadlc.mnetv here, unlike in FreeObject.
        /// </summary>
        private void ReleaseHandles(bool disposing)
        {
            if (!ownsHandles)
                return;

            if (keyHandle != IntPtr.Zero)
            {
                if (!keyDeleted)
                {
                    oadlc.NCryptFreeObject(keyHandle);
                }
            }

            if (providerHandle != IntPtr.Zero)
            {
                oadlc.NCryptFreeObject(providerHandle);
            }
        }

        /// <summary>
        /// Serialises the key as raw PKCS#8, builds a one-entry property list carrying the key
        /// name, and imports it into a freshly opened provider. Bit 0x200 is masked out for the
        /// import and applied only at NCryptFinalizeKey, after the export policy is set. If
        /// options.uysrf returns 0x200, the import uses 0x440 and finalize uses 0x200; if it
        /// returns 0, finalize uses 0. Both handles are temporary and are freed in finally even
        /// when a step fails.
        /// </summary>
        private static void ImportKey(bbaen key, xqeyo options)
        {
            IntPtr importedKey = IntPtr.Zero;
            IntPtr provider = IntPtr.Zero;
            try
            {
                string keyName = options.txslx;
                byte[] array = ExportPkcs8(key);

                pxgnu[] properties = new pxgnu[1]
                {
                    new pxgnu(ubmwx.sahra.iraea, keyName)
                };
                uint flags;
                using (hdkeu parameterList = new hdkeu(properties))
                {
                    provider = OpenStorageProvider();
                    // descriptor comes from parameterList and is used only inside this using
                    // block, before the list is disposed.
                    ubmwx.myqez descriptor = parameterList.qsvyj();
                    flags = 0x440 | options.uysrf();
                    oadlc.mnetv(oadlc.NCryptImportKey(provider, IntPtr.Zero, bg.ck(58041), ref descriptor, out importedKey, array, array.Length, flags & 0xFFFFFDFFu));
                }

                // Properties are written before the key is finalized, so the export policy has to
                // come first.
                SetExportPolicy(importedKey);
                FinalizeKey(importedKey, flags & 0x200u);
            }
            finally
            {
                if (importedKey != IntPtr.Zero)
                {
                    FreeObject(importedKey);
                }

                if (provider != IntPtr.Zero)
                {
                    FreeObject(provider);
                }
            }
        }

        private static void FreeObject(IntPtr handle)
        {
            oadlc.mnetv(oadlc.NCryptFreeObject(handle));
        }

        /// <summary>
        /// Uses the same provider name argument as CreateCspParameters, so keys imported here are
        /// reopened from the same provider.
        /// </summary>
        private static IntPtr OpenStorageProvider()
        {
            oadlc.mnetv(oadlc.NCryptOpenStorageProvider(out var provider, bg.ck(58135), 0));
            return provider;
        }

        /// <summary>
        /// ProviderType 0 sends brzrw into its CNG branch. The key name comes from options.txslx,
        /// and KeyNumber 0 is passed unchanged to NCryptOpenKey.
        /// </summary>
        private static CspParameters CreateCspParameters(xqeyo options)
        {
            CspParameters cspParameters = new CspParameters(0, bg.ck(58135), options.txslx);
            if (options.ibiiz)
            {
                cspParameters.Flags |= CspProviderFlags.UseMachineKeyStore;
            }

            cspParameters.KeyNumber = 0;

            return cspParameters;
        }

        private static void FinalizeKey(IntPtr key, uint flags)
        {
            oadlc.mnetv(oadlc.NCryptFinalizeKey(key, flags));
        }

        private static void SetExportPolicy(IntPtr key)
        {
            // The property value is a 4-byte integer produced by BitConverter.
            byte[] array = BitConverter.GetBytes(3);
            oadlc.mnetv(oadlc.NCryptSetProperty(key, bg.ck(58175), array, array.Length, 0u));
        }

        /// <summary>
        /// The key writes itself into a memory stream in RawPkcs8 form with a null second argument.
        /// The stream's full contents become the import blob.
        /// </summary>
        private static byte[] ExportPkcs8(bbaen key)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            key.czqqq(stream, null, PrivateKeyFormat.RawPkcs8);
            return stream.ToArray();
        }

        private byte[] GetProperty(string propertyName)
        {
            xxtdd();

            int size = -1;
            // Same two-call pattern as signing: a null buffer returns only the size, and a
            // negative size counts as failure.
            int error = oadlc.NCryptGetProperty(keyHandle, propertyName, null, 0, out size, 0);
            if (error != 0 || size < 0)
            {
                throw new CryptographicException(roihn.ihwnc(bg.ck(58153), error));
            }

            byte[] array = new byte[size];

            error = oadlc.NCryptGetProperty(keyHandle, propertyName, array, size, out size, 0);
            if (error != 0)
            {
                throw new CryptographicException(roihn.ihwnc(bg.ck(58153), error));
            }

            return mzwzo.zycdk(array, 0, size);
        }

        private string GetStringProperty(string propertyName)
        {
            var value = GetProperty(propertyName);
            // CNG string properties are UTF-16 with a terminating null, so trailing '\0'
            // characters are trimmed. Eight bytes holding three characters and a null decode to a
            // three-character string.
            return System.Text.Encoding.Unicode.GetString(value).TrimEnd('\0');
        }

        private byte[] ExportKey(bool includePrivateParameters, string blobType)
        {
            int flags = 0;
            if (includePrivateParameters)
            {
                // Bit 64 is set only when private parameters are requested. The blob type string
                // is passed through to NCryptExportKey as given.
                flags = 64;
            }

            int err = oadlc.NCryptExportKey(keyHandle, IntPtr.Zero, blobType, IntPtr.Zero, null, 0, out int length, flags);

            if (err != 0 || length < 0)
            {
                throw new CryptographicException(roihn.ihwnc(bg.ck(58356), err));
            }

            byte[] array = new byte[length];

            err = oadlc.NCryptExportKey(keyHandle, IntPtr.Zero, blobType, IntPtr.Zero, array, length, out length, flags);

            if (err != 0)
            {
                throw new CryptographicException(roihn.ihwnc(bg.ck(58356), err));
            }

            return array;
        }
    }
}
