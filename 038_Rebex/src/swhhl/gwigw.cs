namespace swhhl
{
    using Rebex;

    /// <summary>
    /// Represents cryptographic algorithm or key information stored in an asymmetric key pair.
    /// </summary>
    internal class gwigw
    {
        private string importPrivateBlobName;
        private string importPublicBlobName;
        [tzqds]
        private ambyc keySize;
        private string publicBlobName;
        private string privateBlobName;
        private ccxhd stateLifecycle;

        private gwigw(ambyc keySize, string privateBlobName, string publicBlobName, ccxhd stateLifecycle)
        {
            this.keySize = keySize;
            // Missing blob names become empty strings so the export names and the import fallbacks
            // never return null.
            xbxzg = publicBlobName ?? string.Empty;
            ghfxe = privateBlobName ?? string.Empty;
            bpjlf = stateLifecycle;
        }

        /// <summary>
        /// Gets the security level.
        /// </summary>
        public ambyc hiosk => keySize;

        /// <summary>
        /// Gets the name (or magic value) of the blob to be used in ExportKey call when exporting BCrypt public key.
        /// </summary>
        public string xbxzg
        {
            get => publicBlobName;
            private set => publicBlobName = value;
        }

        /// <summary>
        /// Gets the name (or magic value) of the blob to be used in ExportKey call when exporting BCrypt private key.
        /// </summary>
        public string ghfxe
        {
            get => privateBlobName;
            private set => privateBlobName = value;
        }

        /// <summary>
        /// Gets the name (or magic value) of the blob to be used in ImportKey call when importing BCrypt private key.
        /// The exporting and importing BLOB <see cref="string"/> names can differ.
        /// </summary>
        public string kusbb
        {
            // Unless an import name was set, importing uses the same blob name as exporting; only
            // the RSA descriptor sets separate ones.
            get => importPrivateBlobName ?? ghfxe;
            private set => importPrivateBlobName = value;
        }

        /// <summary>
        /// Gets the name (or magic value) of the blob to be used in ImportKey call when importing BCrypt public key.
        /// The exporting and importing BLOB <see cref="string"/> names can differ.
        /// </summary>
        public string oonzm
        {
            get => importPublicBlobName ?? xbxzg;
            private set => importPublicBlobName = value;
        }

        /// <summary>
        /// Gets the newly created object <see cref="ccxhd"/> for creation of cryptographic algorithm provider's handle;
        /// and for creation of a key pair by the algorithm provider.
        /// </summary>
        public ccxhd bpjlf
        {
            get => stateLifecycle;
            private set => stateLifecycle = value;
        }

        /// <summary>
        /// Gets a value indicating whether the instance is suitable for generating asymmetric key pairs.
        /// </summary>
        public bool kzmhm => bpjlf != null;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return uaoox.nhiok("KeySize: {0}, ExportBCryptPublicKeyBlobId: {1}, ExportBCryptPrivateKeyBlobId: {2}, ImportBCryptPrivateKeyBlobId: {3}, ImportBCryptPublicKeyBlobId: {4}", hiosk, xbxzg, ghfxe, kusbb, oonzm);
        }

        /// <summary>
        /// Creates a new instance of <see cref="gwigw"/> with well-known public and private key BLOB structure name.
        /// </summary>
        /// <param name="complexName">The complex name of the cryptographic algorithms.</param>
        /// <param name="keySize">The key size.</param>
        public static gwigw budxl(myhzq complexName, ambyc keySize)
        {
            return Create("ECCPRIVATEBLOB", "ECCPUBLICBLOB", keySize, new fljuy(complexName, keySize));
        }

        /// <summary>
        /// Creates a new instance of <see cref="gwigw"/> with well-known public and private key BLOB structure name.
        /// </summary>
        /// <param name="complexName">The complex name of the cryptographic algorithms.</param>
        /// <param name="keySize">The key size.</param>
        public static gwigw nzqrd(myhzq complexName, ambyc keySize)
        {
            return Create("PQDSAPRIVATEBLOB", "PQDSAPUBLICBLOB", keySize, new hptng(complexName));
        }

        /// <summary>
        /// Creates a new instance of <see cref="gwigw"/> with well-known public and private key BLOB structure name.
        /// </summary>
        /// <param name="complexName">The complex name of the cryptographic algorithms.</param>
        /// <param name="keySize">The key size.</param>
        public static gwigw fkvrc(myhzq complexName, ambyc keySize)
        {
            return Create("MLKEMPRIVATEBLOB", "MLKEMPUBLICBLOB", keySize, new trxlo(complexName));
        }

        /// <summary>
        /// Creates a new instance of <see cref="gwigw"/> with well-known public and private key BLOB structure name.
        /// </summary>
        /// <param name="complexName">The complex name of the cryptographic algorithms.</param>
        /// <param name="keySize">The key size.</param>
        public static gwigw njvva(myhzq complexName, ambyc keySize)
        {
            return Create("DHPRIVATEBLOB", "DHPUBLICBLOB", keySize, dmbup.uaxxq);
        }

        /// <summary>
        /// Creates a new instance of <see cref="gwigw"/> with well-known public and private key BLOB structure name.
        /// RSA key BLOB structures has <b>FULL</b> and <b>PUBLIC</b> variants for private and public keys respectively
        /// while all other BLOB structures have non-unified BLOB names for private and public keys.
        /// </summary>
        /// <param name="keySize">The key size.</param>
        public static gwigw dovxm(ambyc keySize)
        {
            // RSA exports the full private blob, which holds more than the private blob used for
            // import; both directions share the public blob name.
            return CreateWithImportNames("RSAFULLPRIVATEBLOB", "RSAPUBLICBLOB", "RSAPRIVATEBLOB", "RSAPUBLICBLOB", keySize, dmbup.wpqyr);
        }

        /// <summary>
        /// Creates a new instance of <see cref="gwigw"/> with well-known public and private key BLOB structure name.
        /// </summary>
        /// <param name="keySize">The key size.</param>
        public static gwigw fomuz(ambyc keySize)
        {
            // The lifecycle is chosen by key size: sizes up to and including nedtp use wlubx,
            // larger sizes use mklsv.
            ccxhd stateLifecycle = keySize <= ambyc.nedtp ? dmbup.wlubx : dmbup.mklsv;
            return Create("DSAPRIVATEBLOB", "DSAPUBLICBLOB", keySize, stateLifecycle);
        }

        /// <summary>
        /// Creates the <see cref="gwigw"/> object for the specified DH, RSA or DSA cryptographic algorithm name.
        /// </summary>
        /// <param name="dhAlgorithmOrKeySize">Cryptographic algorithm name.</param>
        /// <returns>The instance of the <see cref="gwigw"/> if the algorithm is supported; otherwise, <see langword="null"/>.</returns>
        public static gwigw bzfrx(string dhAlgorithmOrKeySize)
        {
            // The DH test runs first, then RSA, then DSA; a name that passes none of the three
            // checks yields null.
            if (stgyr.axunv(dhAlgorithmOrKeySize))
            {
                return ParseDh(dhAlgorithmOrKeySize);
            }

            if (stgyr.xqdot(dhAlgorithmOrKeySize))
            {
                return ParseRsa(dhAlgorithmOrKeySize);
            }

            if (stgyr.vyxdb(dhAlgorithmOrKeySize))
            {
                return ParseDsa(dhAlgorithmOrKeySize);
            }

            return null;
        }

        private static gwigw ParseRsa(string alg)
        {
            // hmodj yields no key size when none can be read from the name, and the caller then
            // gets null.
            if (ambyc.hmodj(alg) is ambyc keySize)
            {
                return dovxm(keySize);
            }

            return null;
        }

        private static gwigw ParseDh(string alg)
        {
            if (ambyc.hmodj(alg) is ambyc keySize)
            {
                return CreateDh(keySize);
            }

            return null;
        }

        private static gwigw CreateDh(ambyc keySize)
        {
            return Create("DHPRIVATEBLOB", "DHPUBLICBLOB", keySize, dmbup.uaxxq);
        }

        private static gwigw ParseDsa(string alg)
        {
            if (ambyc.hmodj(alg) is ambyc keySize)
            {
                return fomuz(keySize);
            }

            return null;
        }

        private static gwigw Create(string privateBlobName, string publicBlobName, ambyc keySize, ccxhd stateLifecycle)
        {
            return new gwigw(keySize, privateBlobName, publicBlobName, stateLifecycle);
        }

        private static gwigw CreateWithImportNames(string privateBlobName, string publicBlobName, string importPrivateBlobName, string importPublicBlobName, ambyc keySize, ccxhd stateLifecycle)
        {
            return new gwigw(keySize, privateBlobName, publicBlobName, stateLifecycle) { kusbb = importPrivateBlobName, oonzm = importPublicBlobName };
        }
    }
}
