/*
 * Holds signature padding settings: scheme, message hash, MGF hash and salt length, all with
 * private setters. The public constructor and nxzzn run Validate, while the constructor from .NET
 * types skips it. cbvim converts the settings back to RSASignaturePadding and HashAlgorithmName
 * and returns false when those types cannot express them.
 */
using System.Security.Cryptography;

namespace soewi
{
    internal class mulpu : arnec
    {
        private Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm;

        private Rebex.Security.Certificates.SignatureHashAlgorithm mgfHashAlgorithm;

        private nezwe paddingScheme;

        private int saltLength;

        public Rebex.Security.Certificates.SignatureHashAlgorithm xkiiu
        {
            get
            {
                return hashAlgorithm;
            }
            private set
            {
                hashAlgorithm = value;
            }
        }

        public Rebex.Security.Certificates.SignatureHashAlgorithm rrcmx
        {
            get
            {
                return mgfHashAlgorithm;
            }
            private set
            {
                mgfHashAlgorithm = value;
            }
        }

        /// <summary>
        /// True only for PSS (bwqcg) when the message hash and MGF hash differ.
        /// </summary>
        private bool hasMismatchedHashes => bzihh == nezwe.bwqcg && xkiiu != rrcmx;

        /// <summary>
        /// Marks the settings Validate refuses when hcwjj.pqrgd is set: mismatched PSS hashes or a
        /// SHA224 message hash.
        /// </summary>
        public bool wzckg
        {
            get
            {
                if (!hasMismatchedHashes)
                {
                    return xkiiu == Rebex.Security.Certificates.SignatureHashAlgorithm.SHA224;
                }
                return true;
            }
        }

        public nezwe bzihh
        {
            get
            {
                return paddingScheme;
            }
            private set
            {
                paddingScheme = value;
            }
        }

        public int jmxlw
        {
            get
            {
                return saltLength;
            }
            private set
            {
                saltLength = value;
            }
        }

        public mulpu(Rebex.Security.Certificates.SignatureHashAlgorithm hash, Rebex.Security.Certificates.SignatureHashAlgorithm mgfHash, nezwe scheme, int salt)
        {
            xkiiu = hash;
            rrcmx = mgfHash;
            bzihh = scheme;
            jmxlw = salt;
            Validate();
        }

        /// <summary>
        /// Maps rhaad to Pkcs1 with any hash, and PSS only when both hashes are equal and one of
        /// SHA1, SHA256, SHA384 or SHA512. Example: PSS with SHA384 for both gives Pss, SHA384 and
        /// true; PSS with SHA224 gives false and SHA1 as filler.
        /// </summary>
        internal bool cbvim(out RSASignaturePadding padding, out HashAlgorithmName hashName)
        {
            switch (bzihh)
            {
                case nezwe.rhaad:
                    padding = RSASignaturePadding.Pkcs1;
                    // The name comes from the enum's ToString and is not checked against known
                    // hash names here.
                    hashName = new HashAlgorithmName(xkiiu.ToString());
                    return true;
                case nezwe.bwqcg:
                    {
                        padding = RSASignaturePadding.Pss;
                        if (xkiiu != rrcmx)
                        {
                            hashName = HashAlgorithmName.SHA1;
                            return false;
                        }
                        Rebex.Security.Certificates.SignatureHashAlgorithm signatureHashAlgorithm = xkiiu;
                        if (signatureHashAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1
                            || signatureHashAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256
                            || signatureHashAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384
                            || signatureHashAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512)
                        {
                            hashName = new HashAlgorithmName(xkiiu.ToString());
                            return true;
                        }
                        hashName = HashAlgorithmName.SHA1;
                        return false;
                    }
                // Any other scheme, such as rczcu from nxzzn, returns false with Pkcs1 and SHA1 as
                // fillers.
                default:
                    padding = RSASignaturePadding.Pkcs1;
                    hashName = HashAlgorithmName.SHA1;
                    return false;
            }
        }

        /// <summary>
        /// This constructor skips Validate. It leaves the MGF hash at its default unless PSS is
        /// used, and the salt length at 0.
        /// </summary>
        internal mulpu(RSASignaturePadding padding, HashAlgorithmName hashName)
        {
            // The .NET hash name becomes a hashing id through ygihi.ijwvf, then a signature hash
            // through ygihi.uroak.
            xkiiu = ygihi.uroak(ygihi.ijwvf(hashName.Name));
            switch (padding.Mode)
            {
                case RSASignaturePaddingMode.Pkcs1:
                    bzihh = nezwe.rhaad;
                    break;
                case RSASignaturePaddingMode.Pss:
                    bzihh = nezwe.bwqcg;
                    // RSASignaturePadding carries one hash, so PSS uses it as the MGF hash too.
                    rrcmx = xkiiu;
                    break;
                default:
                    throw new CryptographicException(aw.bq(4548));
            }
        }

        public static mulpu nxzzn(Rebex.Security.Certificates.SignatureHashAlgorithm hash, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm)
        {
            // RSA keys get rhaad and every other key algorithm gets rczcu; the Unsupported MGF
            // hash and zero salt are ignored by Validate unless the scheme is PSS.
            nezwe scheme = ((keyAlgorithm != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA) ? nezwe.rczcu : nezwe.rhaad);
            return new mulpu(hash, Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported, scheme, 0);
        }

        private void Validate()
        {
            if (wzckg && hcwjj.pqrgd)
            {
                string str = hasMismatchedHashes ? aw.bq(59713) : aw.bq(59748);
                throw new CryptographicException(aw.bq(59672) + str + aw.bq(59695));
            }
            // PKCS#1 with MD5SHA1 returns before the vkdip.ktoje hash checks.
            if (bzihh == nezwe.rhaad && xkiiu == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
            {
                return;
            }
            vkdip.ktoje(ygihi.lxltr(xkiiu), false);
            // The MGF hash is checked only for PSS, the only scheme for which this class reads it.
            if (bzihh == nezwe.bwqcg)
            {
                vkdip.ktoje(ygihi.lxltr(rrcmx), false);
            }
        }
    }
}
