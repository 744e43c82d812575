/*
 * Defines the shared base of TLS handshake messages. It writes the four-byte header (type plus a
 * 24-bit body size), picks the concrete message class from a buffer's first byte, and converts
 * between two-byte signature-algorithm codes on the wire and the library's hash and key-algorithm
 * values. ReadAlgorithms and WriteAlgorithms move a caller-owned position by two bytes per entry.
 * SelectHashAlgorithm and IsSupported match candidates against a peer's list that still carries
 * its two-byte length prefix. HandshakeHelloRequest is the smallest concrete message, made of the
 * header alone.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
using TlsSignatureScheme = global::Rebex.Networking.Internal.TlsSignatureScheme;

namespace Rebex.Net;

#pragma warning disable CS1591
/// <summary>
///  base class of all TLS handshake messages
/// </summary>
internal abstract class TlsHandshake : TlsMessage
{
    // value of the hash byte that marks a TLS 1.3 signature scheme
    private const byte IntrinsicHashAlgorithm = 8;

    /// <summary>
    /// Sentinel for "no classic hash value". ReadAlgorithms returns it for RSA-PSS schemes, whose
    /// digest goes into toBeSigned instead, and SelectHashAlgorithm returns it when nothing
    /// matches.
    /// </summary>
    private const SignatureHashAlgorithm UnknownHashAlgorithm = (SignatureHashAlgorithm)(-1);

    public HandshakeType HandshakeType { get; }

    public TlsHandshake(HandshakeType type) : base(TlsContentType.Handshake)
    {
        HandshakeType = type;
    }

    /// <summary>
    /// Writes only the header, so a subclass's Length must count the four header bytes and the
    /// subclass writes its own body after them. Example: Length 4 gives size 0, so the bytes are
    /// type, 00, 00, 00. The size is written big-endian, and bits above the lowest 24 are dropped.
    /// </summary>
    public override void CopyTo(byte[] buffer, int offset)
    {
        int size = Length - 4;

        buffer[offset] = (byte)HandshakeType;

        buffer[offset + 1] = (byte)((size >> 16) & 0xff);
        buffer[offset + 2] = (byte)((size >> 8) & 0xff);
        buffer[offset + 3] = (byte)size;
    }

    /// <summary>
    /// Dispatches on the handshake type byte at offset, and each message class parses the rest
    /// itself. Only ServerKeyExchange, CertificateRequest and CertificateVerify receive the
    /// connection, and only ServerKeyExchange also gets the version. An unlisted type yields null,
    /// so callers must check for it.
    /// </summary>
    public static TlsHandshake? Factory(byte[] buffer, int offset, int length, TlsConnection connection, EncodableVersion version)
    {
        switch (buffer[offset])
        {
            // HelloRequest
            case (byte)HandshakeType.Hello_Request:
                return new HandshakeHelloRequest(buffer, offset, length);

            // ClientHello
            case (byte)HandshakeType.Client_Hello:
                return new HandshakeClientHello(buffer, offset, length);

            // ServerHello
            case (byte)HandshakeType.Server_Hello:
                return new HandshakeServerHello(buffer, offset, length);

            // Certificate
            case (byte)HandshakeType.Certificate:
                return new HandshakeCertificate(buffer, offset, length);

            // ServerKeyExchange
            case (byte)HandshakeType.Server_Key_Exchange:
                return new HandshakeServerKeyExchange(buffer, offset, length, connection, version);

            // HelloDone
            case (byte)HandshakeType.Server_Hello_Done:
                return new HandshakeHelloDone(buffer, offset, length);

            // ClientKeyExchange
            case (byte)HandshakeType.Client_Key_Exchange:
                return new HandshakeClientKeyExchange(buffer, offset, length);

            // CertificateRequest
            case (byte)HandshakeType.CertificateRequest:
                return new HandshakeCertificateRequest(buffer, offset, length, connection);

            // Finished
            case (byte)HandshakeType.Finished:
                return new HandshakeFinished(buffer, offset, length);

            // CertificateVerify
            case (byte)HandshakeType.Certificate_Verify:
                return new HandshakeCertificateVerify(buffer, offset, length, connection);

            default:
                return null;
        }
    }

    /// <summary>
    /// Decodes the two bytes at p into a hash and key algorithm and advances p by 2 on success. On
    /// any unsupported code it throws and leaves p unchanged. toBeSigned is set only for the
    /// RSA-PSS schemes.
    /// </summary>
    protected static void ReadAlgorithms(byte[] data, ref int p, out SignatureHashAlgorithm? hash, out KeyAlgorithm? kex, out DigestWithSignaturePair? toBeSigned)
    {
        toBeSigned = null;

        byte hashId = data[p];
        if (hashId == IntrinsicHashAlgorithm)
        {
            // TLS 1.3 signature scheme - both bytes form a single value
            HashingAlgorithmId digest;
            // Example: bytes 08 07 combine into 0x0807, the Ed25519 scheme, which yields SHA512
            // with EdDsa and leaves toBeSigned null.
            switch ((TlsSignatureScheme)((hashId << 8) | data[p + 1]))
            {
                case TlsSignatureScheme.RsaPssRsaeSha256:
                    digest = HashingAlgorithmId.SHA256;
                    break;

                case TlsSignatureScheme.RsaPssRsaeSha384:
                    digest = HashingAlgorithmId.SHA384;
                    break;

                case TlsSignatureScheme.RsaPssRsaeSha512:
                    digest = HashingAlgorithmId.SHA512;
                    break;

                case TlsSignatureScheme.Ed25519:
                    hash = SignatureHashAlgorithm.SHA512;
                    kex = KeyAlgorithm.EdDsa;
                    p += 2;
                    return;

                default:
                    throw new TlsProtocolException(TlsAlertCode.InternalError, "Unsupported signature hash algorithm!");
            }

            // For RSA-PSS the digest travels in toBeSigned together with the PSS padding, so hash
            // gets the sentinel instead of a SignatureHashAlgorithm.
            toBeSigned = new DigestWithSignaturePair { HashAlgorithm = digest, PaddingScheme = SignaturePaddingScheme.Pss };
            hash = UnknownHashAlgorithm;
            kex = KeyAlgorithm.RSA;
            p += 2;
            return;
        }

        // Classic form: the first byte names the hash and the second byte the signature algorithm.
        // Both must be known, or the method throws.
        switch ((TlsHashAlgorithmId)hashId)
        {
            case TlsHashAlgorithmId.Md5:
                throw new TlsProtocolException(TlsAlertCode.InternalError, "Unsupported signature hash algorithm! (HashAlgorithm.none && HashAlgorithm.md5_SHAIdentifierint)!");

            case TlsHashAlgorithmId.Sha1:
                hash = SignatureHashAlgorithm.SHA1;
                break;

            case TlsHashAlgorithmId.Sha256:
                hash = SignatureHashAlgorithm.SHA256;
                break;

            case TlsHashAlgorithmId.Sha384:
                hash = SignatureHashAlgorithm.SHA384;
                break;

            case TlsHashAlgorithmId.Sha512:
                hash = SignatureHashAlgorithm.SHA512;
                break;

            default:
                throw new TlsProtocolException(TlsAlertCode.InternalError, "Unsupported signature hash algorithm!");
        }

        switch ((CertificateAlgorithm)data[p + 1])
        {
            case CertificateAlgorithm.RSA:
                kex = KeyAlgorithm.RSA;
                break;

            case CertificateAlgorithm.DSA:
                kex = KeyAlgorithm.DSA;
                break;

            case CertificateAlgorithm.ECDSA:
                kex = KeyAlgorithm.ECDsa;
                break;

            default:
                throw new TlsProtocolException(TlsAlertCode.InternalError, "Unsupported signature hash algorithm!");
        }

        p += 2;
    }

    /// <summary>
    /// Inverse of ReadAlgorithms for everything except RSA-PSS: writes two bytes at p and advances
    /// p by 2. For EdDsa it always writes 08 07, whatever hash is given.
    /// </summary>
    protected static void WriteAlgorithms(SignatureHashAlgorithm hash, KeyAlgorithm kex, byte[] data, ref int p)
    {
        if (kex == KeyAlgorithm.EdDsa)
        {
            // ed25519 signature scheme
            int scheme = 0x0807;
            data[p++] = (byte)((scheme >> 8) & 0xff);
            data[p++] = (byte)(scheme & 0xff);
            return;
        }

        TlsHashAlgorithmId hashId;
        switch (hash)
        {
            case SignatureHashAlgorithm.SHA1:
                hashId = TlsHashAlgorithmId.Sha1;
                break;

            case SignatureHashAlgorithm.SHA256:
                hashId = TlsHashAlgorithmId.Sha256;
                break;

            case SignatureHashAlgorithm.SHA384:
                hashId = TlsHashAlgorithmId.Sha384;
                break;

            case SignatureHashAlgorithm.SHA512:
                hashId = TlsHashAlgorithmId.Sha512;
                break;

            default:
                throw new TlsProtocolException(TlsAlertCode.InternalError, "Unsupported signature hash algorithm! (HashAlgorithm.none && HashAlgorithm.md5_SHAIdentifierint)!");
        }

        // The hash byte is written and p advanced before the key algorithm is checked. An
        // unsupported kex therefore throws after one byte has already been written.
        data[p] = (byte)hashId;
        p += 1;

        CertificateAlgorithm signature;
        switch (kex)
        {
            case KeyAlgorithm.RSA:
                signature = CertificateAlgorithm.RSA;
                break;

            case KeyAlgorithm.DSA:
                signature = CertificateAlgorithm.DSA;
                break;

            case KeyAlgorithm.ECDsa:
                signature = CertificateAlgorithm.ECDSA;
                break;

            default:
                throw new TlsProtocolException(TlsAlertCode.InternalError, "Unsupported signature hash algorithm! (HashAlgorithm.none && HashAlgorithm.md5_SHAIdentifierint)!");
        }

        data[p] = (byte)signature;
        p += 1;
    }

    /// <summary>
    /// Tries preferred first, then SHA256, SHA384, SHA512 and SHA1 in that order, each checked with
    /// PKCS#1 padding. With an empty list everything counts as supported, so a known preferred
    /// value is returned as is and a sentinel preferred gives SHA256. Returns the sentinel when no
    /// candidate matches.
    /// </summary>
    internal static SignatureHashAlgorithm SelectHashAlgorithm(ArrayView<byte> supported, KeyAlgorithm kex, SignatureHashAlgorithm preferred)
    {
        if (preferred != UnknownHashAlgorithm && IsSupported(supported, kex, preferred))
            return preferred;

        if (IsSupported(supported, kex, SignatureHashAlgorithm.SHA256))
            return SignatureHashAlgorithm.SHA256;

        if (IsSupported(supported, kex, SignatureHashAlgorithm.SHA384))
            return SignatureHashAlgorithm.SHA384;

        if (IsSupported(supported, kex, SignatureHashAlgorithm.SHA512))
            return SignatureHashAlgorithm.SHA512;

        if (IsSupported(supported, kex, SignatureHashAlgorithm.SHA1))
            return SignatureHashAlgorithm.SHA1;

        return UnknownHashAlgorithm;
    }

    /// <summary>
    /// Shorthand for the PKCS#1 (non-PSS) check.
    /// </summary>
    internal static bool IsSupported(ArrayView<byte> supported, KeyAlgorithm kex, SignatureHashAlgorithm? hash)
    {
        return IsSupported(supported, kex, hash, SignaturePaddingScheme.Pkcs1);
    }

    /// <summary>
    /// supported is the raw signature_algorithms data: a two-byte length followed by two-byte
    /// entries, which is why scanning starts at index 2. The reads at i + 1 rely on an even length,
    /// which GetSignatureAlgorithms enforces.
    /// </summary>
    internal static bool IsSupported(ArrayView<byte> supported, KeyAlgorithm kex, SignatureHashAlgorithm? hash, SignaturePaddingScheme padding)
    {
        // no list sent - everything is allowed
        if (supported.IsEmpty)
            return true;

        // PSS is matched only against the full two-byte RSA-PSS-RSAE codes, and only for RSA keys
        // with SHA256, SHA384 or SHA512. Any other hash, including the sentinel, gives false.
        if (padding == SignaturePaddingScheme.Pss)
        {
            if (kex != KeyAlgorithm.RSA)
                return false;

            TlsSignatureScheme scheme;
            switch (hash)
            {
                case SignatureHashAlgorithm.SHA256:
                    scheme = TlsSignatureScheme.RsaPssRsaeSha256;
                    break;

                case SignatureHashAlgorithm.SHA384:
                    scheme = TlsSignatureScheme.RsaPssRsaeSha384;
                    break;

                case SignatureHashAlgorithm.SHA512:
                    scheme = TlsSignatureScheme.RsaPssRsaeSha512;
                    break;

                default:
                    return false;
            }

            for (int i = 2; i < supported.Length; i += 2)
            {
                if ((ushort)((supported[i] << 8) | supported[i + 1]) == (ushort)scheme)
                    return true;
            }

            return false;
        }

        // Classic entries need both bytes to match: first the hash byte against hash, then the
        // signature byte against kex. An entry that fails either check moves the scan on to the
        // next entry.
        for (int i = 2; i < supported.Length; i += 2)
        {
            // Example: the list 00 02 08 07 checked for EdDsa with SHA512 reaches the entry at
            // index 2, sees hash byte 08, combines it into 0x0807 and returns true. Other
            // 08-prefixed entries are skipped.
            switch ((TlsHashAlgorithmId)supported[i])
            {
                case TlsHashAlgorithmId.Sha1:
                    if (hash != SignatureHashAlgorithm.SHA1)
                        continue;
                    break;

                case TlsHashAlgorithmId.Sha256:
                    if (hash != SignatureHashAlgorithm.SHA256)
                        continue;
                    break;

                case TlsHashAlgorithmId.Sha384:
                    if (hash != SignatureHashAlgorithm.SHA384)
                        continue;
                    break;

                case TlsHashAlgorithmId.Sha512:
                    if (hash != SignatureHashAlgorithm.SHA512)
                        continue;
                    break;

                case (TlsHashAlgorithmId)IntrinsicHashAlgorithm:
                    // ed25519 signature scheme
                    if ((ushort)((supported[i] << 8) | supported[i + 1]) == 0x0807
                        && padding == SignaturePaddingScheme.Pkcs1
                        && kex == KeyAlgorithm.EdDsa
                        && hash == SignatureHashAlgorithm.SHA512)
                        return true;
                    continue;

                default:
                    continue;
            }

            // An unknown signature byte matches nothing, and the loop continues.
            switch ((CertificateAlgorithm)supported[i + 1])
            {
                case CertificateAlgorithm.RSA:
                    if (kex == KeyAlgorithm.RSA)
                        return true;
                    break;

                case CertificateAlgorithm.DSA:
                    if (kex == KeyAlgorithm.DSA)
                        return true;
                    break;

                case CertificateAlgorithm.ECDSA:
                    if (kex == KeyAlgorithm.ECDsa)
                        return true;
                    break;
            }
        }

        // No entry matched, so a non-empty list rejects anything it does not name.
        return false;
    }
}

/// <summary>
///  HelloRequest handshake message - it carries no body
/// </summary>
internal class HandshakeHelloRequest : TlsHandshake
{
    /// <summary>
    /// Header only, so CopyTo writes a body size of zero.
    /// </summary>
    public override int Length => 4;

    public override void CopyTo(byte[] buffer, int offset)
    {
        base.CopyTo(buffer, offset);
    }

    /// <summary>
    /// The received bytes are not read, since the message has no body.
    /// </summary>
    public HandshakeHelloRequest(byte[] buffer, int offset, int length) : base(HandshakeType.Hello_Request)
    {
    }

    public HandshakeHelloRequest() : base(HandshakeType.Hello_Request)
    {
    }
}
