/*
 * Provides the common base for TLS handshake messages. It writes the 4-byte header that every
 * message shares (a type byte and a 24-bit body length) and turns raw bytes into the matching
 * message class based on the first byte. It also holds static helpers that translate two-byte
 * signature algorithm codes to and from the library's hash, key and padding types, and that pick a
 * hash the peer accepts. FindBestSignatureHashAlgorithm builds on
 * IsSignatureHashAlgorithmSupported. Both expect the list as GetSignatureAlgorithms returns it,
 * with its own 2-byte length prefix first; an empty list allows everything.
 */
using System.Net.Security;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
using TlsHandshakeType = global::pynbi.TlsHandshakeType;

namespace rebex
{
    /// <summary>
    /// Subclasses report their full size through TotalLength, header included, and call this Pack
    /// first so that their body follows the header.
    /// </summary>
    internal abstract class TlsHandshakeMessage : TlsHandshakeData
    {
        //
        // TLS message structure
        // 1 byte: message type
        // 3 bytes: length of handshake message
        // X bytes: handshake message data
        //

        TlsHandshakeType m_handshakeType;

        // first byte of the signature schemes that carry their own hash (PSS, EdDSA)
        private const byte IntrinsicAlgorithm = 8;

        /// <summary>
        /// Ed25519 scheme code; its high byte equals IntrinsicAlgorithm, so on the wire it is the
        /// pair 0x08, 0x07.
        /// </summary>
        private const ushort Ed25519Scheme = 0x0807;

        // the hash is not a plain one (it is given by the signature parameters or none was found)
        private const SignatureHashAlgorithm NoSpecificHash = (SignatureHashAlgorithm)( -1 );

        /// <summary>
        /// Writes only the header. TotalLength includes the header, so the 24-bit field gets the
        /// body length: a TotalLength of 300 gives 296 = 0x000128, written as 0x00, 0x01, 0x28.
        /// </summary>
        public override void Pack( byte[] buffer, int offset )
        {
            // we don't count the header length
            int length = TotalLength - 4;

            buffer[offset] = (byte)m_handshakeType;
            // Big-endian 24-bit length; the masks keep one byte per position, and anything above
            // 24 bits is dropped.
            buffer[offset + 1] = (byte)( ( length >> 16 ) & 0xff );
            buffer[offset + 2] = (byte)( ( length >> 8 ) & 0xff );
            buffer[offset + 3] = (byte)( length & 0xff );
        }

        public TlsHandshakeType HandshakeType
        {
            get { return m_handshakeType; }
        }

        public TlsHandshakeMessage( TlsHandshakeType handshakeType )
            : base( TlsContentType.Handshake )
        {
            m_handshakeType = handshakeType;
        }

        /// <summary>
        /// Expects offset to point at the header's type byte. Only ServerKeyExchange,
        /// CertificateRequest and CertificateVerify are passed the protocol version, and only
        /// ServerKeyExchange also gets the cipher.
        /// </summary>
        public static TlsHandshakeMessage Create( byte[] data, int offset, int length, TlsProtocol version,
            TlsCipher cipher )
        {
            TlsHandshakeType type = (TlsHandshakeType)data[offset];

            switch( type )
            {
            case TlsHandshakeType.HelloRequest:
                return new TlsHelloRequestHandshakeMessage( data, offset, length );
            case TlsHandshakeType.ClientHello:
                return new TlsClientHelloHandshakeMessage( data, offset, length );
            case TlsHandshakeType.ServerHello:
                return new TlsServerHelloHandshakeMessage( data, offset, length );
            case TlsHandshakeType.Certificate:
                return new TlsCertificateHandshakeMessage( data, offset, length );
            case TlsHandshakeType.ServerKeyExchange:
                return new TlsServerKeyExchangeHandshakeMessage( data, offset, length, version, cipher );
            case TlsHandshakeType.CertificateRequest:
                return new TlsCertificateRequestHandshakeMessage( data, offset, length, version );
            case TlsHandshakeType.ServerHelloDone:
                return new TlsServerHelloDoneHandshakeMessage( data, offset, length );
            case TlsHandshakeType.CertificateVerify:
                return new TlsCertificateVerifyHandshakeMessage( data, offset, length, version );
            case TlsHandshakeType.ClientKeyExchange:
                return new TlsClientKeyExchangeHandshakeMessage( data, offset, length );
            case TlsHandshakeType.Finished:
                return new TlsFinishedHandshakeMessage( data, offset, length );
            default:
                // An unknown type byte gives null instead of an exception, so callers must check
                // the result.
                return null;
            }
        }

