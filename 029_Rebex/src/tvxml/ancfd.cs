/*
 * Encodes and decodes the framing of TLS-style handshake messages. ancfd writes a four-byte header
 * holding the type and a 24-bit body length, and rmfrq picks a concrete message class from the
 * type byte. Static helpers convert two-byte signature-algorithm codes to and from hash and key
 * algorithm values, and test a combination against a peer's raw list. mfldd adds a raw extension
 * block that fefaz searches record by record, and gqycj checks the length prefix of one
 * extension's data, the layout czyqf scans in two-byte steps. wjhgp is the bodiless HelloRequest,
 * only four bytes long.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace tvxml
{
    abstract class ancfd : vvssv
    {
        /// <summary>
        /// Set once by the constructor; its byte value leads every header written by mvibq.
        /// </summary>
        HandshakeType handshakeType;
        /// <summary>
        /// First byte of two-byte signature codes that are read as one 16-bit scheme rather than a
        /// hash/key pair, such as 0x0807 used for EdDsa below.
        /// </summary>
        const byte ExtendedSchemeMarker = 8;
        /// <summary>
        /// Size of message header.
        /// </summary>
        public const int wbdrr = 4;

        /// <summary>
        /// Writes the type byte, then the body length as 24-bit big-endian, derived as gbuxq minus
        /// the header size; e.g. gbuxq 0x10004 gives length 0x10000, written as 01 00 00. The
        /// caller must leave four bytes free from offset, and bits above 24 are dropped.
        /// </summary>
        public override void mvibq(byte[] buffer, int offset)
        {
            var length = gbuxq - 4;
            buffer[offset] = (byte)handshakeType;
            buffer[offset + 1] = (byte)((length >> 16) & 0xff);
            buffer[offset + 2] = (byte)((length >> 8) & 0xff);
            buffer[offset + 3] = (byte)(length & 0xff);
        }

        public HandshakeType ayruq => handshakeType;

        public ancfd(HandshakeType type) : base(bdhng.hqxnk)
        {
            this.handshakeType = type;
        }

        /// <summary>
        /// Builds the message class chosen by the type byte at data[offset], handing it the whole
        /// range. Only types 12, 13 and 15 also receive the state, and only 12 gets the settings.
        /// An unlisted type yields null rather than an exception, so callers must check the result.
        /// </summary>
        public static ancfd rmfrq(byte[] data, int offset, int length, tdlxc state, aembq settings)
        {
            switch (data[offset])
            {
                case 0:
                    return new wjhgp(data, offset, length);
                case 1:
                    return new lxixw(data, offset, length);
                case 2:
                    return new vqeqm(data, offset, length);
                case 11:
                    return new dgjyr(data, offset, length);
                case 22:
                    return new yrmgs(data, offset, length);
                 case 12:
                    return new xrqhs(data, offset, length, state, settings);
                 case 13:
                    return new aurbm(data, offset, length, state);
                 case 14:
                    return new wbpea(data, offset, length);
                 case 15:
                    return new qesmk(data, offset, length, state);
                 case 16:
                    return new kxelm(data, offset, length);
                 case 20:
                    return new cifsk(data, offset, length);
                case 4:
                    return new fwqja(data, offset, length);
                default: return null;
            }
        }

        /// <summary>
        /// Reads one two-byte signature algorithm entry at offset and advances offset by two; any
        /// code not handled throws srfco. pssParameters stays null except for the three PSS
        /// schemes, which report hash Unsupported because their hash is carried in pssParameters
        /// instead.
        /// </summary>
        protected static void lhbnd(byte[] data, ref int offset, out SignatureHashAlgorithm? hashAlgorithm, out KeyAlgorithm? keyAlgorithm, out flqrp pssParameters)
        {
            pssParameters = null;
            var first = data[offset];
            if (first == ExtendedSchemeMarker)
            {
                // The marker and the next byte form the scheme value, e.g. bytes 08 07 give
                // 0x0807.
                var scheme = (puofs)(ushort)((first << 8) | data[offset + 1]);
                switch (scheme)
                {
                    case puofs.frynf:
                        pssParameters = new flqrp()
                        {
                            ujhcu = HashingAlgorithmId.SHA256,
                            jzncp = SignaturePaddingScheme.Pss,
                        };
                        hashAlgorithm = SignatureHashAlgorithm.Unsupported;
                        keyAlgorithm = KeyAlgorithm.RSA;
                        break;
                    case puofs.blivp:
                        pssParameters = new flqrp()
                        {
                            ujhcu = HashingAlgorithmId.SHA384,
                            jzncp = SignaturePaddingScheme.Pss,
                        };
                        hashAlgorithm = SignatureHashAlgorithm.Unsupported;
                        keyAlgorithm = KeyAlgorithm.RSA;
                        break;
                    case puofs.bighb:
                        pssParameters = new flqrp()
                        {
                            ujhcu = HashingAlgorithmId.SHA512,
                            jzncp = SignaturePaddingScheme.Pss,
                        };
                        hashAlgorithm = SignatureHashAlgorithm.Unsupported;
                        keyAlgorithm = KeyAlgorithm.RSA;
                        break;
                    case puofs.uapem:
                        hashAlgorithm = SignatureHashAlgorithm.SHA512;
                        keyAlgorithm = KeyAlgorithm.EdDsa;
                        break;
                    case puofs.lgboe:
                        throw new srfco(sdaxt.xztqj, "Unsupported algorithm.");
                    default:
                        throw new srfco(sdaxt.xztqj, "Unsupported algorithm.");
                }
                offset = offset + 2;
            }
            else
            {
                // Without the marker, the first byte names the hash and the second byte names the
                // key algorithm.
                switch ((wdaxo)first)
                {
                    case wdaxo.nmrkr:
                        throw new srfco(sdaxt.xztqj, "Unexpected algorithm.");
                    case wdaxo.ewnfs:
                        hashAlgorithm = SignatureHashAlgorithm.SHA1;
                        break;
                    case wdaxo.kspdk:
                        hashAlgorithm = SignatureHashAlgorithm.SHA256;
                        break;
                    case wdaxo.qagvr:
                        hashAlgorithm = SignatureHashAlgorithm.SHA384;
                        break;
                    case wdaxo.iuovk:
                        hashAlgorithm = SignatureHashAlgorithm.SHA512;
                        break;
                    default:
                        throw new srfco(sdaxt.xztqj, "Unsupported algorithm.");
                }
                switch ((lfrof)data[offset + 1])
                {
                    case lfrof.hyboc:
                        keyAlgorithm = KeyAlgorithm.RSA;
                        break;
                    case lfrof.pbimi:
                        keyAlgorithm = KeyAlgorithm.DSA;
                        break;
                    case lfrof.kjesj:
                        keyAlgorithm = KeyAlgorithm.ECDsa;
                        break;
                    default:
                        throw new srfco(sdaxt.xztqj, "Unsupported algorithm.");
                }
                offset = offset + 2;
            }
        }

        /// <summary>
        /// Writes the two-byte code for a non-PSS choice at offset, the reverse of lhbnd, and
        /// advances offset by two. EdDsa ignores hashAlgorithm and always writes the fixed scheme
        /// 08 07. MD5, SHA224 and any other unlisted hash or key algorithm throw srfco.
        /// </summary>
        protected static void rnijg(SignatureHashAlgorithm hashAlgorithm, KeyAlgorithm keyAlgorithm, byte[] buffer, ref int offset)
        {
            if (keyAlgorithm == KeyAlgorithm.EdDsa)
            {
                var scheme = 0x0807;
                buffer[offset++] = (byte)((scheme >> 8) & 0xff);
                buffer[offset++] = (byte)(scheme & 0xff);
                return;
            }
            wdaxo hashCode;
            switch (hashAlgorithm)
            {
                case SignatureHashAlgorithm.MD5:
                case SignatureHashAlgorithm.SHA224:
                    throw new srfco(sdaxt.xztqj, "Unexpected algorithm.");
                case SignatureHashAlgorithm.SHA1:
                    hashCode = wdaxo.ewnfs;
                    break;
                case SignatureHashAlgorithm.SHA256:
                    hashCode = wdaxo.kspdk;
                    break;
                case SignatureHashAlgorithm.SHA384:
                    hashCode = wdaxo.qagvr;
                    break;
                case SignatureHashAlgorithm.SHA512:
                    hashCode = wdaxo.iuovk;
                    break;
                default:
                    throw new srfco(sdaxt.xztqj, "Unexpected algorithm.");
            }
            buffer[offset] = (byte)(int)hashCode;
            offset = offset + 1;
            lfrof keyCode;
            switch (keyAlgorithm)
            {
                case KeyAlgorithm.RSA:
                    keyCode = lfrof.hyboc;
                    break;
                case KeyAlgorithm.DSA:
                    keyCode = lfrof.pbimi;
                    break;
                case KeyAlgorithm.ECDsa:
                    keyCode = lfrof.kjesj;
                    break;
                default:
                    throw new srfco(sdaxt.xztqj, "Unexpected algorithm.");
            }
            buffer[offset] = (byte)(int)keyCode;
            offset = offset + 1;
        }

        /// <summary>
        /// Picks the hash to sign with: preferred if the peer list allows it for this key,
        /// otherwise the first allowed of SHA256, SHA384, SHA512 and SHA1, else Unsupported. Only
        /// Pkcs1 entries are consulted, through mxgak. E.g. with preferred Unsupported and a list
        /// allowing SHA384 and SHA1 for the key, SHA384 is returned.
        /// </summary>
        internal static SignatureHashAlgorithm kngju(mepqk<byte> supported, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferred)
        {
            if (preferred != SignatureHashAlgorithm.Unsupported && mxgak(supported, keyAlgorithm, preferred))
            {
                return preferred;
            }
            if (mxgak(supported, keyAlgorithm, SignatureHashAlgorithm.SHA256))
            {
                return SignatureHashAlgorithm.SHA256;
            }
            if (mxgak(supported, keyAlgorithm, SignatureHashAlgorithm.SHA384))
            {
                return SignatureHashAlgorithm.SHA384;
            }
            if (mxgak(supported, keyAlgorithm, SignatureHashAlgorithm.SHA512))
            {
                return SignatureHashAlgorithm.SHA512;
            }
            if (mxgak(supported, keyAlgorithm, SignatureHashAlgorithm.SHA1))
            {
                return SignatureHashAlgorithm.SHA1;
            }
            return SignatureHashAlgorithm.Unsupported;
        }

        /// <summary>
        /// Same test as czyqf, limited to Pkcs1 padding.
        /// </summary>
        internal static bool mxgak(mepqk<byte> supported, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm)
        {
            return czyqf(supported, keyAlgorithm, hashAlgorithm, SignaturePaddingScheme.Pkcs1);
        }

        /// <summary>
        /// Tests whether the raw list permits the combination. Its first two bytes are a length
        /// prefix, so scanning starts at index 2 and steps two bytes per entry; e.g. bytes [00 04,
        /// a b, c d] are checked as entries a b and c d. When supported.nknkp holds, every
        /// combination is accepted.
        /// </summary>
        internal static bool czyqf(mepqk<byte> supported, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm, SignaturePaddingScheme padding)
        {
            if (supported.nknkp)
            {
                return true;
            }
            // PSS is accepted only for RSA, and each of SHA256, SHA384 and SHA512 maps to one
            // 16-bit scheme that must appear as an entry exactly.
            if (padding == SignaturePaddingScheme.Pss)
            {
                if (keyAlgorithm != KeyAlgorithm.RSA)
                {
                    return false;
                }
                puofs scheme;
                switch (hashAlgorithm)
                {
                    case SignatureHashAlgorithm.SHA256:
                        scheme = puofs.frynf;
                        break;
                    case SignatureHashAlgorithm.SHA384:
                        scheme = puofs.blivp;
                        break;
                    case SignatureHashAlgorithm.SHA512:
                        scheme = puofs.bighb;
                        break;
                    default:
                        return false;
                }
                for (var i = 2; i < supported.sebwc; i += 2)
                {
                    var b = ((ushort)((supported[i] << 8) | supported[i + 1]));
                    if (b == (ushort)scheme)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // A match needs both bytes: the first against the hash, the second against the
                // key; a mismatch at either step moves on to the next entry through continue.
                for (var i = 2; i < supported.sebwc; i += 2)
                {
                    switch ((wdaxo)supported[i])
                    {
                        case wdaxo.ewnfs:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA1) continue;
                            break;
                        case wdaxo.kspdk:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA256) continue;
                            break;
                        case wdaxo.qagvr:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA384) continue;
                            break;
                        case wdaxo.iuovk:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA512) continue;
                            break;
                        // An entry starting with the marker matches only as the EdDsa scheme
                        // 0x0807 for a SHA512 request with Pkcs1 padding, the same pairing lhbnd
                        // and rnijg use.
                        case (wdaxo)ExtendedSchemeMarker:
                            if (((ushort)((supported[i] << 8) | supported[i + 1])) != 0x0807
                                || padding != SignaturePaddingScheme.Pkcs1
                                || keyAlgorithm != KeyAlgorithm.EdDsa
                                || hashAlgorithm != SignatureHashAlgorithm.SHA512)
                            {
                                continue;
                            }
                            return true;
                        default: continue;
                    }
                    switch ((lfrof)supported[i + 1])
                    {
                        case lfrof.hyboc:
                            if (keyAlgorithm != KeyAlgorithm.RSA) continue;
                            break;
                        case lfrof.pbimi:
                            if (keyAlgorithm != KeyAlgorithm.DSA) continue;
                            break;
                        case lfrof.kjesj:
                            if (keyAlgorithm != KeyAlgorithm.ECDsa) continue;
                            break;
                        default: continue;
                    }
                    // Reached only when both the hash byte and the key byte matched.
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Adds xdyik, the raw extension block of a message, and lookups over it.
    /// </summary>
    abstract class mfldd : ancfd
    {
        protected byte[] xdyik;

        public mfldd(HandshakeType type) : base(type)
        {
        }

        public byte[] peeni => xdyik;

        /// <summary>
        /// Returns the evcvv extension data after checking its layout: an even length and a
        /// two-byte big-endian prefix equal to the rest. E.g. 6 bytes starting 00 04 pass since 4 +
        /// 2 = 6; anything else throws srfco. When data.nknkp holds it is returned unchecked.
        /// </summary>
        public mepqk<byte> gqycj()
        {
            var data = fefaz(iihru.evcvv, false);
            if (data.nknkp)
            {
                return data;
            }
            if ((data.sebwc & 1) != 0 || ((data[0] << 8) + data[1] + 2) != data.sebwc)
            {
                throw new srfco(sdaxt.sipvg, "Invalid extension data.");
            }
            return data;
        }

        /// <summary>
        /// Walks xdyik as a run of type, size and body records and returns the body of the first
        /// record whose type matches. Returns mepqk&lt;byte&gt;.vgorb when xdyik is null or no
        /// record matches.
        /// </summary>
        public mepqk<byte> fefaz(iihru extensionType, bool includeHeader = false)
        {
            if (xdyik == null)
            {
                return mepqk<byte>.vgorb;
            }
            var reader = new hkhsh(xdyik);
            var end = reader.pgqpk - 1;
            while (reader.uptgn < end)
            {
                var type = reader.eewur();
                mepqk<byte> header = mepqk<byte>.vgorb;
                if (includeHeader)
                {
                    // With includeHeader, the two bytes after the type are captured and the
                    // position is stepped back, so size is still read from them; the result then
                    // joins the body and those bytes through pqput.
                    header = tsajv.plpum<byte>(reader.hnrid(2));
                    reader.uptgn -= 2;
                }
                var size = reader.eewur();
                if (type == (int)extensionType)
                {
                    var body = reader.hnrid(size);
                    if (!includeHeader)
                    {
                        return (mepqk<byte>)body;
                    }
                    return tsajv.plpum<byte>(body).pqput(header);
                }
                // A record that does not match is skipped by its size, so the next type is read
                // from the right position.
                reader.rnsfv(size);
            }
            return mepqk<byte>.vgorb;
        }
    }

    /// <summary>
    /// HelloRequest has no body, so its size is just the header and mvibq writes a zero length.
    /// </summary>
    class wjhgp : ancfd
    {
        public override int gbuxq => 4;

        public override void mvibq(byte[] buffer, int offset)
        {
            base.mvibq(buffer, offset);
        }


        /// <summary>
        /// The parsing constructor ignores its arguments because there is no body to read.
        /// </summary>
        public wjhgp(byte[] data, int offset, int length) : base(HandshakeType.HelloRequest)
        {
        }

        public wjhgp() : base(HandshakeType.HelloRequest)
        {
        }
    }
}
