/*
 * Encodes and decodes TLS handshake message framing and the two-byte signature algorithm codes
 * these messages carry. Parse reads the first byte of a message and builds the matching concrete
 * class, and ysgeg writes the four-byte header using the size that dnzol reports. The static
 * helpers convert between wire codes and the library's hash and key enums, and test whether a
 * peer's advertised list allows a combination; SelectHashAlgorithm is built on those tests.
 * HelloMessage searches its raw extension bytes for one extension, and GetSignatureAlgorithms
 * checks the list that those helpers then scan from offset 2.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace ntcst;

/// <summary>
/// Base for handshake messages. A subclass reports its full size through dnzol, header included,
/// and calls base.ysgeg so the header goes in front of its body, as HelloRequestMessage does.
/// </summary>
abstract class HandshakeMessage : hrpzx {
    Rebex.Net.HandshakeType 
        handshakeType = 0;

    /// <summary>
    /// Bits per byte, used as the shift step when splitting the body length into three big-endian
    /// bytes.
    /// </summary>
    const byte
        msgLengthSize = 8;

    /// <summary>
    /// One type byte plus a three-byte length. It is subtracted from dnzol to get the length
    /// written into the header.
    /// </summary>
    public const int
        headerSize = 4;

    /// <summary>
    /// Writes the type byte, then the body length with the most significant byte first. For
    /// example, a dnzol of 260 gives a length of 256, written as 0x00, 0x01, 0x00. The masks keep
    /// only the low 24 bits of the length.
    /// </summary>
    public override void ysgeg(byte[] data, int pos) {
        int len = dnzol - headerSize;
        data[pos] = (byte)this.handshakeType;
        data[pos + 1] = (byte)((len >> (msgLengthSize * 2)) & 0xFF);
        data[pos + 2] = (byte)((len >> (msgLengthSize * 1)) & 0xFF);
        data[pos + 3] = (byte)((len >> (msgLengthSize * 0)) & 0xFF);
    }

    public Rebex.Net.HandshakeType
        MessageType
    {
        get { return handshakeType; }
    }

    public HandshakeMessage(Rebex.Net.HandshakeType type)
        : base(rerjc.ytvrp)
    {
        handshakeType = type;
    }

    /// <summary>
    /// Picks the concrete class from the type byte at data[pos] and passes it the same buffer,
    /// offset and length. Only the classes whose constructors take ck or skm receive them. An
    /// unknown type returns null rather than throwing, so callers must check the result.
    /// </summary>
    public static HandshakeMessage Parse(byte[] data, int pos, int len, njazk ck, mgbny skm)
    {
        switch ((Rebex.Net.HandshakeType)data[pos])
        {
            case Rebex.Net.HandshakeType.HelloRequest:
                return new HelloRequestMessage(data, pos, len);

            case Rebex.Net.HandshakeType.ClientHello:
                return new fwune(data, pos, len);

            case Rebex.Net.HandshakeType.ServerHello:
                return new qkaqz(data, pos, len);

            case Rebex.Net.HandshakeType.Certificate:
                return new iylqo(data, pos, len);

            case Rebex.Net.HandshakeType.CertificateStatus:
                return new exzrg(data, pos, len);

            case Rebex.Net.HandshakeType.ServerKeyExchange:
                return new pkbpt(data, pos, len, ck, skm);

            case Rebex.Net.HandshakeType.CertificateRequest:
                return new qshxx(data, pos, len, ck);

            case Rebex.Net.HandshakeType.ServerHelloDone:
                return new odpql(data, pos, len);

            case Rebex.Net.HandshakeType.CertificateVerify:
                return new dizxa(data, pos, len, ck);

            case Rebex.Net.HandshakeType.ClientKeyExchange:
                return new tcqgq(data, pos, len);

            case Rebex.Net.HandshakeType.Finished:
                return new kyhvw(data, pos, len);

            case Rebex.Net.HandshakeType.NewSessionTicket: 
                return new dxifc(data, pos, len);
        }
        return null;
    }

    /// <summary>
    /// Decodes the two bytes at pos into a hash and key algorithm, and fills p for the PSS cases.
    /// pos advances by two only on success. An unrecognized value throws a TlsException with
    /// diueo.gachh and leaves pos unchanged.
    /// </summary>
    protected static void ReadSignatureAlgorithm(byte[] data, ref int pos, 
        out SignatureHashAlgorithm? ha, out KeyAlgorithm? ka, out ekakj p)
    {
           /*
                 enum {
                     none(0), md5(1), sha1(2), sha224(3), sha256(4), sha384(5),
                     sha512(6), (255)
                 } HashAlgorithm;

                 enum { anonymous(0), rsa(1), dsa(2), ecdsa(3), (255) }
                   SignatureAlgorithm;

                 struct {
                     HashAlgorithm hash;
                     SignatureAlgorithm signature;
                 } SignatureAndHashAlgorithm;
            */
        p = null;

        // A first byte of 8 is not a hash in the classic table above. In that case both bytes are
        // read together as one 16-bit scheme code.
        byte hashByte = data[pos];
        if (hashByte == 8)
        {
            // Combines the bytes big-endian, so 0x08 followed by 0x07 becomes 0x0807.
            pjtwd scheme = (pjtwd)(ushort)((hashByte << 8) | data[pos + 1]);
            HashingAlgorithmId pssHash;
            switch (scheme)
            {
                case pjtwd.xqtsr:
                    pssHash = HashingAlgorithmId.SHA256;
                    break;

                case pjtwd.hdzfk:
                    pssHash = HashingAlgorithmId.SHA384;
                    break;

                case pjtwd.bceuy:
                    pssHash = HashingAlgorithmId.SHA512;
                    break;

                // This scheme has no separate hash choice. It is reported as SHA512 with EdDsa and
                // p stays null, which is the combination IsSignatureAlgorithmSupported accepts for
                // the 0x0807 code.
                case pjtwd.nfzqz:
                    ha = SignatureHashAlgorithm.SHA512;
                    ka = KeyAlgorithm.EdDsa;
                    pos += 2;
                    return;

                default:
                    throw new Rebex.Net.TlsException(diueo.gachh, "Unsupported algorithm.");
            }

            // For PSS the hash is stored in p and ha is set to Unsupported, so callers must read
            // the hash from p, not from ha.
            p = new ekakj { upysa = pssHash, lhvmm = SignaturePaddingScheme.Pss };
            ha = SignatureHashAlgorithm.Unsupported;
            ka = KeyAlgorithm.RSA;
            pos += 2;
            return;
        }

        switch ((Rebex.Net.TlsHashAlgorithm)hashByte)
        {
            // MD5 is recognized but refused, with a different message from values that are not
            // recognized at all.
            case Rebex.Net.TlsHashAlgorithm.MD5:
                throw new Rebex.Net.TlsException(diueo.gachh, "Unexpected algorithm.");

            default:
                throw new Rebex.Net.TlsException(diueo.gachh, "Unsupported algorithm.");

            case Rebex.Net.TlsHashAlgorithm.SHA1:
                ha = SignatureHashAlgorithm.SHA1;
                break;

            case Rebex.Net.TlsHashAlgorithm.SHA256:
                ha = SignatureHashAlgorithm.SHA256;
                break;

            case Rebex.Net.TlsHashAlgorithm.SHA384:
                ha = SignatureHashAlgorithm.SHA384;
                break;

            case Rebex.Net.TlsHashAlgorithm.SHA512:
                ha = SignatureHashAlgorithm.SHA512;
                break;
        }

        // Reached only when the first byte was SHA1 through SHA512. The second byte then selects
        // the key algorithm.
        switch ((Rebex.Net.TlsSignatureAlgorithm)data[pos + 1])
        {
            case Rebex.Net.TlsSignatureAlgorithm.RSA:
                ka = KeyAlgorithm.RSA;
                break;

            case Rebex.Net.TlsSignatureAlgorithm.DSA:
                ka = KeyAlgorithm.DSA;
                break;

            case Rebex.Net.TlsSignatureAlgorithm.ECDSA:
                ka = KeyAlgorithm.ECDsa;
                break;

            default:
                throw new Rebex.Net.TlsException(diueo.gachh, "Unsupported algorithm.");
        }

        pos += 2;
    }

    /// <summary>
    /// Writes the two-byte field that ReadSignatureAlgorithm reads and advances pos by two. For
    /// EdDsa the ha argument is ignored. A hash or key with no mapping throws.
    /// </summary>
    protected static void WriteSignatureAlgorithm(SignatureHashAlgorithm ha, KeyAlgorithm ka, byte[] data, ref int pos)
    {
        if (ka == KeyAlgorithm.EdDsa)
        {
            // ED25519
            int ss = 0x0807;
            // High byte first, so the output is 0x08 and then 0x07.
            data[pos++] = (byte)(ss >> (1 * 8));
            data[pos++] = (byte)(ss >> (0 * 8));
            return;
        }

        Rebex.Net.TlsHashAlgorithm hash;
        switch(ha)
        {
            default:
                throw new Rebex.Net.TlsException(diueo.gachh, "Unexpected algorithm.");

            case SignatureHashAlgorithm.SHA1:
                hash = Rebex.Net.TlsHashAlgorithm.SHA1;
                break;

            case SignatureHashAlgorithm.SHA256:
                hash = Rebex.Net.TlsHashAlgorithm.SHA256;
                break;

            case SignatureHashAlgorithm.SHA384:
                hash = Rebex.Net.TlsHashAlgorithm.SHA384;
                break;

            case SignatureHashAlgorithm.SHA512:
                hash = Rebex.Net.TlsHashAlgorithm.SHA512;
                break;
        }

        // The hash byte is written before ka is checked. An unmapped ka therefore throws after
        // data[pos] has changed and pos has moved by one.
        data[pos] = (byte)hash;
        ++pos;

        Rebex.Net.TlsSignatureAlgorithm sa;
        switch(ka)
        {
            default:
                throw new Rebex.Net.TlsException(diueo.gachh, "Unexpected algorithm.");

            case KeyAlgorithm.RSA:
                sa = Rebex.Net.TlsSignatureAlgorithm.RSA;
                break;

            case KeyAlgorithm.DSA:
                sa = Rebex.Net.TlsSignatureAlgorithm.DSA;
                break;

            case KeyAlgorithm.ECDsa:
                sa = Rebex.Net.TlsSignatureAlgorithm.ECDSA;
                break;
        }

        data[pos] = (byte)sa;
        ++pos;
    }

    /// <summary>
    /// Returns prefHa when it is set and allowed for ka. Otherwise it returns the first allowed of
    /// SHA256, SHA384, SHA512 and SHA1, in that order, or Unsupported if none is allowed. For
    /// example, with a list holding only sha384/rsa, ka RSA and no preference, the SHA256 test
    /// fails and SHA384 is returned. When ha.hyocr is true every test passes, so the result is
    /// prefHa, or SHA256 if none is set.
    /// </summary>
    internal static SignatureHashAlgorithm SelectHashAlgorithm
        (fdobv<byte> ha, KeyAlgorithm ka, SignatureHashAlgorithm prefHa)
    {
        if (prefHa != SignatureHashAlgorithm.Unsupported && IsSignatureAlgorithmSupported(ha, ka, prefHa))
            return prefHa;

        if (IsSignatureAlgorithmSupported(ha, ka, SignatureHashAlgorithm.SHA256))
            return SignatureHashAlgorithm.SHA256;

        if (IsSignatureAlgorithmSupported(ha, ka, SignatureHashAlgorithm.SHA384))
            return SignatureHashAlgorithm.SHA384;

        if (IsSignatureAlgorithmSupported(ha, ka, SignatureHashAlgorithm.SHA512))
            return SignatureHashAlgorithm.SHA512;

        if (IsSignatureAlgorithmSupported(ha, ka, SignatureHashAlgorithm.SHA1))
            return SignatureHashAlgorithm.SHA1;

        return SignatureHashAlgorithm.Unsupported;
    }

    /// <summary>
    /// Assumes PKCS#1 padding, so entries that are only PSS scheme codes never make this overload
    /// return true.
    /// </summary>
    internal static bool IsSignatureAlgorithmSupported(fdobv<byte> ha, KeyAlgorithm ka, SignatureHashAlgorithm? pha)
    {
        return IsSignatureAlgorithmSupported(ha, ka, pha, SignaturePaddingScheme.Pkcs1);
    }

    /// <summary>
    /// ha is expected in the layout GetSignatureAlgorithms returns: a two-byte length prefix, then
    /// two-byte entries. That is why the scans start at index 2 and step by 2, and the even length
    /// enforced there keeps ha[i + 1] inside the data.
    /// </summary>
    internal static bool IsSignatureAlgorithmSupported(fdobv<byte> ha, KeyAlgorithm ka,
        SignatureHashAlgorithm? pha, SignaturePaddingScheme pad)
    {
        // When ha.hyocr is true the list is not consulted and every combination is accepted.
        if (ha.hyocr)
            return true;

        // PSS entries are matched as whole 16-bit codes, and only for RSA keys with SHA256, SHA384
        // or SHA512.
        if (pad == SignaturePaddingScheme.Pss)
        {
            if (ka != KeyAlgorithm.RSA)
                return false;

            pjtwd scheme;
            switch (pha)
            {
                case SignatureHashAlgorithm.SHA256:
                    scheme = pjtwd.xqtsr;
                    break;

                case SignatureHashAlgorithm.SHA384:
                    scheme = pjtwd.hdzfk;
                    break;

                case SignatureHashAlgorithm.SHA512:
                    scheme = pjtwd.bceuy;
                    break;

                default:
                    return false;
            }

            // Compares each entry, read as a big-endian 16-bit value, against the scheme code for
            // the requested hash.
            for (int i = 2; i < ha.giwle; i += 2)
            {
                if ((ushort)((ha[i] << 8) | ha[i + 1]) == (ushort)scheme)
                    return true;
            }
        }
        else
        {
            for (int i = 2; i < ha.giwle; i += 2)
            {
                // Entries that start with 8 are scheme codes, not hash/signature pairs. In this
                // branch only 0x0807 can match, and only for EdDsa with SHA512 and PKCS#1 padding,
                // the same pair ReadSignatureAlgorithm returns for its non-PSS scheme.
                if (ha[i] == 8)
                {
                    if ((ushort)((ha[i] << 8) | ha[i + 1]) == 0x0807
                        && pad == SignaturePaddingScheme.Pkcs1
                        && ka == KeyAlgorithm.EdDsa
                        && pha == SignatureHashAlgorithm.SHA512)
                        return true;

                    continue;
                }

                // A classic entry needs both bytes to agree. For example, the entry 0x04, 0x01
                // (sha256 and rsa in the table above) matches only pha SHA256 with ka RSA.
                bool hashMatches;
                switch ((Rebex.Net.TlsHashAlgorithm)ha[i])
                {
                    case Rebex.Net.TlsHashAlgorithm.SHA1:
                        hashMatches = pha == SignatureHashAlgorithm.SHA1;
                        break;

                    case Rebex.Net.TlsHashAlgorithm.SHA256:
                        hashMatches = pha == SignatureHashAlgorithm.SHA256;
                        break;

                    case Rebex.Net.TlsHashAlgorithm.SHA384:
                        hashMatches = pha == SignatureHashAlgorithm.SHA384;
                        break;

                    case Rebex.Net.TlsHashAlgorithm.SHA512:
                        hashMatches = pha == SignatureHashAlgorithm.SHA512;
                        break;

                    default:
                        hashMatches = false;
                        break;
                }

                if (!hashMatches)
                    continue;

                bool keyMatches;
                switch ((Rebex.Net.TlsSignatureAlgorithm)ha[i + 1])
                {
                    case Rebex.Net.TlsSignatureAlgorithm.RSA:
                        keyMatches = ka == KeyAlgorithm.RSA;
                        break;

                    case Rebex.Net.TlsSignatureAlgorithm.DSA:
                        keyMatches = ka == KeyAlgorithm.DSA;
                        break;

                    case Rebex.Net.TlsSignatureAlgorithm.ECDSA:
                        keyMatches = ka == KeyAlgorithm.ECDsa;
                        break;

                    default:
                        keyMatches = false;
                        break;
                }

                if (keyMatches)
                    return true;
            }
        }

        return false;
    }
}

