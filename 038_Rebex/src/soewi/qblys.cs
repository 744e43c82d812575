/*
 * Describes an RSA encryption padding, either PKCS#1 or OAEP with a message hash, MGF hash and
 * label, and maps it to RSAEncryptionPadding when that type can express it. All fields are
 * readonly. The constructor taking scheme, hashes and label runs Validate; the one taking an
 * RSAEncryptionPadding sets the fields without it.
 */
using System.Security.Cryptography;

namespace soewi
{
    internal class qblys : arnec
    {
        private readonly ogdpx paddingScheme;

        private readonly byte[] label;

        private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

        private readonly Rebex.Security.Cryptography.HashingAlgorithmId mgfHashAlgorithm;

        public ogdpx svvjs => paddingScheme;

        public Rebex.Security.Cryptography.HashingAlgorithmId uqnkm => hashAlgorithm;

        public Rebex.Security.Cryptography.HashingAlgorithmId xaiuf => mgfHashAlgorithm;

        /// <summary>
        /// True only for OAEP (jhpjj) when the message hash and MGF hash differ.
        /// </summary>
        public bool xoqpy => paddingScheme == ogdpx.jhpjj && hashAlgorithm != mgfHashAlgorithm;

        /// <summary>
        /// Marks the settings Validate rejects when hcwjj.pqrgd is set: mismatched OAEP hashes or a
        /// SHA224 message hash.
        /// </summary>
        public bool wzckg
        {
            get
            {
                if (!xoqpy)
                {
                    return hashAlgorithm == Rebex.Security.Cryptography.HashingAlgorithmId.SHA224;
                }
                return true;
            }
        }

        public byte[] rsaer => label;

        /// <summary>
        /// Returns false when no exact RSAEncryptionPadding exists, leaving a filler in padding.
        /// Example: OAEP with SHA256 for both hashes and a label passing jlhsv.eptea gives
        /// OaepSHA256 and true, while SHA256 with an SHA1 MGF hash gives false.
        /// </summary>
        internal bool ohyyf(out RSAEncryptionPadding padding)
        {
            switch (paddingScheme)
            {
                case ogdpx.utmmh:
                    padding = RSAEncryptionPadding.Pkcs1;
                    return true;
                case ogdpx.jhpjj:
                    if (!jlhsv.eptea(label) || hashAlgorithm != mgfHashAlgorithm)
                    {
                        padding = RSAEncryptionPadding.Pkcs1;
                        return false;
                    }
                    switch (hashAlgorithm)
                    {
                        case Rebex.Security.Cryptography.HashingAlgorithmId.SHA1:
                            padding = RSAEncryptionPadding.OaepSHA1;
                            return true;
                        case Rebex.Security.Cryptography.HashingAlgorithmId.SHA256:
                            padding = RSAEncryptionPadding.OaepSHA256;
                            return true;
                        case Rebex.Security.Cryptography.HashingAlgorithmId.SHA384:
                            padding = RSAEncryptionPadding.OaepSHA384;
                            return true;
                        case Rebex.Security.Cryptography.HashingAlgorithmId.SHA512:
                            padding = RSAEncryptionPadding.OaepSHA512;
                            return true;
                        default:
                            padding = RSAEncryptionPadding.OaepSHA1;
                            return false;
                    }
                default:
                    padding = RSAEncryptionPadding.Pkcs1;
                    return false;
            }
        }

        public qblys(RSAEncryptionPadding padding)
        {
            switch (padding.Mode)
            {
                case RSAEncryptionPaddingMode.Pkcs1:
                    paddingScheme = ogdpx.utmmh;
                    // PKCS#1 uses no hash, so both hash fields get the enum default and the label
                    // is empty.
                    hashAlgorithm = (mgfHashAlgorithm = default(Rebex.Security.Cryptography.HashingAlgorithmId));
                    label = new byte[0];
                    break;
                case RSAEncryptionPaddingMode.Oaep:
                    paddingScheme = ogdpx.jhpjj;
                    // RSAEncryptionPadding has one OAEP hash, so it becomes both the message hash
                    // and the MGF hash.
                    hashAlgorithm = (mgfHashAlgorithm = ygihi.ijwvf(padding.OaepHashAlgorithm.Name));
                    label = new byte[0];
                    break;
                default:
                    throw new CryptographicException(aw.bq(4548));
            }
        }

        public qblys(ogdpx scheme, Rebex.Security.Cryptography.HashingAlgorithmId hash, Rebex.Security.Cryptography.HashingAlgorithmId mgfHash, byte[] oaepLabel)
        {
            paddingScheme = scheme;
            hashAlgorithm = hash;
            mgfHashAlgorithm = mgfHash;
            // A null label is stored as an empty array, so rsaer never returns null.
            label = oaepLabel ?? new byte[0];
            Validate();
        }

        private void Validate()
        {
            if (wzckg && hcwjj.pqrgd)
            {
                string str = xoqpy ? aw.bq(59713) : aw.bq(59748);
                throw new CryptographicException(aw.bq(59740) + str + aw.bq(59695));
            }
            // Hash checks run only for OAEP, since PKCS#1 carries no hash.
            if (svvjs == ogdpx.jhpjj)
            {
                vkdip.ktoje(uqnkm, false);
                vkdip.ktoje(xaiuf, false);
            }
        }

        /// <summary>
        /// Shared PKCS#1 instance with default hashes and an empty label.
        /// </summary>
        internal static readonly qblys rxvpq = new qblys(ogdpx.utmmh, default(Rebex.Security.Cryptography.HashingAlgorithmId), default(Rebex.Security.Cryptography.HashingAlgorithmId), null);
    }
}
