/*
 * Holds the settings for RSA encryption padding and turns them into an RsaEncryptionParameters
 * value, checking the OAEP choices on the way. A new instance selects PKCS#1 padding, sets cvqti
 * to true and uses SHA1 as the fallback hash. dymex reads the scheme and resolves the OAEP hash
 * (zvbmt, or iioez when that is None) and the mask hash (plbau, or the resolved hash when that is
 * None). It then calls pmgqk to check that the data length fits under the key. pmgqk can also be
 * called on its own with any exception factory, so each caller chooses the exception type.
 */
using System;
using System.Security.Cryptography;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security;

using przdo;

#nullable disable
namespace przdo
{
    public class uqxql
    {
        /// <summary>
        /// Set to Pkcs1 by the constructor. dymex treats Pkcs1 and Default alike and builds OAEP
        /// only for Oaep. Any other value makes dymex throw InvalidOperationException.
        /// </summary>
        private Rebex.Security.Cryptography.EncryptionPaddingScheme paddingScheme;

        /// <summary>
        /// None means the fallback iioez is used when the parameters are applied.
        /// </summary>
        private Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

        /// <summary>
        /// None means the resolved main hash is also used for the mask.
        /// </summary>
        private Rebex.Security.Cryptography.HashingAlgorithmId maskHashAlgorithm;

        /// <summary>
        /// Handed as-is to the RsaEncryptionParameters built for OAEP. It is held here by
        /// reference.
        /// </summary>
        private byte[] label;

        private bool option;

        private Rebex.Security.Cryptography.HashingAlgorithmId defaultHashAlgorithm;

        public Rebex.Security.Cryptography.EncryptionPaddingScheme iwchr
        {
            get
            {
                return paddingScheme;
            }
            set
            {
                paddingScheme = value;
            }
        }

        public Rebex.Security.Cryptography.HashingAlgorithmId zvbmt
        {
            get
            {
                return hashAlgorithm;
            }
            set
            {
                hashAlgorithm = value;
                // Changing the main hash clears any mask hash chosen earlier, so plbau must be set
                // after zvbmt. Otherwise the mask silently follows the new main hash.
                plbau = Rebex.Security.Cryptography.HashingAlgorithmId.None;
            }
        }

        internal Rebex.Security.Cryptography.HashingAlgorithmId plbau
        {
            get
            {
                return maskHashAlgorithm;
            }
            set
            {
                maskHashAlgorithm = value;
            }
        }

        public byte[] zihvm
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public bool cvqti
        {
            get
            {
                return option;
            }
            set
            {
                option = value;
            }
        }

        internal Rebex.Security.Cryptography.HashingAlgorithmId iioez
        {
            get
            {
                return defaultHashAlgorithm;
            }
            set
            {
                defaultHashAlgorithm = value;
            }
        }

        public uqxql()
        {
            iwchr = Rebex.Security.Cryptography.EncryptionPaddingScheme.Pkcs1;
            cvqti = true;
            iioez = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
        }

        /// <summary>
        /// Throws through createException when the data cannot fit under OAEP with the resolved
        /// hash. Returns quietly when no length is given or the case is not RSA with OAEP. dymex
        /// calls it after resolving both hashes, and other callers can use it to fail early with
        /// their own exception type.
        /// </summary>
        internal static void pmgqk(uqxql parameters, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm, int keySize, int? dataLength, Func<string, Exception> createException)
        {
            // A null parameters object means PKCS#1 defaults, which this length bound does not
            // cover.
            if (!dataLength.HasValue || keyAlgorithm != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA || parameters == null || parameters.iwchr != Rebex.Security.Cryptography.EncryptionPaddingScheme.Oaep)
            {
                return;
            }
            Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = parameters.zvbmt;
            if (hashAlgorithm == Rebex.Security.Cryptography.HashingAlgorithmId.None)
            {
                hashAlgorithm = parameters.iioez;
            }
            // A hash whose size is unknown gives no bound, so it is rejected instead of being
            // skipped.
            int? hashSize = kudfu.xyodn(hashAlgorithm);
            if (!hashSize.HasValue)
            {
                throw new CryptographicException(bg.ck(6355));
            }
            // OAEP reserves two hash lengths plus two bytes inside the modulus, and (keySize + 7)
            // / 8 rounds the key up to whole bytes. For keySize 2048 and a hash size of 20,
            // maxLength = 256 - 40 - 2 = 214. keySize 1023 still gives 128 bytes.
            int maxLength = (keySize + 7) / 8 - 2 * hashSize.Value - 2;
            if (dataLength.Value > maxLength)
            {
                // The exception comes from the caller's factory. dymex passes one that creates
                // CryptographicException.
                throw createException(bg.ck(2474) + jhege.bmuni(hashAlgorithm) + bg.ck(22393));
            }
        }

        /// <summary>
        /// Chooses the padding for an RSA operation. PKCS#1 defaults are used for null parameters,
        /// Pkcs1 or Default. Oaep yields a full OAEP setup with resolved hashes and the zihvm
        /// label, and is refused for keys that are not RSA or data that is too long.
        /// </summary>
        internal static void dymex(uqxql parameters, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm, int keySize, int? dataLength, out RsaEncryptionParameters padding)
        {
            // With no parameters, no length check is made at all.
            if (parameters == null)
            {
                padding = RsaEncryptionParameters.DefaultPkcs1;
                return;
            }
            Rebex.Security.Cryptography.EncryptionPaddingScheme scheme = parameters.iwchr;
            switch (scheme)
            {
                case Rebex.Security.Cryptography.EncryptionPaddingScheme.Pkcs1:
                case Rebex.Security.Cryptography.EncryptionPaddingScheme.Default:
                    padding = RsaEncryptionParameters.DefaultPkcs1;
                    return;
                case Rebex.Security.Cryptography.EncryptionPaddingScheme.Oaep:
                    {
                        if (keyAlgorithm != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
                        {
                            throw new CryptographicException(bg.ck(13924));
                        }
                        Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = parameters.zvbmt;
                        // An explicitly chosen hash must be known to jhege.ehlef, while the
                        // fallback iioez is taken as it stands.
                        if (hashAlgorithm == Rebex.Security.Cryptography.HashingAlgorithmId.None)
                        {
                            hashAlgorithm = parameters.iioez;
                        }
                        else if (jhege.ehlef(hashAlgorithm) == null)
                        {
                            throw new CryptographicException(bg.ck(6355));
                        }
                        Rebex.Security.Cryptography.HashingAlgorithmId maskHashAlgorithm = parameters.plbau;
                        // With no mask hash chosen, MGF1 reuses the main hash. For example, zvbmt
                        // SHA256 with plbau None masks with SHA256.
                        if (maskHashAlgorithm == Rebex.Security.Cryptography.HashingAlgorithmId.None)
                        {
                            maskHashAlgorithm = hashAlgorithm;
                        }
                        else if (jhege.ehlef(maskHashAlgorithm) == null)
                        {
                            throw new CryptographicException(bg.ck(6355));
                        }
                        // The check runs only after both hashes are settled, so the bound uses the
                        // same hash that goes into the padding. A failure leaves padding
                        // unassigned.
                        pmgqk(parameters, keyAlgorithm, keySize, dataLength, (string message) => new CryptographicException(message));
                        padding = new RsaEncryptionParameters(upfup.aaxnz, hashAlgorithm, maskHashAlgorithm, parameters.zihvm);
                        return;
                    }
                default:
                    // Reached by any scheme value other than Pkcs1, Default or Oaep.
                    throw new InvalidOperationException(bg.ck(13862) + scheme.ToString() + bg.ck(31974));
            }
        }
    }

}