/// <summary>
/// Nothing here assigns extensions. It stays null until a subclass sets it, and until then lookups
/// find nothing. Every lookup parses the raw bytes again.
/// </summary>
abstract class HelloMessage : HandshakeMessage
{
    protected byte[] extensions;

    public HelloMessage(Rebex.Net.HandshakeType ht) 
        : base(ht) { }

    public byte[] Extensions
    {
        get { return extensions; }
    }

    /// <summary>
    /// Returns the body of the signature algorithms extension with its own two-byte list length
    /// still in front, after checking that the total is even and equals the declared length plus 2.
    /// For example, 00 04 04 01 05 01 is 6 bytes and declares 4, so it passes; the same size
    /// declaring 5 throws.
    /// </summary>
    public fdobv<byte>
        GetSignatureAlgorithms()
    {
        fdobv<byte> data = GetExtension(fylnv.itvdd, false);

        if (data.hyocr)
            return data;

        // The odd-length test runs first, so a one-byte body throws before data[1] is read.
        if ((data.giwle & 1) != 0 || ((data[0] << 8) + data[1]) + 2 != data.giwle)
            throw new Rebex.Net.TlsException(diueo.kwtdm, "Invalid extension data.");

        return data;
    }

    /// <summary>
    /// Walks the entries, each a two-byte type and a two-byte length followed by that many bytes,
    /// and returns the body of the first entry whose type equals et. Later duplicates of that type
    /// are never reached. With no match, or no extensions, it returns esmdg.
    /// </summary>
    public fdobv<byte>
        GetExtension(fylnv et, bool returnHeader = false)
    {
        if (extensions == null)
            return fdobv<byte>.esmdg;

        nbuvr rd = new nbuvr(
            extensions);

        // skip last 
        int len = rd.dybsg - 1;
        // Stopping one byte short of the end means an entry is started only while at least two
        // bytes remain for its type.
        while (rd.btcwq < len)
        {
            ushort type = rd.wikef();

            // extension header
            fdobv<byte> ext = fdobv<byte>.esmdg;
            // With returnHeader, the two length bytes are copied first and the position is moved
            // back by 2, so they are read again as elen. ext then holds those length bytes, and
            // mywbb combines them with the body.
            if(returnHeader)
            {
                ext = wnmze.igrpi(rd.bcqkl(2));
                rd.btcwq -= 2;
            }

            int elen = rd.wikef();
            if (type == (ushort)et)
            {
                byte[] data = rd.bcqkl(elen);

                return returnHeader ? 
                    wnmze.igrpi(data).mywbb(ext) :
                    (fdobv<byte>)data;
            }

            // A non-matching entry's length is passed to tanwp, so the next iteration begins at
            // the following entry's type.
            rd.tanwp(elen);
        }

        return fdobv<byte>.esmdg;
    }
}

class HelloRequestMessage : HandshakeMessage
{
    /// <summary>
    /// The body is empty, so the size equals headerSize and ysgeg writes the type byte followed by
    /// the length 00 00 00.
    /// </summary>
    public override int dnzol
    {
        get { return headerSize; }
    }

    public override void ysgeg(byte[] data, int pos)
    {
        base.ysgeg(data, pos);
    }

    /// <summary>
    /// Ignores data, pos and len because an empty body has nothing to read.
    /// </summary>
    public HelloRequestMessage(byte[] data, int pos, int len)
            : base(Rebex.Net.HandshakeType.HelloRequest)
    {
    }

    public HelloRequestMessage()
            : base(Rebex.Net.HandshakeType.HelloRequest) { }
}
