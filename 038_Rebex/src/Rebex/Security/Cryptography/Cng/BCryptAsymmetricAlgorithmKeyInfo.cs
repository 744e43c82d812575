/*
 * Describes how an asymmetric key of one algorithm and size maps to CNG key blob type names and to
 * the converter that translates those blobs. Static factories for ECC, DH, RSA and DSA build
 * instances through getKeyInfoFor. TryGetKeyInfoForName picks a factory from an algorithm name
 * after parsing a key size out of it. Each instance holds separate export and import blob names;
 * the import names fall back to the export names unless a factory sets them, which only the RSA
 * factory does.
 */
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Utils;

namespace Rebex.Security.Cryptography.Cng
{
    internal class BCryptAsymmetricAlgorithmKeyInfo
    {
        [ReadOnlyField]
        private BCryptAsymmetricAlgorithmKeySize _keySize;
        private string _importBCryptPrivateKeyBlobId;
        private string _importBCryptPublicKeyBlobId;

        /// <summary>
        /// Null blob names become empty strings, so the export properties never return null. The
        /// import names are left unset here and so fall back to these values.
        /// </summary>
        private BCryptAsymmetricAlgorithmKeyInfo(BCryptAsymmetricAlgorithmKeySize keySize, string bCryptPrivateBlobId, string bCryptPublicBlobId, IAsymmetricKeyConverter keyConverter)
        {
            _keySize = keySize;
            this.ExportBCryptPublicKeyBlobId = bCryptPublicBlobId ?? string.Empty;
            this.ExportBCryptPrivateKeyBlobId = bCryptPrivateBlobId ?? string.Empty;
            this.KeyConverter = keyConverter;
        }

        public BCryptAsymmetricAlgorithmKeySize KeySize
        {
            get { return _keySize; }
        }

        public string ExportBCryptPublicKeyBlobId { get; private set; }

        public string ExportBCryptPrivateKeyBlobId { get; private set; }

        /// <summary>
        /// Returns the export private blob name when no separate import name was set. For RSA the
        /// two differ: a key exported as the full private blob is imported as the plain private
        /// blob.
        /// </summary>
        public string ImportBCryptPrivateKeyBlobId
        {
            get => _importBCryptPrivateKeyBlobId ?? this.ExportBCryptPrivateKeyBlobId;
            private set => _importBCryptPrivateKeyBlobId = value;
        }

        public string ImportBCryptPublicKeyBlobId
        {
            get => _importBCryptPublicKeyBlobId ?? this.ExportBCryptPublicKeyBlobId;
            private set => _importBCryptPublicKeyBlobId = value;
        }

        public IAsymmetricKeyConverter KeyConverter { get; private set; }

        public bool HasKeyConverter
        {
            get { return this.KeyConverter != null; }
        }

        public override string ToString()
        {
            return StringUtil.Format(
                "KeySize: {0}, ExportBCryptPublicKeyBlobId: {1}, ExportBCryptPrivateKeyBlobId: {2}, ImportBCryptPrivateKeyBlobId: {3}, ImportBCryptPublicKeyBlobId: {4}",
                this.KeySize,
                this.ExportBCryptPublicKeyBlobId,
                this.ExportBCryptPrivateKeyBlobId,
                this.ImportBCryptPrivateKeyBlobId,
                this.ImportBCryptPublicKeyBlobId);
        }

        #region static

        /// <summary>
        /// The ECC converter is built per call from the complex name and size, while the DH, RSA
        /// and DSA factories reuse converters taken from CngKeyConverters.
        /// </summary>
        public static BCryptAsymmetricAlgorithmKeyInfo ForEccKeyBlob(BCryptAsymmetricAlgorithmComplexName complexName, BCryptAsymmetricAlgorithmKeySize keySize)
        {
            return getKeyInfoFor(
                "ECCPRIVATEBLOB",
                "ECCPUBLICBLOB",
                keySize,
                new BCryptEccKeyConverter(complexName, keySize));
        }

        public static BCryptAsymmetricAlgorithmKeyInfo ForDhKeyBlob(BCryptAsymmetricAlgorithmComplexName complexName, BCryptAsymmetricAlgorithmKeySize keySize)
        {
            return getKeyInfoFor(
                "DHPRIVATEBLOB",
                "DHPUBLICBLOB",
                keySize,
                CngKeyConverters.DhConverter);
        }

        /// <summary>
        /// Uses the six-argument getKeyInfoFor so that the export and import private blob names
        /// differ. Export uses the full private blob and import the plain private blob; the public
        /// blob name is the same both ways.
        /// </summary>
        public static BCryptAsymmetricAlgorithmKeyInfo ForRsaKeyBlob(BCryptAsymmetricAlgorithmKeySize keySize)
        {
            return getKeyInfoFor(
                "RSAFULLPRIVATEBLOB",
                "RSAPUBLICBLOB",
                "RSAPRIVATEBLOB",
                "RSAPUBLICBLOB",
                keySize,
                CngKeyConverters.RsaKeyConverter);
        }