        // reads the hash and signature algorithm pair as in [ TLS 1.2, 7.4.1.4.1. ]
        // or one of the intrinsic signature schemes
        protected static void ReadSignatureHashAndKeyAlgorithm( byte[] data, ref int offset,
            out SignatureHashAlgorithm? hashAlgorithm, out KeyAlgorithm? keyAlgorithm,
            out SignatureParameters parameters )
        {
            // Stays null except for the RSA-PSS schemes, where the hash and padding travel in the
            // parameters instead of in hashAlgorithm.
            parameters = null;

            byte first = data[offset];

            // A first byte of 8 means the two bytes form one 16-bit scheme code, not a hash byte
            // followed by a signature byte.
            if( first == IntrinsicAlgorithm )
            {
                TlsSignatureHashAlgorithm scheme = (TlsSignatureHashAlgorithm)(ushort)
                    ( ( first << 8 ) | data[offset + 1] );

                HashingAlgorithmId hashID;

                switch( scheme )
                {
                case TlsSignatureHashAlgorithm.rsa_pss_rsae_sha256:
                    hashID = HashingAlgorithmId.SHA256;
                    break;
                case TlsSignatureHashAlgorithm.rsa_pss_rsae_sha384:
                    hashID = HashingAlgorithmId.SHA384;
                    break;
                case TlsSignatureHashAlgorithm.rsa_pss_rsae_sha512:
                    hashID = HashingAlgorithmId.SHA512;
                    break;
                case TlsSignatureHashAlgorithm.ed25519:
                    // Ed25519 is reported as SHA512 with an EdDsa key and no parameters, the same
                    // pair IsSignatureHashAlgorithmSupported accepts for the 0x0807 entry.
                    hashAlgorithm = SignatureHashAlgorithm.SHA512;
                    keyAlgorithm = KeyAlgorithm.EdDsa;
                    offset += 2;
                    return;
                default:
                    throw new TlsException( TlsAlertType.InternalError, "Unsupported algorithm." );
                }

                parameters = new SignatureParameters
                {
                    HashAlgorithm = hashID,
                    PaddingScheme = SignaturePaddingScheme.Pss,
                };

                // For PSS the caller must take the hash from parameters; NoSpecificHash only marks
                // that no plain hash applies.
                hashAlgorithm = NoSpecificHash;
                keyAlgorithm = KeyAlgorithm.RSA;
                offset += 2;
                return;
            }

            // Plain pair: the first byte selects the hash and the second the key type; None and
            // unknown values raise an exception.
            switch( (TlsHashingAlgorithm)first )
            {
            case TlsHashingAlgorithm.None:
                throw new TlsException( TlsAlertType.InternalError, "Unexpected algorithm." );
            case TlsHashingAlgorithm.Sha1:
                hashAlgorithm = SignatureHashAlgorithm.SHA1;
                break;
            case TlsHashingAlgorithm.Sha256:
                hashAlgorithm = SignatureHashAlgorithm.SHA256;
                break;
            case TlsHashingAlgorithm.Sha384:
                hashAlgorithm = SignatureHashAlgorithm.SHA384;
                break;
            case TlsHashingAlgorithm.Sha512:
                hashAlgorithm = SignatureHashAlgorithm.SHA512;
                break;
            default:
                throw new TlsException( TlsAlertType.InternalError, "Unsupported algorithm." );
            }

            TlsSignatureAlgorithm sign = (TlsSignatureAlgorithm)data[offset + 1];

            switch( sign )
            {
            case TlsSignatureAlgorithm.Rsa:
                keyAlgorithm = KeyAlgorithm.RSA;
                break;
            case TlsSignatureAlgorithm.Dsa:
                keyAlgorithm = KeyAlgorithm.DSA;
                break;
            case TlsSignatureAlgorithm.Ecdsa:
                keyAlgorithm = KeyAlgorithm.ECDsa;
                break;
            default:
                throw new TlsException( TlsAlertType.InternalError, "Unsupported algorithm." );
            }

            // Every successful path consumes exactly two bytes; when an exception is thrown,
            // offset is left unchanged.
            offset += 2;
        }

