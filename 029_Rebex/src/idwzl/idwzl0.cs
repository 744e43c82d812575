/*
 * Defines TLS record messages: a one-byte change-cipher-spec message and a base for handshake
 * messages that writes the 4-byte handshake header. FromData picks a concrete handshake class from
 * the first byte of the data and returns null for types it does not know. Static helpers read and
 * write the two-byte signature-algorithm pair, and check a peer's list of such pairs to choose a
 * hash. IsSupported and SelectSignatureHashAlgorithm expect that list with its two-byte length
 * prefix in front, in the form GetSignatureAlgorithms returns after checking it. TlsHelloMessage
 * finds extensions by type in extensionData.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// The message body is one byte of value 1, and gukxu reports 1 to match it; the class declares
    /// no field besides Instance, so the single shared Instance can be used for every write.
    /// </summary>
    internal class TlsChangeCipherSpec : uoccf
    {
        public static readonly TlsChangeCipherSpec Instance = new TlsChangeCipherSpec();
        public override int gukxu { get { return 1; } }
        public override void vbwmo(byte[] buffer, int offset)
        {
            buffer[offset] = 1;
        }

        public TlsChangeCipherSpec() : base(hjlod.gsftt)
        {
        }
    }

    /// <summary>
    /// A base class for handshake messages.
    /// Note that this class also contains static methods for creating handshakes instances, for example
    /// <see cref="FromData"/>.
    /// </summary>
    internal abstract class TlsHandshakeMessage : uoccf
    {
        /// <summary>
        /// A first byte of 8 in a signature-algorithm pair marks a two-byte scheme code, so
        /// ReadSignatureAlgorithm and IsSupported read both bytes as one big-endian value instead
        /// of a hash byte and a key byte.
        /// </summary>
        private const byte IntrinsicSignatureAlgorithm = 8;
        public const int HeaderLength = 4;

        /// <summary>
        /// Handshake type of this message.
        /// </summary>
        private HandshakeType handshakeType;

        /// <summary>
        /// Writes the common handshake message header (type + length).
        /// </summary>
        public override void vbwmo(byte[] buffer, int offset)
        {
            // Length = GetLength() - Handshake Header (4 B)
            var size = gukxu - HeaderLength;
            // Writes the type byte and then size as 24 bits, big-endian; only the low 24 bits are
            // kept. Example: gukxu 300 gives size 296, written as bytes 0x00, 0x01, 0x28.
            buffer[offset] = (byte)handshakeType;
            // Handshake Length (3 bytes)
            buffer[offset + 1] = (byte)((size >> 16) & 0xFF);
            buffer[offset + 2] = (byte)((size >> 8) & 0xFF);
            buffer[offset + 3] = (byte)(size & 0xFF);
        }
        
        /// <summary>
        /// Returns handshake type of this message.
        /// </summary>
        public HandshakeType MessageType
        {
            get { return handshakeType; }
        }

        /// <summary>
        /// Stores the type that vbwmo writes as the first header byte and that MessageType returns.
        /// </summary>
        public TlsHandshakeMessage(HandshakeType type) : base(hjlod.mxwhb)
        {
            handshakeType = type;
        }

        /// <summary>
        /// Creates a handshake message from its binary representation.
        /// </summary>
        public static TlsHandshakeMessage FromData(byte[] data, int offset, int count, TlsProtocol protocol, TlsCipher cipher)
        {
            // Only the first byte is examined here, and each constructor gets the same offset and
            // count. protocol is passed only for types 12, 13 and 15, and cipher only for type 12.
            // Callers must handle the null returned for any other type value.
            int handshakeType = data[offset];
            switch (handshakeType)
            {
                case 0:
                    return new TlsHelloRequest(data, offset, count);
                case 1:
                    return new ltexi(data, offset, count);
                case 2:
                    return new pzesp(data, offset, count);
                case 11:
                    return new qosju(data, offset, count);
                case 22:
                    return new pzyzz(data, offset, count);
                case 12:
                    return new pbrhu(data, offset, count, protocol, cipher);
                case 13:
                    return new cuchn(data, offset, count, protocol);
                case 14:
                    return new twpmd(data, offset, count);
                case 15:
                    return new slmmt(data, offset, count, protocol);
                case 16:
                    return new kcheo(data, offset, count);
                case 20:
                    return new tdbkr(data, offset, count);
                case 4:
                    return new yeiyh(data, offset, count);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads the pair at offset and advances offset by 2 on success; when it throws, offset is
        /// left unchanged. parameters stays null on every path except the three PSS schemes.
        /// </summary>
        protected static void ReadSignatureAlgorithm(byte[] data, ref int offset, out SignatureHashAlgorithm? hashAlgorithm, out KeyAlgorithm? keyAlgorithm,
            out SignatureParameters parameters)
        {
            parameters = null;
            var b = data[offset];
            if (b == IntrinsicSignatureAlgorithm)
            {
                // Joins both bytes into one value; for example, bytes 8 and 4 give (8 << 8) | 4 =
                // 2052, which is then compared with the gxwsi values.
                var scheme = (gxwsi)(ushort)((int)b << 8 | (int)data[offset + 1]);
                HashingAlgorithmId hashingAlgorithmId;
                switch (scheme)
                {
                    case gxwsi.hchsk:
                        hashingAlgorithmId = HashingAlgorithmId.SHA256;
                        break;
                    case gxwsi.glbdd:
                        hashingAlgorithmId = HashingAlgorithmId.SHA384;
                        break;
                    case gxwsi.wfhtf:
                        hashingAlgorithmId = HashingAlgorithmId.SHA512;
                        break;
                    // This scheme carries no SignatureParameters; callers see the EdDsa key
                    // algorithm with SHA512 as the hash.
                    case gxwsi.jhyhf:
                        hashAlgorithm = SignatureHashAlgorithm.SHA512;
                        keyAlgorithm = KeyAlgorithm.EdDsa;
                        offset += 2;
                        return;
                    default:
                        throw new TlsException(zkaak.mrmj, "Unsupported algorithm.");
                }

                parameters = new SignatureParameters();
                parameters.HashAlgorithm = hashingAlgorithmId;
                parameters.PaddingScheme = SignaturePaddingScheme.Pss;
                // The -1 value is a marker, not a real hash, so callers of these schemes must take
                // the hash from parameters.HashAlgorithm.
                hashAlgorithm = (SignatureHashAlgorithm)(-1);
                keyAlgorithm = KeyAlgorithm.RSA;
                offset += 2;
                return;
            }

            // A hash byte of 1 is refused with its own message, and any value not listed gets
            // "Unsupported algorithm."; both cases throw a TlsException with zkaak.mrmj.
            switch (data[offset])
            {
                case 1:
                    throw new TlsException(zkaak.mrmj, "Unexpected algorithm.");
                case 2:
                    hashAlgorithm = SignatureHashAlgorithm.SHA1;
                    break;
                case 4:
                    hashAlgorithm = SignatureHashAlgorithm.SHA256;
                    break;
                case 5:
                    hashAlgorithm = SignatureHashAlgorithm.SHA384;
                    break;
                case 6:
                    hashAlgorithm = SignatureHashAlgorithm.SHA512;
                    break;
                default:
                    throw new TlsException(zkaak.mrmj, "Unsupported algorithm.");
            }

            // The second byte names the key algorithm. Example: bytes 4 and 3 give SHA256 with
            // ECDsa, and offset moves on by 2.
            switch (data[offset + 1])
            {
                case 0:
                    keyAlgorithm = KeyAlgorithm.RSA;
                    break;
                case 1:
                    keyAlgorithm = KeyAlgorithm.DSA;
                    break;
                case 3:
                    keyAlgorithm = KeyAlgorithm.ECDsa;
                    break;
                default:
                    throw new TlsException(zkaak.mrmj, "Unsupported algorithm.");
            }

            offset += 2;
        }

        /// <summary>
        /// Writes the same two-byte form that ReadSignatureAlgorithm reads; on success it advances
        /// offset by 2.
        /// </summary>
        protected static void WriteSignatureAlgorithm(SignatureHashAlgorithm hashAlgorithm, KeyAlgorithm keyAlgorithm, byte[] buffer, ref int offset)
        {
            if (keyAlgorithm == KeyAlgorithm.EdDsa)
            {
                // For EdDsa, hashAlgorithm is ignored. 2055 is written as bytes 8 and 7, and
                // because the first byte equals IntrinsicSignatureAlgorithm the reader takes its
                // scheme branch.
                int scheme = 2055;
                buffer[offset++] = (byte)((scheme >> 8) & 0xFF);
                buffer[offset++] = (byte)(scheme & 0xFF);
                return;
            }

            // No PSS form is written here, so the -1 marker hash throws, as does any other
            // unlisted hash.
            switch (hashAlgorithm)
            {
                case SignatureHashAlgorithm.SHA1:
                    buffer[offset] = 2;
                    break;
                case SignatureHashAlgorithm.SHA256:
                    buffer[offset] = 4;
                    break;
                case SignatureHashAlgorithm.SHA384:
                    buffer[offset] = 5;
                    break;
                case SignatureHashAlgorithm.SHA512:
                    buffer[offset] = 6;
                    break;
                default:
                    throw new TlsException(zkaak.mrmj, "Unexpected algorithm.");
            }

            // offset moves only after the hash byte is written, so if the key switch throws, the
            // hash byte is already in the buffer and offset has moved by one.
            offset++;
            switch (keyAlgorithm)
            {
                case KeyAlgorithm.RSA:
                    buffer[offset] = 0;
                    break;
                case KeyAlgorithm.DSA:
                    buffer[offset] = 1;
                    break;
                case KeyAlgorithm.ECDsa:
                    buffer[offset] = 3;
                    break;
                default:
                    throw new TlsException(zkaak.mrmj, "Unexpected algorithm.");
            }

            offset++;
        }

        /// <summary>
        /// Returns preferred algorithm from supportedAlgorithms. Checks if supportedAlgorithms contains suitable algorithm for preferred key algorithm. If yes, returns the priovided value, otherwise tries to return one of SHA2/1 values.
        /// </summary>
        internal static SignatureHashAlgorithm SelectSignatureHashAlgorithm(supgy<byte> supportedAlgorithms, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferredAlgorithm)
        {
            // Tries the preferred hash first unless it is the -1 marker, then SHA256, SHA384,
            // SHA512 and SHA1, and returns -1 when none matches. All checks use the Pkcs1
            // overload. Example: RSA, preferred SHA1, list holding only pair 4,0 gives SHA256. If
            // the list is ffiau, the first check passes, so the preferred hash comes back (or
            // SHA256 when the preferred value is -1).
            if (preferredAlgorithm != (SignatureHashAlgorithm)(-1) && IsSupported(supportedAlgorithms, keyAlgorithm, preferredAlgorithm))
            {
                return preferredAlgorithm;
            }

            if (IsSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA256))
            {
                return SignatureHashAlgorithm.SHA256;
            }

            if (IsSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA384))
            {
                return SignatureHashAlgorithm.SHA384;
            }

            if (IsSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA512))
            {
                return SignatureHashAlgorithm.SHA512;
            }

            if (IsSupported(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA1))
            {
                return SignatureHashAlgorithm.SHA1;
            }

            return (SignatureHashAlgorithm)(-1);
        }

        internal static bool IsSupported(supgy<byte> supportedAlgorithms, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm)
        {
            return IsSupported(supportedAlgorithms, keyAlgorithm, hashAlgorithm, SignaturePaddingScheme.Pkcs1);
        }

        internal static bool IsSupported(supgy<byte> supportedAlgorithms, KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm, SignaturePaddingScheme paddingScheme)
        {
            // With ffiau every combination is accepted, including PSS. The loops below start at
            // index 2 to skip the length prefix and step by pairs, reading index i + 1, so the
            // list needs the even length that GetSignatureAlgorithms checks.
            if (supportedAlgorithms.ffiau)
            {
                return true;
            }

            // PSS matches only RSA with SHA256, SHA384 or SHA512, each mapped to its gxwsi scheme
            // and searched for as a whole two-byte entry.
            if (paddingScheme == SignaturePaddingScheme.Pss)
            {
                if (keyAlgorithm != KeyAlgorithm.RSA)
                {
                    return false;
                }

                if (!hashAlgorithm.HasValue)
                {
                    return false;
                }

                gxwsi scheme;
                switch (hashAlgorithm.Value)
                {
                    case SignatureHashAlgorithm.SHA256:
                        scheme = gxwsi.hchsk;
                        break;
                    case SignatureHashAlgorithm.SHA384:
                        scheme = gxwsi.glbdd;
                        break;
                    case SignatureHashAlgorithm.SHA512:
                        scheme = gxwsi.wfhtf;
                        break;
                    default:
                        return false;
                }

                for (int i = 2; i < supportedAlgorithms.gecka; i += 2)
                {
                    var listed = (gxwsi)(ushort)((int)supportedAlgorithms[i] << 8 | (int)supportedAlgorithms[i + 1]);
                    if (listed == scheme)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // In this branch, continue inside the switch moves to the next list entry, so an
                // entry whose hash byte does not match the requested hash never reaches the key
                // check.
                for (int j = 2; j < supportedAlgorithms.gecka; j += 2)
                {
                    switch (supportedAlgorithms[j])
                    {
                        case 2:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA1)
                            {
                                continue;
                            }
                            break;
                        case 4:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA256)
                            {
                                continue;
                            }
                            break;
                        case 5:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA384)
                            {
                                continue;
                            }
                            break;
                        case 6:
                            if (hashAlgorithm != SignatureHashAlgorithm.SHA512)
                            {
                                continue;
                            }
                            break;
                        // A scheme entry counts only as the EdDsa scheme requested with Pkcs1 and
                        // SHA512, the same pair that ReadSignatureAlgorithm produces for it.
                        case IntrinsicSignatureAlgorithm:
                        {
                            var scheme = (gxwsi)(ushort)((int)supportedAlgorithms[j] << 8 | (int)supportedAlgorithms[j + 1]);
                            if (scheme != gxwsi.jhyhf || paddingScheme != SignaturePaddingScheme.Pkcs1 || keyAlgorithm != KeyAlgorithm.EdDsa ||
                                hashAlgorithm != SignatureHashAlgorithm.SHA512)
                            {
                                continue;
                            }

                            return true;
                        }
                        default:
                            continue;
                    }

                    bool keyMatches;
                    // The second byte uses the same key codes as ReadSignatureAlgorithm; an
                    // unknown code simply fails to match instead of throwing.
                    switch (supportedAlgorithms[j + 1])
                    {
                        case 0:
                            keyMatches = keyAlgorithm == KeyAlgorithm.RSA;
                            break;
                        case 1:
                            keyMatches = keyAlgorithm == KeyAlgorithm.DSA;
                            break;
                        case 3:
                            keyMatches = keyAlgorithm == KeyAlgorithm.ECDsa;
                            break;
                        default:
                            keyMatches = false;
                            break;
                    }

                    if (keyMatches)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }

    internal abstract class TlsHelloMessage : TlsHandshakeMessage
    {
        /// <summary>
        /// When null, GetExtension treats the message as having no extensions.
        /// </summary>
        protected byte[] extensionData;

        public TlsHelloMessage(HandshakeType type) : base(type)
        {
        }
        
        /// <summary>
        /// Gets the data of this extension.
        /// </summary>
        public byte[] ExtensionData
        {
            get
            {
                return extensionData;
            }
        }
        
        /// <summary>
        /// Gets the extension data in format [2 B length] [...]
        /// </summary>
        public supgy<byte> GetSignatureAlgorithms()
        {
            // Taken without its length so the checks below can read the list's own two-byte
            // prefix; an ffiau result is returned unchecked.
            supgy<byte> algorithms = GetExtension(tfdem.uqmtk, false);
            if (algorithms.ffiau)
            {
                return algorithms;
            }

            // gecka must be even and equal the first two bytes read big-endian plus 2. Example:
            // first bytes 0 and 4 require gecka 6, that is, two pairs after the prefix.
            if ((algorithms.gecka & 1) != 0 || ((int)algorithms[0] << 8) + (int)algorithms[1] + 2 != algorithms.gecka)
            {
                throw new TlsException(zkaak.okryq, "Invalid extension data.");
            }

            return algorithms;
        }

        /// <summary>
        /// Gets the extension data for the specified <paramref name="type"/> value.
        /// </summary>
        public supgy<byte> GetExtension(tfdem type, bool includeLength = false)
        {
            if (extensionData == null)
            {
                return supgy<byte>.jyiin;
            }

            // Each pass reads a type and a length with cslix and skips non-matching bodies with
            // zmbrt. The loop ends while vwtbl is still below rtcxf - 1, and only the first
            // extension of the given type is returned.
            var byteReader = new hhquf(extensionData);
            // -1 because it has to have at least two bytes of length
            int num = byteReader.rtcxf - 1;
            while (byteReader.vwtbl < num)
            {
                var extensionType = (tfdem)byteReader.cslix(); // extension type
                supgy<byte> lengthBytes = supgy<byte>.jyiin;
                if (includeLength)
                {
                    // The two length bytes are copied and vwtbl is moved back by 2, so cslix on
                    // the next line still reads the length.
                    lengthBytes = lpujd.ijtpe<byte>(byteReader.gtait(2));
                    byteReader.vwtbl -= 2;
                }
                int length = byteReader.cslix();
                if (extensionType == type)
                {
                    var array = byteReader.gtait(length);
                    if (!includeLength)
                    {
                        return (supgy<byte>)array;
                    }

                    // With includeLength, the copied length bytes are joined to the body through
                    // tsbos.
                    return lpujd.ijtpe<byte>(array).tsbos(lengthBytes);
                }

                byteReader.zmbrt(length);
            }

            // Reached when no extension of the given type exists; callers get the same jyiin value
            // as for a null extensionData.
            return supgy<byte>.jyiin;
        }
    }

    /// <summary>
    /// Represents the Hello Request message.
    /// </summary>
    internal class TlsHelloRequest : TlsHandshakeMessage
    {
        /// <summary>
        /// There is no body, so gukxu equals HeaderLength and the header's size field is 0: the
        /// output is the type byte followed by three zero bytes.
        /// </summary>
        public override int gukxu { get { return 4; } }
        public override void vbwmo(byte[] buffer, int offset)
        {
            base.vbwmo(buffer, offset);
        }

        /// <summary>
        /// Nothing is read from data, offset or count; this gives the same object as the
        /// parameterless constructor.
        /// </summary>
        public TlsHelloRequest(byte[] data, int offset, int count) : base(HandshakeType.HelloRequest)
        {
        }

        public TlsHelloRequest() : base(HandshakeType.HelloRequest)
        {
        }
    }
}