        /// <summary>
        /// Sizes at or below Key1024 get the V1 DSA converter and larger sizes the V2 converter.
        /// The blob names are the same for both.
        /// </summary>
        public static BCryptAsymmetricAlgorithmKeyInfo ForDsaKeyBlob(BCryptAsymmetricAlgorithmKeySize keySize)
        {
            IAsymmetricKeyConverter converter = keySize <= BCryptAsymmetricAlgorithmKeySize.Key1024
                ? CngKeyConverters.DsaKeyV1Converter
                : CngKeyConverters.DsaKeyV2Converter;

            return getKeyInfoFor("DSAPRIVATEBLOB", "DSAPUBLICBLOB", keySize, converter);
        }

        /// <summary>
        /// Checks the name against DH, then RSA, then DSA. Returns null when none matches, or when
        /// the matching helper can't parse a key size from the name; no ECC case is tried here.
        /// </summary>
        public static BCryptAsymmetricAlgorithmKeyInfo TryGetKeyInfoForName(string complexName)
        {
            if (AlgorithmNamePredicates.IsDiffieHellman(complexName))
                return tryCreateFromDhName(complexName);

            if (AlgorithmNamePredicates.IsRsa(complexName))
                return tryCreateFromRsaName(complexName);

            if (AlgorithmNamePredicates.IsDsa(complexName))
                return tryCreateFromDsaName(complexName);

            return null;
        }

        private static BCryptAsymmetricAlgorithmKeyInfo tryCreateFromRsaName(string complexName)
        {
            // A null size means the parser found no size in the name, and this method then returns
            // null.
            BCryptAsymmetricAlgorithmKeySize? keySize = BCryptAsymmetricAlgorithmKeySize.ParseKeySizeFromName(complexName);
            if (keySize.HasValue)
                return ForRsaKeyBlob(keySize.Value);

            return null;
        }

        private static BCryptAsymmetricAlgorithmKeyInfo tryCreateFromDhName(string complexName)
        {
            BCryptAsymmetricAlgorithmKeySize? keySize = BCryptAsymmetricAlgorithmKeySize.ParseKeySizeFromName(complexName);
            if (keySize.HasValue)
                return ForDhKeyBlob(keySize.Value);

            return null;
        }

        /// <summary>
        /// Builds the same DH blob names and converter as the public overload, but takes only the
        /// key size that the name-based path has parsed.
        /// </summary>
        private static BCryptAsymmetricAlgorithmKeyInfo ForDhKeyBlob(BCryptAsymmetricAlgorithmKeySize keySize)
        {
            return getKeyInfoFor(
                       "DHPRIVATEBLOB",
                       "DHPUBLICBLOB",
                       keySize,
                       CngKeyConverters.DhConverter);
        }

        private static BCryptAsymmetricAlgorithmKeyInfo tryCreateFromDsaName(string complexName)
        {
            BCryptAsymmetricAlgorithmKeySize? keySize = BCryptAsymmetricAlgorithmKeySize.ParseKeySizeFromName(complexName);
            if (keySize.HasValue)
                return ForDsaKeyBlob(keySize.Value);

            return null;
        }

        private static BCryptAsymmetricAlgorithmKeyInfo getKeyInfoFor(string bcryptPrivateBlobName, string bcryptPublicBlobName, BCryptAsymmetricAlgorithmKeySize keySize, IAsymmetricKeyConverter keyConverter)
        {
            return new BCryptAsymmetricAlgorithmKeyInfo(keySize, bcryptPrivateBlobName, bcryptPublicBlobName, keyConverter);
        }

        /// <summary>
        /// The object initializer runs after the constructor, so the import names set here replace
        /// the fallback to the export names.
        /// </summary>
        private static BCryptAsymmetricAlgorithmKeyInfo getKeyInfoFor(string bcryptPrivateBlobName, string bcryptPublicBlobName, string importBCryptPrivateBlobName, string importBCryptPublicBlobName, BCryptAsymmetricAlgorithmKeySize keySize, IAsymmetricKeyConverter keyConverter)
        {
            return new BCryptAsymmetricAlgorithmKeyInfo(keySize, bcryptPrivateBlobName, bcryptPublicBlobName, keyConverter)
            {
                ImportBCryptPrivateKeyBlobId = importBCryptPrivateBlobName,
                ImportBCryptPublicKeyBlobId = importBCryptPublicBlobName
            };
        }

        #endregion

    }
}