        // writes the hash and signature algorithm pair as in [ TLS 1.2, 7.4.1.4.1. ]
        protected static void WriteSignatureHashAndKeyAlgorithm( SignatureHashAlgorithm hashAlgorithm,
            KeyAlgorithm keyAlgorithm, byte[] buffer, ref int offset )
        {
            // EdDsa keys ignore hashAlgorithm and always produce the Ed25519 code, high byte
            // first.
            if( keyAlgorithm == KeyAlgorithm.EdDsa )
            {
                int scheme = Ed25519Scheme;
                buffer[offset++] = (byte)( ( scheme >> 8 ) & 0xff );
                buffer[offset++] = (byte)( scheme & 0xff );
                return;
            }

            TlsHashingAlgorithm hash;

            switch( hashAlgorithm )
            {
            case SignatureHashAlgorithm.SHA1:
                hash = TlsHashingAlgorithm.Sha1;
                break;
            case SignatureHashAlgorithm.SHA256:
                hash = TlsHashingAlgorithm.Sha256;
                break;
            case SignatureHashAlgorithm.SHA384:
                hash = TlsHashingAlgorithm.Sha384;
                break;
            case SignatureHashAlgorithm.SHA512:
                hash = TlsHashingAlgorithm.Sha512;
                break;
            // NoSpecificHash, which FindBestSignatureHashAlgorithm can return, lands here for any
            // non-EdDsa key and throws.
            default:
                throw new TlsException( TlsAlertType.InternalError, "Unexpected algorithm." );
            }

            // Hash byte first, then signature byte; offset advances by two in total.
            buffer[offset] = (byte)hash;
            offset = offset + 1;

            TlsSignatureAlgorithm sign;

            switch( keyAlgorithm )
            {
            case KeyAlgorithm.RSA:
                sign = TlsSignatureAlgorithm.Rsa;
                break;
            case KeyAlgorithm.DSA:
                sign = TlsSignatureAlgorithm.Dsa;
                break;
            case KeyAlgorithm.ECDsa:
                sign = TlsSignatureAlgorithm.Ecdsa;
                break;
            default:
                throw new TlsException( TlsAlertType.InternalError, "Unexpected algorithm." );
            }

            buffer[offset] = (byte)sign;
            offset = offset + 1;
        }

        // find the best hash algorithm for selected key
        internal static SignatureHashAlgorithm FindBestSignatureHashAlgorithm( ArrayView<byte> algorithms,
            KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm hashAlgorithm )
        {
            // first try requested
            if( hashAlgorithm != NoSpecificHash &&
                TlsHandshakeMessage.IsSignatureHashAlgorithmSupported( algorithms, keyAlgorithm, hashAlgorithm ) )
            {
                // The requested hash wins whenever the peer accepts it; NoSpecificHash is skipped
                // because it names no single hash.
                return hashAlgorithm;
            }

            // try SHA256
            if( TlsHandshakeMessage.IsSignatureHashAlgorithmSupported( algorithms, keyAlgorithm,
                SignatureHashAlgorithm.SHA256 ) )
            {
                // Fallback order is SHA256, SHA384, SHA512, then SHA1. With an empty list every
                // check succeeds, so a request of NoSpecificHash yields SHA256.
                return SignatureHashAlgorithm.SHA256;
            }

            // try SHA384
            if( TlsHandshakeMessage.IsSignatureHashAlgorithmSupported( algorithms, keyAlgorithm,
                SignatureHashAlgorithm.SHA384 ) )
            {
                return SignatureHashAlgorithm.SHA384;
            }

            // try SHA512
            if( TlsHandshakeMessage.IsSignatureHashAlgorithmSupported( algorithms, keyAlgorithm,
                SignatureHashAlgorithm.SHA512 ) )
            {
                // For an EdDsa key only an 0x0807 entry can match, and only with SHA512, so SHA256
                // and SHA384 fail first and this is the result.
                return SignatureHashAlgorithm.SHA512;
            }

            // try SHA1
            if( TlsHandshakeMessage.IsSignatureHashAlgorithmSupported( algorithms, keyAlgorithm,
                SignatureHashAlgorithm.SHA1 ) )
            {
                return SignatureHashAlgorithm.SHA1;
            }

            // None of the five hashes is accepted for this key type and list.
            return NoSpecificHash;
        }

        //
        // Checks if hash algorithm and key algorithm is in list of supported algorithms as defined
        // by [ TLS 1.2, 7.4.1.4.1 ]. An empty list means everything is supported.
        //
        internal static bool IsSignatureHashAlgorithmSupported( ArrayView<byte> algorithms,
            KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm )
        {
            // Checks with PKCS#1 padding, which sends the query down the plain-pair path of the
            // overload below.
            return TlsHandshakeMessage.IsSignatureHashAlgorithmSupported( algorithms, keyAlgorithm,
                hashAlgorithm, SignaturePaddingScheme.Pkcs1 );
        }

