/*
 * Converts elliptic-curve keys between a fixed-layout binary blob and other encodings, and maps
 * krvih blob-type values onto one another. Each blob begins with an 8-byte header: a 32-bit magic
 * from a krvih value, one byte holding the per-coordinate length (keySize), and three zero bytes.
 * For types outside brainpoolTypes, kvumr and the non-raw path of rspby OR a size suffix into the
 * magic's low byte. The key material follows in keySize-sized fields. yychz/oyvsv write and read a
 * three-field private blob, kvumr/gohsf convert between an encoded key and a private blob, and
 * rspby/ujhfv do the same for public keys.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace xaaom
{
    /// <summary>
    /// Extension methods on krvih are driven by the static lists and dictionaries below. Each map
    /// has the same nine keys. Any other krvih value makes the dictionary indexer throw
    /// KeyNotFoundException, while the list-based checks simply return false.
    /// </summary>
    internal static class nfbty
    {
        /// <summary>
        /// IsBrainpool checks the whole magic against these values, so a blob written with one of
        /// them never carries a size suffix.
        /// </summary>
        private static List<krvih> brainpoolTypes = new List<krvih>
        {
            krvih.jxwsr,
            krvih.uxzir,
            krvih.ztjsb,
            krvih.eeccw,
            krvih.wmrjm,
            krvih.mylbh
        };
        
        /// <summary>
        /// hougv tests membership here. counterpartMap pairs each member with one in
        /// secondKindTypes, for example wmrjm with mylbh.
        /// </summary>
        private static List<krvih> firstKindTypes = new List<krvih>
        {
            krvih.wmrjm,
            krvih.dpmqo,
            krvih.jxwsr,
            krvih.uxzir
        };
        
        /// <summary>
        /// fhkfn tests membership here. The lists do not overlap, and quafs is in neither.
        /// </summary>
        private static List<krvih> secondKindTypes = new List<krvih>
        {
            krvih.mylbh,
            krvih.exolq,
            krvih.ztjsb,
            krvih.eeccw
        };
        
        /// <summary>
        /// Used by pcovg. wmrjm, uxzir and jxwsr map to jxwsr, and mylbh, eeccw and ztjsb map to
        /// ztjsb. jxwsr and ztjsb are the only types oyvsv accepts.
        /// </summary>
        private static Dictionary<krvih, krvih> primaryVariantMap = new Dictionary<krvih, krvih>
        {
            {
                krvih.quafs,
                krvih.quafs
            },
            {
                krvih.wmrjm,
                krvih.jxwsr
            },
            {
                krvih.mylbh,
                krvih.ztjsb
            },
            {
                krvih.uxzir,
                krvih.jxwsr
            },
            {
                krvih.jxwsr,
                krvih.jxwsr
            },
            {
                krvih.eeccw,
                krvih.ztjsb
            },
            {
                krvih.ztjsb,
                krvih.ztjsb
            },
            {
                krvih.exolq,
                krvih.exolq
            },
            {
                krvih.dpmqo,
                krvih.dpmqo
            }
        };
        
        /// <summary>
        /// Used by rwkxb. The first group (wmrjm, jxwsr, uxzir) maps to uxzir, but the second group
        /// (mylbh, eeccw, ztjsb) maps to ztjsb here as well, not to eeccw.
        /// </summary>
        private static Dictionary<krvih, krvih> secondaryVariantMap = new Dictionary<krvih, krvih>
        {
            {
                krvih.quafs,
                krvih.quafs
            },
            {
                krvih.wmrjm,
                krvih.uxzir
            },
            {
                krvih.mylbh,
                krvih.ztjsb
            },
            {
                krvih.uxzir,
                krvih.uxzir
            },
            {
                krvih.jxwsr,
                krvih.uxzir
            },
            {
                krvih.eeccw,
                krvih.ztjsb
            },
            {
                krvih.ztjsb,
                krvih.ztjsb
            },
            {
                krvih.exolq,
                krvih.exolq
            },
            {
                krvih.dpmqo,
                krvih.dpmqo
            }
        };
        
        /// <summary>
        /// Used by adqpo. It collapses uxzir and jxwsr to wmrjm, and eeccw and ztjsb to mylbh.
        /// </summary>
        private static Dictionary<krvih, krvih> baseTypeMap = new Dictionary<krvih, krvih>
        {
            {
                krvih.quafs,
                krvih.quafs
            },
            {
                krvih.wmrjm,
                krvih.wmrjm
            },
            {
                krvih.mylbh,
                krvih.mylbh
            },
            {
                krvih.uxzir,
                krvih.wmrjm
            },
            {
                krvih.jxwsr,
                krvih.wmrjm
            },
            {
                krvih.eeccw,
                krvih.mylbh
            },
            {
                krvih.ztjsb,
                krvih.mylbh
            },
            {
                krvih.exolq,
                krvih.exolq
            },
            {
                krvih.dpmqo,
                krvih.dpmqo
            }
        };
        
        /// <summary>
        /// Used by xtxew. The map is its own inverse: each pair appears in both directions, and
        /// quafs maps to itself, so applying xtxew twice returns the input.
        /// </summary>
        private static Dictionary<krvih, krvih> counterpartMap = new Dictionary<krvih, krvih>
        {
            {
                krvih.quafs,
                krvih.quafs
            },
            {
                krvih.wmrjm,
                krvih.mylbh
            },
            {
                krvih.mylbh,
                krvih.wmrjm
            },
            {
                krvih.uxzir,
                krvih.eeccw
            },
            {
                krvih.jxwsr,
                krvih.ztjsb
            },
            {
                krvih.eeccw,
                krvih.uxzir
            },
            {
                krvih.ztjsb,
                krvih.jxwsr
            },
            {
                krvih.exolq,
                krvih.dpmqo
            },
            {
                krvih.dpmqo,
                krvih.exolq
            }
        };

        /// <summary>
        /// Returns the paired type from the other kind list; throws KeyNotFoundException for values
        /// outside the nine keys.
        /// </summary>
        public static krvih xtxew(this krvih type)
        {
            return nfbty.counterpartMap[type];
        }
        
        public static krvih adqpo(this krvih type)
        {
            return nfbty.baseTypeMap[type];
        }
        
        public static bool hougv(this krvih type)
        {
            return nfbty.firstKindTypes.Contains(type);
        }
        
        public static bool fhkfn(this krvih type)
        {
            return nfbty.secondKindTypes.Contains(type);
        }
        
        /// <summary>
        /// For example, uxzir.pcovg() gives jxwsr, and eeccw.pcovg() gives ztjsb.
        /// </summary>
        public static krvih pcovg(this krvih type)
        {
            return nfbty.primaryVariantMap[type];
        }
        
        public static krvih rwkxb(this krvih type)
        {
            return nfbty.secondaryVariantMap[type];
        }
        
        /// <summary>
        /// Builds a private blob laid out as header, public field, zero field and private field,
        /// each keySize bytes long. The blob type is written unchanged, with no suffix. A null
        /// publicKey is written as keySize zeros.
        /// </summary>
        public static byte[] yychz(byte[] privateKey, byte[] publicKey, krvih blobType, int keySize)
        {
            // The private key is converted through ytlzs before any size check, so the length test
            // applies to the converted bytes. oyvsv applies dtlok when reading the field back.
            privateKey = ytlzs.ltoau(privateKey).iavpw;
            byte[] zeros = new byte[keySize];
            // A public key that is present must already be exactly keySize bytes. This method does
            // no padding or trimming.
            if (publicKey == null)
            {
                publicKey = zeros;
            }
            else if (publicKey.Length != keySize)
            {
                throw new CryptographicException("Unsupported public key size.");
            }
            if (privateKey.Length != keySize)
            {
                throw new CryptographicException("Unsupported private key size.");
            }
            // The header is the magic, the length byte and three zero bytes. With keySize 32 the
            // total is 8 + 3 * 32 = 104 bytes.
            pepks writer = new pepks();
            writer.breif((int) blobType);
            writer.obzwl((byte) privateKey.Length);
            writer.obzwl(0);
            writer.obzwl(0);
            writer.obzwl(0);
            writer.xpynb(publicKey);
            // This zero field fills the slot that kvumr uses for the second half of the public
            // point, which keeps the layout the same size.
            writer.xpynb(zeros);
            writer.xpynb(privateKey);
            return writer.skoif();
        }

        /// <summary>
        /// Reads only blobs whose magic is exactly jxwsr or ztjsb, which is the layout yychz
        /// writes. Any other magic, including a suffixed one, falls through to the exception.
        /// </summary>
        public static void oyvsv(byte[] blob, out byte[] privateKey, out byte[] publicKey)
        {
            pepks reader = new pepks(blob);
            krvih blobType = (krvih) reader.qtywv();
            switch (blobType)
            {
                case krvih.jxwsr:
                case krvih.ztjsb:
                {
                    int keySize = reader.lmxaz();
                    reader.jmcmv(3);
                    // The length check uses the keySize from the header. A 32-byte key needs a
                    // 104-byte blob, and any other length is rejected before the fields are read.
                    int expectedLength = 8 + keySize * 3;
                    if (blob.Length != expectedLength)
                    {
                        throw new CryptographicException("Unexpected EC key blob length.");
                    }
                    publicKey = new byte[keySize];
                    reader.dtddy(publicKey, 0, keySize);
                    // The middle field, which yychz writes as zeros, is passed to nfhko together
                    // with a factory for the exception raised on unexpected data.
                    reader.nfhko(keySize, () => new CryptographicException("Unexpected EC key blob data."));
                    privateKey = new byte[keySize];
                    reader.dtddy(privateKey, 0, keySize);
                    privateKey = new ytlzs(privateKey).dtlok();
                    return;
                }
            }
            throw new CryptographicException("Unsupported EC private key blob.");
        }
        
        /// <summary>
        /// Decodes encodedKey into a euxib through ufqav.umfil, then writes a private blob holding
        /// the public point without its leading byte, followed by the private scalar. If the key
        /// has no public part, zeros take its place.
        /// </summary>
        public static byte[] kvumr(byte[] encodedKey, krvih blobType, int keySize)
        {
            euxib key = new euxib();
            ufqav.umfil(key, encodedKey);
            byte[] privateKey = key.qjbce.iavpw;
            int length = privateKey.Length;
            // The suffix is computed before the size comparison. For types outside brainpoolTypes,
            // a length other than 32, 48 or 66 therefore fails with "Invalid EC key size" rather
            // than "Unsupported EC key size".
            byte suffix = nfbty.IsBrainpool(blobType) ? (byte) 0 : nfbty.GetNistMagicSuffix(length, true);
            if (length != keySize)
            {
                throw new CryptographicException("Unsupported EC key size.");
            }
            byte[] publicPoint = null;
            if (key.uswny != null)
            {
                publicPoint = key.uswny.xonwv;
                if (publicPoint.Length == 0)
                {
                    throw new CryptographicException("Invalid EC public key.");
                }
                // A leading 4 marks the uncompressed point form (X then Y), which is the only form
                // accepted here.
                if (publicPoint[0] != 4)
                {
                    throw new CryptographicException("Unsupported EC key.");
                }
                // For a 32-byte private key the point must be 65 bytes: the marker byte plus two
                // 32-byte coordinates.
                if (publicPoint.Length != privateKey.Length * 2 + 1)
                {
                    throw new CryptographicException("Unexpected EC public key size.");
                }
            }
            pepks writer = new pepks();
            // Example: a private key with keySize 48 gets suffix 52 (3 + 1 + 48). For a brainpool
            // type the suffix is 0, so the magic is the type value itself.
            writer.breif((int) blobType | suffix);
            writer.obzwl((byte) privateKey.Length);
            writer.obzwl(0);
            writer.obzwl(0);
            writer.obzwl(0);
            if (publicPoint != null)
            {
                writer.rhpnp(publicPoint, 1, publicPoint.Length - 1);
            }
            else
            {
                // Fills keySize * 2 bytes with value 0 so that the private field stays at offset 8
                // + 2 * keySize.
                writer.xffii(0, keySize * 2);
            }
            writer.xpynb(privateKey);
            return writer.skoif();
        }
        
        /// <summary>
        /// Reverses kvumr. It checks the magic, picks a curve object identifier from keySize,
        /// rebuilds the uncompressed point and private key, and encodes them through xtwln.hrfnz.
        /// </summary>
        public static byte[] gohsf(byte[] blob)
        {
            pepks reader = new pepks(blob);
            int magic = reader.qtywv();
            // Clearing the low byte separates the base type from the size suffix. The brainpool
            // test below still uses the full magic.
            krvih blobType = (krvih) (magic & ~0xFF);
            int keySize = reader.lmxaz();
            reader.jmcmv(3);
            string objectId;
            if (!nfbty.IsBrainpool((krvih) magic))
            {
                if (blobType != krvih.dpmqo && blobType != krvih.exolq)
                {
                    throw new CryptographicException("Unsupported EC private key blob.");
                }
                // The suffix must agree with the header's keySize. A blob whose header says 32
                // needs low byte 50; a blob of type exolq or dpmqo with any other suffix is
                // rejected.
                byte suffix = nfbty.GetNistMagicSuffix(keySize, true);
                if ((magic & 255) != suffix)
                {
                    throw new CryptographicException("Unsupported EC private key blob.");
                }
                objectId = nfbty.GetNistCurveOid(keySize);
            }
            else
            {
                objectId = nfbty.GetBrainpoolCurveOid(keySize);
            }
            // The 4 marker is prepended because the blob stores only the X and Y coordinates.
            byte[] publicPoint = new byte[1 + keySize * 2];
            publicPoint[0] = 4;
            reader.dtddy(publicPoint, 1, keySize * 2);
            byte[] privateKey = new byte[keySize];
            reader.dtddy(privateKey, 0, keySize);
            // Rejects the blob when the reader's cmfpm and jnqpw differ after the private field,
            // which catches leftover bytes.
            if (reader.cmfpm != reader.jnqpw)
            {
                throw new CryptographicException("Unexpected EC private key blob data.");
            }
            return xtwln.hrfnz(new euxib(privateKey, publicPoint, (ObjectIdentifier) objectId));
        }

        /// <summary>
        /// Maps a coordinate length in bytes to a brainpool curve object identifier. Only 32, 48
        /// and 64 are known.
        /// </summary>
        private static string GetBrainpoolCurveOid(int keySize)
        {
            string result;
            switch (keySize)
            {
                case 32:
                    result = "1.3.36.3.3.2.8.1.1.7";
                    break;
                case 48:
                    result = "1.3.36.3.3.2.8.1.1.11";
                    break;
                case 64:
                    result = "1.3.36.3.3.2.8.1.1.13";
                    break;
                default:
                    throw new CryptographicException("Invalid EC key size.");
            }
            return result;
        }

        /// <summary>
        /// Maps a coordinate length to a prime-curve object identifier. A size of 66 bytes
        /// corresponds to a 521-bit field, which rounds up to 66 bytes.
        /// </summary>
        private static string GetNistCurveOid(int keySize)
        {
            string result;
            switch (keySize)
            {
                case 32:
                    result = "1.2.840.10045.3.1.7";
                    break;
                case 48:
                    result = "1.3.132.0.34";
                    break;
                case 66:
                    result = "1.3.132.0.35";
                    break;
                default:
                    throw new CryptographicException("Invalid EC key size.");
            }
            return result;
        }
        
        /// <summary>
        /// Writes a public blob. In raw mode publicKey is a single keySize field followed by
        /// keySize zeros, and the magic never gets a suffix. Otherwise publicKey is an encoded
        /// point: its size comes from wwgyd.dutlf, and everything after the first byte is written.
        /// </summary>
        public static byte[] rspby(byte[] publicKey, krvih blobType, int keySize, bool raw)
        {
            int length;
            byte suffix;
            if (raw)
            {
                length = publicKey.Length;
                suffix = 0;
            }
            else
            {
                // For types outside brainpoolTypes, the public suffix is one lower than the
                // private suffix; for a 32-byte key it is 49 rather than 50.
                length = wwgyd.dutlf(publicKey);
                suffix = nfbty.IsBrainpool(blobType) ? (byte) 0 : nfbty.GetNistMagicSuffix(length, false);
            }
            if (length != keySize)
            {
                throw new CryptographicException("Unsupported EC key size.");
            }
            pepks writer = new pepks();
            writer.breif((int) blobType | suffix);
            writer.obzwl((byte) length);
            writer.obzwl(0);
            writer.obzwl(0);
            writer.obzwl(0);
            if (raw)
            {
                writer.xpynb(publicKey);
                byte[] zeros = new byte[keySize];
                writer.xpynb(zeros);
            }
            else
            {
                writer.rhpnp(publicKey, 1, publicKey.Length - 1);
            }
            publicKey = writer.skoif();
            return publicKey;
        }
        
        /// <summary>
        /// Reads a public blob. In raw mode it returns the first keySize field; otherwise it
        /// returns a 1 + 2 * keySize uncompressed point. Brainpool magics skip the type and suffix
        /// checks.
        /// </summary>
        public static byte[] ujhfv(byte[] blob, bool raw)
        {
            pepks reader = new pepks(blob);
            int magic = reader.qtywv();
            int keySize = reader.lmxaz();
            reader.jmcmv(3);
            byte[] result;
            // For other magics, the type must be dpmqo or exolq and the low byte must hold the
            // public suffix for keySize. For example, 48 needs 51.
            if (!nfbty.IsBrainpool((krvih) magic))
            {
                krvih blobType = (krvih) (magic & ~0xFF);
                if (blobType != krvih.dpmqo && blobType != krvih.exolq)
                {
                    throw new CryptographicException("Unsupported EC public key blob.");
                }
                byte suffix = nfbty.GetNistMagicSuffix(keySize, false);
                if ((magic & 255) != suffix)
                {
                    throw new CryptographicException("Unsupported EC public key blob.");
                }
            }
            // In raw mode the second keySize field, which rspby writes as zeros, is handed to
            // nfhko instead of being returned.
            if (raw)
            {
                result = new byte[keySize];
                reader.dtddy(result, 0, keySize);
                reader.nfhko(keySize, () => new CryptographicException("Unexpected EC key blob data."));
            }
            else
            {
                result = new byte[1 + keySize * 2];
                result[0] = 4;
                reader.dtddy(result, 1, keySize * 2);
            }
            // The same end check as in gohsf: bytes left after the expected fields make the blob
            // invalid.
            if (reader.cmfpm != reader.jnqpw)
            {
                throw new CryptographicException("Unexpected EC public key blob data.");
            }
            return result;
        }
        
        /// <summary>
        /// Reads only the magic and reports whether it exactly equals a brainpoolTypes member. A
        /// suffixed magic always gives false.
        /// </summary>
        public static bool rylcg(byte[] blob)
        {
            pepks reader = new pepks(blob);
            return nfbty.IsBrainpool((krvih) reader.qtywv());
        }
        
        private static bool IsBrainpool(krvih type)
        {
            return nfbty.brainpoolTypes.Contains(type);
        }

        /// <summary>
        /// Derives the low magic byte from key size and kind. Public keys of 32, 48 and 66 bytes
        /// give 49, 51 and 53; private keys add one, giving 50, 52 and 54. Any other size throws.
        /// </summary>
        private static byte GetNistMagicSuffix(int keySize, bool isPrivate)
        {
            int index;
            switch (keySize)
            {
                case 32:
                    index = 1;
                    break;
                case 48:
                    index = 3;
                    break;
                case 66:
                    index = 5;
                    break;
                default:
                    throw new CryptographicException("Invalid EC key size.");
            }
            if (isPrivate)
            {
                index++;
            }
            return (byte) (index + 48);
        }
    }
}
