/*
 * Converts elliptic-curve keys between a binary key blob and the raw or structured key forms used
 * elsewhere, and maps one BCryptAsymmetricAlgorithmTag to its related tags. Every blob starts with
 * the same 8 bytes: a 4-byte tag, one byte for the key size in bytes, and three zero bytes. The
 * key fields follow, each a multiple of that size. Each Prepare method builds a blob with a cjsck
 * writer, and its Export counterpart reads the blob back with a cjsck reader, checking the tag,
 * any padding in the tag's low byte, and the length. The static tables are filled once in the
 * static constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Cng;

namespace tzguv
{
    /// <summary>
    /// The Generic*, DsaTag and DiffieHellmanTag values are kept apart in the tables below. The
    /// blob code treats non-generic tags as carrying a size-dependent padding value in their low
    /// byte.
    /// </summary>
    internal static class BCryptAsymmetricAlgorithmTagExtensions
    {
        private static List<BCryptAsymmetricAlgorithmTag> genericTags;
        private static List<BCryptAsymmetricAlgorithmTag> dsaTags;
        private static List<BCryptAsymmetricAlgorithmTag> dhTags;
        /// <summary>
        /// Each mapping dictionary has the same nine keys, None included. Any other tag passed to
        /// the To*Tag methods makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> privateKeyTags;
        private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> publicKeyTags;
        private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> genericKeyTags;
        private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> oppositeUsageTags;
        /// <summary>
        /// A shared factory passed to the reader's anmcu call, so that check raises the same
        /// CryptographicException text wherever it is used.
        /// </summary>
        private static Func<Exception> unexpectedBlobDataError;

        static BCryptAsymmetricAlgorithmTagExtensions()
        {
            genericTags = new List<BCryptAsymmetricAlgorithmTag>() {
                BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag,
                BCryptAsymmetricAlgorithmTag.GenericPublicDSATag,
                BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag,
                BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag,
                BCryptAsymmetricAlgorithmTag.GenericDsaTag,
                BCryptAsymmetricAlgorithmTag.GenericECDHTag
            };
            dsaTags = new List<BCryptAsymmetricAlgorithmTag>() {
                BCryptAsymmetricAlgorithmTag.GenericDsaTag,
                BCryptAsymmetricAlgorithmTag.DsaTag,
                BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag,
                BCryptAsymmetricAlgorithmTag.GenericPublicDSATag
            };
            dhTags = new List<BCryptAsymmetricAlgorithmTag>() {
                BCryptAsymmetricAlgorithmTag.GenericECDHTag,
                BCryptAsymmetricAlgorithmTag.DiffieHellmanTag,
                BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag,
                BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag
            };
            // Swaps the DSA and ECDH families while keeping the public, private or neutral form.
            // For example, GenericPublicDSATag becomes GenericPublicECDHTag, and DsaTag becomes
            // DiffieHellmanTag.
            oppositeUsageTags = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>() {
                { BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None },
                { BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericDsaTag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag },
                { BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DsaTag },
                { BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag }
            };
            // Drops the public/private distinction. Both GenericPublicDSATag and
            // GenericPrivateDSATag become GenericDsaTag, while DsaTag and DiffieHellmanTag map to
            // themselves.
            genericKeyTags = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>() {
                { BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None },
                { BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericDsaTag },
                { BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericDsaTag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericDsaTag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag },
                { BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag },
                { BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DsaTag }
            };
            // Generic tags move to their private form. DsaTag and DiffieHellmanTag have no private
            // variant here and stay unchanged; publicKeyTags below follows the same pattern.
            privateKeyTags = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>() {
                { BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None },
                { BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag },
                { BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag },
                { BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DsaTag }
            };
            publicKeyTags = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>() {
                { BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None },
                { BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag },
                { BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag },
                { BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag },
                { BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag },
                { BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DsaTag }
            };
            unexpectedBlobDataError = new Func<Exception>(() => new CryptographicException("Unexpected EC key blob data."));
        }

        public static BCryptAsymmetricAlgorithmTag ToOppositeUsageTag(this BCryptAsymmetricAlgorithmTag p0)
        {
            return oppositeUsageTags[p0];
        }

        public static BCryptAsymmetricAlgorithmTag ToGenericKeyTag(this BCryptAsymmetricAlgorithmTag p0)
        {
            return genericKeyTags[p0];
        }

        /// <summary>
        /// Membership is by exact value. DsaTag's low byte is zero, as the masking in the Export
        /// methods relies on, so a DsaTag with padding OR'd into the low byte is not found.
        /// </summary>
        public static bool IsDsaKey(this BCryptAsymmetricAlgorithmTag p0)
        {
            return dsaTags.Contains(p0);
        }

        public static bool IsDHKey(this BCryptAsymmetricAlgorithmTag p0)
        {
            return dhTags.Contains(p0);
        }

        public static BCryptAsymmetricAlgorithmTag ToPrivateKeyTag(this BCryptAsymmetricAlgorithmTag p0)
        {
            return privateKeyTags[p0];
        }

        public static BCryptAsymmetricAlgorithmTag ToPublicKeyTag(this BCryptAsymmetricAlgorithmTag p0)
        {
            return publicKeyTags[p0];
        }

        /// <summary>
        /// The blob holds the header, a keySize public key field, a keySize zero field and the
        /// keySize private key, giving 8 + 3 × keySize bytes. That is the length
        /// ExportECPrivateKeyBlob demands.
        /// </summary>
        public static byte[] PrepareECPrivateKeyBlob(
            byte[] privateKey,
            byte[] publicKey,
            BCryptAsymmetricAlgorithmTag algo,
            int keySize)
        {

            // The private key is replaced by bzbqi.emivc(...).egvkl before its length is checked.
            // keySize must therefore match the transformed bytes, not the caller's input.
            privateKey = bzbqi.emivc(privateKey).egvkl;
            byte[] arr = new byte[keySize];
            if (publicKey == null)
            {
                // A missing public key is written as keySize zero bytes by reusing the same zero
                // array that fills the middle field.
                publicKey = arr;
            }
            else if (publicKey.Length != keySize)
            {
                throw new CryptographicException("Unsupported public key size.");
            }

            if (privateKey.Length != keySize)
            {
                throw new CryptographicException("Unsupported private key size.");
            }

            cjsck bufW = new cjsck();
            // The tag is written unmodified, with no padding OR'd in, unlike the ECC methods
            // below.
            bufW.ugawj((int)algo);
            // The size is stored in one byte, so a keySize above 255 is truncated in the header.
            // The length checks above still use the full int.
            bufW.pghdn((byte)privateKey.Length);
            bufW.pghdn(0);
            bufW.pghdn(0);
            bufW.pghdn(0);
            bufW.lguvi(publicKey);
            bufW.lguvi(arr);
            bufW.lguvi(privateKey);

            return bufW.ddhgk();
        }

        /// <summary>
        /// Only the two generic private tags are accepted; any other leading tag falls through to
        /// the throw after the switch. For keySize 32 the blob must be exactly 4 + 4 + 96 = 104
        /// bytes.
        /// </summary>
        public static void ExportECPrivateKeyBlob(byte[] blob, out byte[] privateKey, out byte[] publicKey)
        {
            cjsck bufR = new cjsck(blob);

            BCryptAsymmetricAlgorithmTag magic = (BCryptAsymmetricAlgorithmTag)bufR.nycln();
            switch (magic)
            {
                case BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag:
                case BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag:
                    int keySize = bufR.croyo();
                    // Skips the three zero bytes that follow the size byte in the header.
                    bufR.skbia(3);
                    int expectedSize = 4 + 4 + (keySize * 3); // header, key size, 3 keys 
                    if (blob.Length != expectedSize)
                    {
                        throw new CryptographicException("Unexpected EC key blob length.");
                    }
                    publicKey = new byte[keySize];
                    bufR.ixxaa(publicKey, 0, keySize);
                    // The middle keySize field, which PrepareECPrivateKeyBlob fills with zeros,
                    // goes through anmcu with the shared error factory before the private key is
                    // read.
                    bufR.anmcu(keySize, unexpectedBlobDataError);
                    privateKey = new byte[keySize];
                    bufR.ixxaa(privateKey, 0, keySize);
                    // The private key bytes read from the blob are wrapped in bzbqi, and the value
                    // returned is bbhma().
                    privateKey = new bzbqi(privateKey).bbhma();
                    return;
            }
            throw new CryptographicException("Unsupported EC private key blob.");
        }

        /// <summary>
        /// Parses a structured private key through tsujt.oofeq into a vouon. It then writes a blob
        /// of the header, the 2 × n public coordinate bytes and the n-byte private key, where n is
        /// the private key length.
        /// </summary>
        public static byte[] PrepareECCPrivateKeyBlob(
           byte[] providedExpandedKeyBlob,
           BCryptAsymmetricAlgorithmTag asymmetricAlgorithm,
           int expectedKeySize)
        {
            vouon privateKeyInfo = new vouon();
            tsujt.oofeq(privateKeyInfo, providedExpandedKeyBlob);

            byte[] ecPrivateKeyBytes = privateKeyInfo.cxfbq.egvkl;
            int keySizeBytes = ecPrivateKeyBytes.Length;

            // The padding is computed before the size check, so for a non-generic tag a length
            // other than 32, 48 or 66 fails inside GetMagicPadding with "Invalid EC key size."
            // rather than with the mismatch message below.
            byte padding = IsGenericTag(asymmetricAlgorithm) ? (byte)0 : GetMagicPadding(keySizeBytes, true);

            if (keySizeBytes != expectedKeySize)
            {
                throw new CryptographicException("Unsupported EC key size.");
            }

            // public key is optional
            byte[] ecPublicKeyBytes = null;
            // public key may be omitted
            if (privateKeyInfo.funyn != null)
            {
                ecPublicKeyBytes = privateKeyInfo.funyn.wqkeq;

                if (ecPublicKeyBytes.Length == 0)
                {
                    throw new CryptographicException("Invalid EC public key.");
                }

                // compressed and hybrid points are not supported  
                if (ecPublicKeyBytes[0] != 4)
                {
                    throw new CryptographicException("Unsupported EC key.");
                }

                // is that the size is expected ? 
                if (ecPublicKeyBytes.Length != ecPrivateKeyBytes.Length * 2 + 1)
                {
                    throw new CryptographicException("Unexpected EC public key size.");
                }
            }


            // Now, we generate the Blob header 
            cjsck bufW = new cjsck();
            // For a non-generic tag the padding lands in the low byte. DsaTag with a 32-byte key
            // becomes DsaTag | 50, and a generic tag is written as is.
            bufW.ugawj((int)asymmetricAlgorithm | padding);
            bufW.pghdn((byte)ecPrivateKeyBytes.Length);
            bufW.pghdn(0);
            bufW.pghdn(0);
            bufW.pghdn(0);

            if (ecPublicKeyBytes != null)
            {
                // skip first byte of public key array as it is the point encoding 
                bufW.hwwxa(ecPublicKeyBytes, 1, ecPublicKeyBytes.Length - 1);
            }
            else
            {
                // Without a public key, the 2 × expectedKeySize coordinate field is still emitted
                // through hrixj(0, ...), so the private key stays at the same offset.
                bufW.hrixj(0, expectedKeySize * 2);
            }

            bufW.lguvi(ecPrivateKeyBytes);

            return bufW.ddhgk();
        }

        /// <summary>
        /// Returns the key re-encoded by nlmwj.iuimf from a vouon built from the private scalar,
        /// the rebuilt uncompressed public point and a curve OID chosen by key size.
        /// </summary>
        public static byte[] ExportECCPrivateKeyBlob(byte[] blob)
        {
            cjsck bufR = new cjsck(blob);

            int magic = bufR.nycln();
            // Clearing the low byte separates the base tag from the padding that
            // PrepareECCPrivateKeyBlob ORs in.
            BCryptAsymmetricAlgorithmTag magicMain = (BCryptAsymmetricAlgorithmTag)(int)(magic & 0xFFFFFF00);

            int keySize = bufR.croyo();
            bufR.skbia(3);

            string identifier;
            // The generic check uses the full magic, so a generic tag with a nonzero low byte is
            // not treated as generic.
            if (!IsGenericTag((BCryptAsymmetricAlgorithmTag)magic)) // magic is not a generic EC magic 
            {
                if (magicMain != BCryptAsymmetricAlgorithmTag.DsaTag && magicMain != BCryptAsymmetricAlgorithmTag.DiffieHellmanTag)
                {
                    throw new CryptographicException("Unsupported EC private key blob.");
                }
                // The low byte must equal the private padding for this size; for a 48-byte key
                // that is 3 + 1 + 48 = 52.
                byte expectedMagicPadding = GetMagicPadding(keySize, true);
                if ((magic & 0xFF) != expectedMagicPadding) // padding 
                {
                    throw new CryptographicException("Unsupported EC private key blob.");
                }
                // Non-generic blobs take their OID from the 32/48/66 table and generic ones from
                // the 32/48/64 table. A 66-byte generic blob or a 64-byte non-generic blob
                // therefore throws "Invalid EC key size.".
                identifier = GetNistCurveOid(keySize);
            }
            else
            {
                identifier = GetBrainpoolCurveOid(keySize);
            }

            byte[] array = new byte[1 + keySize * 2]; // Container for public key 
            // The 0x04 prefix that PrepareECCPrivateKeyBlob removed is put back before the two
            // coordinates are copied in after it.
            array[0] = 4; // uncompressed point 
            bufR.ixxaa(array, 1, keySize * 2);

            byte[] array2 = new byte[keySize]; // Container for private key 
            bufR.ixxaa(array2, 0, keySize);

            // After both keys are read, a difference between the reader's ozity and ztwrn is
            // reported as unexpected blob data.
            if (bufR.ozity != bufR.ztwrn)
            {
                throw new CryptographicException("Unexpected EC private key blob data.");
            }

            return nlmwj.iuimf(new vouon(array2, array, (wizuq)identifier));
        }

        /// <summary>
        /// Maps a key size in bytes to an OID string, and throws for any size other than 32, 48 or
        /// 64.
        /// </summary>
        private static string GetBrainpoolCurveOid(int p0)
        {
            string text;
            switch (p0)
            {
                case 32:
                    text = "1.3.36.3.3.2.8.1.1.7";
                    break;
                case 48:
                    text = "1.3.36.3.3.2.8.1.1.11";
                    break;
                case 64:
                    text = "1.3.36.3.3.2.8.1.1.13";
                    break;
                default:
                    throw new CryptographicException("Invalid EC key size.");
            }
            return text;
        }

        /// <summary>
        /// Same mapping for the sizes 32, 48 and 66; any other size throws.
        /// </summary>
        private static string GetNistCurveOid(int p0)
        {
            string text;
            switch (p0)
            {
                case 32:
                    text = "1.2.840.10045.3.1.7";
                    break;
                case 48:
                    text = "1.3.132.0.34";
                    break;
                case 66:
                    text = "1.3.132.0.35";
                    break;
                default:
                    throw new CryptographicException("Invalid EC key size.");
            }

            return text;
        }


        /// <summary>
        /// The blob layout depends on isSecretAgreement. In that mode the caller's key bytes are
        /// written whole, followed by keyLengthBytes zeros. Otherwise the key is treated as a point
        /// whose leading encoding byte is dropped.
        /// </summary>
        public static byte[] PrepareECCPublicKeyBlob(
            byte[] publicKey,
            BCryptAsymmetricAlgorithmTag asymmetricAlgorithm,
            int keyLengthBytes,
            bool isSecretAgreement)
        {

            byte padding;
            int actualSize;

            if (isSecretAgreement)
            {
                // In ECDH, the blob does not have the first point-encoding byte
                actualSize = publicKey.Length; // no point encoding byte 
                padding = 0;

            }
            else
            {
                // The size compared with keyLengthBytes comes from nrmfd.tywre, not from the array
                // length. The leading byte that is later dropped is not itself checked here.
                actualSize = nrmfd.tywre(publicKey);
                // The public padding is one lower than the private one for the same size; 32 bytes
                // gives 1 + 48 = 49.
                padding = IsGenericTag(asymmetricAlgorithm) ? (byte)0 : GetMagicPadding(actualSize, false);
            }

            if (actualSize != keyLengthBytes)
            {
                throw new CryptographicException("Unsupported EC key size.");
            }

            cjsck bufW = new cjsck();

            bufW.ugawj((int)asymmetricAlgorithm | padding);
            // Only the low 8 bits of actualSize are stored.
            bufW.pghdn((byte)actualSize);
            bufW.pghdn(0);
            bufW.pghdn(0);
            bufW.pghdn(0);

            if (isSecretAgreement)
            {
                // publicKey field
                bufW.lguvi(publicKey);

                // align publicKey field
                byte[] zeroArray = new byte[keyLengthBytes];
                // The zero field brings the key area to 2 × keyLengthBytes, the same width as the
                // coordinate pair written in the other mode.
                bufW.lguvi(zeroArray);
            }
            else
            {
                // copy removing the first point-encoding byte!
                bufW.hwwxa(publicKey, 1, publicKey.Length - 1);
            }

            publicKey = bufW.ddhgk();

            return publicKey;
        }

        /// <summary>
        /// The caller must pass the same isSecretAgreement value used when the blob was prepared,
        /// because that flag alone decides the layout being read.
        /// </summary>
        public static byte[] ExportECCPublicKeyBlob(byte[] blob, bool isSecretAgreement)
        {
            cjsck bufR = new cjsck(blob);

            int magic = bufR.nycln();

            int keySize = bufR.croyo();
            bufR.skbia(3);

            if (!IsGenericTag((BCryptAsymmetricAlgorithmTag)magic)) // magic is not a generic EC magic 
            {
                BCryptAsymmetricAlgorithmTag magicMain = (BCryptAsymmetricAlgorithmTag)(int)(magic & 0xFFFFFF00);

                // A non-generic tag must reduce to DsaTag or DiffieHellmanTag once its low byte is
                // cleared. Its low byte must also equal the public padding for keySize.
                if (magicMain != BCryptAsymmetricAlgorithmTag.DsaTag && magicMain != BCryptAsymmetricAlgorithmTag.DiffieHellmanTag)
                {
                    throw new CryptographicException("Unsupported EC public key blob.");
                }
                byte expectedMagicPadding = GetMagicPadding(keySize, false);
                if ((magic & 0xFF) != expectedMagicPadding)
                {
                    throw new CryptographicException("Unsupported EC public key blob.");
                }
            }

            byte[] array; // public key 
            if (isSecretAgreement)
            {
                // In this mode the returned key is keySize bytes, and the zero field that follows
                // goes through anmcu with the shared error factory.
                array = new byte[keySize];
                bufR.ixxaa(array, 0, keySize);
                bufR.anmcu(keySize, unexpectedBlobDataError);
            }
            else
            {
                // Otherwise the two coordinates are copied in behind a 0x04 prefix. A 32-byte key
                // yields a 65-byte array.
                array = new byte[1 + keySize * 2];
                array[0] = 4; // uncompressed point
                bufR.ixxaa(array, 1, keySize * 2);
            }

            // Any difference between the reader's ozity and ztwrn after reading the key field is
            // rejected.
            if (bufR.ozity != bufR.ztwrn)
            {
                throw new CryptographicException("Unexpected EC public key blob data.");
            }

            return array;
        }

        /// <summary>
        /// Only the leading 4-byte tag is read and compared exactly against the six generic tags.
        /// </summary>
        public static bool IsGenericKeyBlob(byte[] blob)
        {
            cjsck reader = new cjsck(blob);
            return IsGenericTag((BCryptAsymmetricAlgorithmTag)reader.nycln());
        }

        private static bool IsGenericTag(BCryptAsymmetricAlgorithmTag p0)
        {
            return genericTags.Contains(p0);
        }

        /// <summary>
        /// Returns 48 plus a base value chosen by key size: 1 for 32, 3 for 48 and 5 for 66, plus
        /// one more for private keys. Examples: a 66-byte public key gives 53 and a 66-byte private
        /// key gives 54. Any other size throws.
        /// </summary>
        private static byte GetMagicPadding(int p0, bool isPrivate)
        {
            int num;
            switch (p0)
            {
                case 32:
                    num = 1;
                    break;
                case 48:
                    num = 3;
                    break;
                case 66:
                    num = 5;
                    break;
                default:
                    throw new CryptographicException("Invalid EC key size.");
            }

            if (isPrivate)
            {
                num++;
            }

            return (byte)(num + 48);
        }
    }
}