        internal static bool IsSignatureHashAlgorithmSupported( ArrayView<byte> algorithms,
            KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm, SignaturePaddingScheme padding )
        {
            // An empty view means the peer sent no list, so any combination is accepted.
            if( algorithms.IsEmpty ) // TLS 1.0 and TLS 1.1 has no such option
                return true;

            // PSS is accepted only for RSA keys with SHA256, SHA384 or SHA512; each maps to one
            // rsa_pss_rsae scheme code that must appear in the list.
            if( padding == SignaturePaddingScheme.Pss )
            {
                if( keyAlgorithm != KeyAlgorithm.RSA )
                    return false;

                if( !hashAlgorithm.HasValue )
                    return false;

                TlsSignatureHashAlgorithm algorithm;
                switch( hashAlgorithm.Value )
                {
                case SignatureHashAlgorithm.SHA256:
                    algorithm = TlsSignatureHashAlgorithm.rsa_pss_rsae_sha256;
                    break;
                case SignatureHashAlgorithm.SHA384:
                    algorithm = TlsSignatureHashAlgorithm.rsa_pss_rsae_sha384;
                    break;
                case SignatureHashAlgorithm.SHA512:
                    algorithm = TlsSignatureHashAlgorithm.rsa_pss_rsae_sha512;
                    break;
                default:
                    return false;
                }

                // Bytes 0 and 1 hold the list's own length prefix, so entries start at index 2.
                // Each entry is read as a big-endian 16-bit code; for a six-byte list the loop
                // checks i = 2 and i = 4.
                for( int i = 2; i < algorithms.Length; i += 2 )
                {
                    if( (ushort)( algorithms[i] << 8 | algorithms[i + 1] ) == (ushort)algorithm )
                        return true;
                }

                return false;
            }

            // Plain path: an entry matches when its first byte names the requested hash and its
            // second byte names the key type. A null hashAlgorithm is unequal to every case, so it
            // matches only through an empty list.
            for( int i = 2; i < algorithms.Length; i += 2 )
            {
                TlsHashingAlgorithm hash = (TlsHashingAlgorithm)algorithms[i];
                switch( hash )
                {
                case TlsHashingAlgorithm.Sha1:
                    if( hashAlgorithm != SignatureHashAlgorithm.SHA1 )
                        continue;
                    break;
                case TlsHashingAlgorithm.Sha256:
                    if( hashAlgorithm != SignatureHashAlgorithm.SHA256 )
                        continue;
                    break;
                case TlsHashingAlgorithm.Sha384:
                    if( hashAlgorithm != SignatureHashAlgorithm.SHA384 )
                        continue;
                    break;
                case TlsHashingAlgorithm.Sha512:
                    if( hashAlgorithm != SignatureHashAlgorithm.SHA512 )
                        continue;
                    break;
                case TlsHashingAlgorithm.Intrinsic:
                    // only Ed25519 is supported among the intrinsic schemes
                    if( (ushort)( algorithms[i] << 8 | algorithms[i + 1] ) != Ed25519Scheme ||
                        padding != SignaturePaddingScheme.Pkcs1 || keyAlgorithm != KeyAlgorithm.EdDsa )
                        continue;

                    // An Ed25519 entry counts only for an EdDsa key with SHA512.
                    if( hashAlgorithm == SignatureHashAlgorithm.SHA512 )
                        return true;

                    continue;
                default:
                    continue;
                }

                // Reached only after the hash byte matched; the signature byte must now match the
                // key type, or the scan moves on.
                TlsSignatureAlgorithm sign = (TlsSignatureAlgorithm)algorithms[i + 1];
                switch( sign )
                {
                case TlsSignatureAlgorithm.Rsa:
                    if( keyAlgorithm != KeyAlgorithm.RSA )
                        continue;
                    break;
                case TlsSignatureAlgorithm.Dsa:
                    if( keyAlgorithm != KeyAlgorithm.DSA )
                        continue;
                    break;
                case TlsSignatureAlgorithm.Ecdsa:
                    if( keyAlgorithm != KeyAlgorithm.ECDsa )
                        continue;
                    break;
                default:
                    continue;
                }

                // The first matching entry ends the scan, so the order of entries does not change
                // the answer.
                return true;
            }

            return false;
        }
    }
}
