namespace Rebex.Net
{
    /// <summary>
    /// Each named suite is one bit of a 64-bit mask, so a set of suites is a bitwise OR and
    /// membership needs an AND. These bits are unrelated to the two-byte wire codes in
    /// TlsCipherSuiteId. For example, RSA_WITH_RC4_128_SHA is 4 here but 5 there, so a cast between
    /// the two types gives the wrong suite.
    /// </summary>
    [System.Flags]
    public enum TlsCipherSuite : long
    {
        None = 0L,
        RSA_EXPORT_WITH_RC4_40_MD5 = 1L,
        RSA_WITH_RC4_128_MD5 = 2L,
        RSA_WITH_RC4_128_SHA = 4L,
        RSA_EXPORT_WITH_RC2_CBC_40_MD5 = 8L,
        RSA_EXPORT_WITH_DES40_CBC_SHA = 16L,
        RSA_WITH_DES_CBC_SHA = 32L,
        RSA_WITH_3DES_EDE_CBC_SHA = 64L,
        RSA_EXPORT1024_WITH_DES_CBC_SHA = 128L,
        RSA_EXPORT1024_WITH_RC4_56_SHA = 256L,
        RSA_WITH_AES_128_CBC_SHA = 512L,
        RSA_WITH_AES_256_CBC_SHA = 1024L,
        DHE_DSS_EXPORT_WITH_DES40_CBC_SHA = 2048L,
        DHE_DSS_WITH_DES_CBC_SHA = 4096L,
        DHE_DSS_WITH_3DES_EDE_CBC_SHA = 8192L,
        DHE_DSS_WITH_AES_128_CBC_SHA = 16384L,
        DHE_DSS_WITH_AES_256_CBC_SHA = 32768L,
        DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA = 65536L,
        DHE_DSS_EXPORT1024_WITH_RC4_56_SHA = 131072L,
        DHE_DSS_WITH_RC4_128_SHA = 262144L,
        DHE_RSA_EXPORT_WITH_DES40_CBC_SHA = 524288L,
        DHE_RSA_WITH_DES_CBC_SHA = 1048576L,
        DHE_RSA_WITH_3DES_EDE_CBC_SHA = 2097152L,
        DHE_RSA_WITH_AES_128_CBC_SHA = 4194304L,
        DHE_RSA_WITH_AES_256_CBC_SHA = 8388608L,
        RSA_WITH_AES_128_CBC_SHA256 = 16777216L,
        RSA_WITH_AES_256_CBC_SHA256 = 33554432L,
        DHE_DSS_WITH_AES_128_CBC_SHA256 = 67108864L,
        DHE_RSA_WITH_AES_128_CBC_SHA256 = 134217728L,
        DHE_DSS_WITH_AES_256_CBC_SHA256 = 268435456L,
        DHE_RSA_WITH_AES_256_CBC_SHA256 = 536870912L,
        ECDHE_RSA_WITH_AES_128_CBC_SHA = 1073741824L,
        ECDHE_RSA_WITH_AES_256_CBC_SHA = 2147483648L,
        ECDHE_RSA_WITH_AES_128_CBC_SHA256 = 4294967296L,
        ECDHE_RSA_WITH_AES_256_CBC_SHA384 = 8589934592L,
        ECDHE_RSA_WITH_3DES_EDE_CBC_SHA = 17179869184L,
        ECDHE_RSA_WITH_RC4_128_SHA = 34359738368L,
        ECDHE_ECDSA_WITH_AES_128_CBC_SHA = 68719476736L,
        ECDHE_ECDSA_WITH_AES_256_CBC_SHA = 137438953472L,
        ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 = 274877906944L,
        ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 = 549755813888L,
        ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA = 1099511627776L,
        ECDHE_ECDSA_WITH_RC4_128_SHA = 2199023255552L,
        RSA_WITH_AES_128_GCM_SHA256 = 4398046511104L,
        RSA_WITH_AES_256_GCM_SHA384 = 8796093022208L,
        DHE_RSA_WITH_AES_128_GCM_SHA256 = 17592186044416L,
        DHE_RSA_WITH_AES_256_GCM_SHA384 = 35184372088832L,
        DHE_DSS_WITH_AES_128_GCM_SHA256 = 70368744177664L,
        DHE_DSS_WITH_AES_256_GCM_SHA384 = 140737488355328L,
        ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 = 281474976710656L,
        ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 = 562949953421312L,
        ECDHE_RSA_WITH_AES_128_GCM_SHA256 = 1125899906842624L,
        ECDHE_RSA_WITH_AES_256_GCM_SHA384 = 2251799813685248L,
        ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 = 4503599627370496L,
        /// <summary>
        /// From here the bits are assigned out of order. This member is 1L &lt;&lt; 58, and the
        /// DH_anon members below take bits 53, 54, 55, 57, 60, 61 and 62. No single suite uses 1L
        /// &lt;&lt; 56. Bit 63 is also unused, because setting it would make the long negative.
        /// </summary>
        ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 = 288230376151711744L,
        DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 = 576460752303423488L,
        DH_anon_WITH_RC4_128_MD5 = 4611686018427387904L,
        DH_anon_WITH_3DES_EDE_CBC_SHA = 2305843009213693952L,
        DH_anon_WITH_DES_CBC_SHA = 1152921504606846976L,
        DH_anon_WITH_AES_256_CBC_SHA256 = 144115188075855872L,
        DH_anon_WITH_AES_128_CBC_SHA256 = 36028797018963968L,
        DH_anon_WITH_AES_128_CBC_SHA = 18014398509481984L,
        DH_anon_WITH_AES_256_CBC_SHA = 9007199254740992L,
        /// <summary>
        /// The members from here on combine the single-suite bits above rather than naming one
        /// suite each. Test a suite against them with (group &amp; suite) != 0, since equality
        /// matches only the exact combination. They are fixed constants, so a newly added suite bit
        /// is in none of them until these values are changed.
        /// </summary>
        Common = 296969503948932608L,
        Fast = 4236156359147520L,
        Secure = 873482823430832128L,
        Weak = 2333077039631885888L,
        Vulnerable = 5764609756419267007L,
        Anonymous = 8277616115106971648L,
        All = 873698327709876223L,
    }
    [System.Flags]
    public enum TlsVersion
    {
        None = 0,
        SSL30 = 1,
        TLS10 = 2,
        TLS11 = 4,
        TLS12 = 8,
        TLS13 = 16,
        /// <summary>
        /// Any is 24 (8 | 16), so it excludes SSL30, TLS10 and TLS11; an older version is enabled
        /// only when named explicitly.
        /// </summary>
        Any = TLS12 | TLS13,
    }
    [System.Flags]
    public enum TlsEllipticCurve : long
    {
        None = 0,
        NistP256 = 1,
        NistP384 = 2,
        NistP521 = 4,
        BrainpoolP256R1 = 8,
        BrainpoolP384R1 = 16,
        BrainpoolP512R1 = 32,
        Curve25519 = 64,
        /// <summary>
        /// All is 549755813887, which is (1L &lt;&lt; 39) - 1. It sets 39 low bits, not just the
        /// seven named curves, so a mask equal to the OR of every named member is not equal to All.
        /// </summary>
        All = 549755813887L,
    }
    public enum TransferType
    {
        Ascii = 0,
        Binary = 1,
    }
    /// <summary>
    /// Values are the two-byte cipher suite code points carried in ClientHello and ServerHello,
    /// listed in no numeric order. The ECDHE suites all have high byte 0xC0, for example 49199 =
    /// 0xC02F.
    /// </summary>
    internal enum TlsCipherSuiteId
    {
        NULL = 0,
        RSA_EXPORT_WITH_RC4_40_MD5 = 3,
        RSA_WITH_RC4_128_MD5 = 4,
        RSA_WITH_RC4_128_SHA = 5,
        RSA_EXPORT_WITH_RC2_CBC_40_MD5 = 6,
        RSA_EXPORT_WITH_DES40_CBC_SHA = 8,
        RSA_WITH_DES_CBC_SHA = 9,
        RSA_WITH_3DES_EDE_CBC_SHA = 10,
        RSA_WITH_AES_128_CBC_SHA = 47,
        RSA_WITH_AES_256_CBC_SHA = 53,
        RSA_EXPORT1024_WITH_DES_CBC_SHA = 98,
        RSA_EXPORT1024_WITH_RC4_56_SHA = 100,
        RSA_WITH_AES_128_CBC_SHA256 = 60,
        RSA_WITH_AES_256_CBC_SHA256 = 61,
        RSA_WITH_AES_128_GCM_SHA256 = 156,
        RSA_WITH_AES_256_GCM_SHA384 = 157,
        DHE_RSA_EXPORT_WITH_DES40_CBC_SHA = 20,
        DHE_RSA_WITH_DES_CBC_SHA = 21,
        DHE_RSA_WITH_3DES_EDE_CBC_SHA = 22,
        DHE_RSA_WITH_AES_128_CBC_SHA = 51,
        DHE_RSA_WITH_AES_256_CBC_SHA = 57,
        DHE_RSA_WITH_AES_128_CBC_SHA256 = 103,
        DHE_RSA_WITH_AES_256_CBC_SHA256 = 107,
        DHE_RSA_WITH_AES_128_GCM_SHA256 = 158,
        DHE_RSA_WITH_AES_256_GCM_SHA384 = 159,
        DHE_DSS_WITH_AES_128_GCM_SHA256 = 162,
        DHE_DSS_WITH_AES_256_GCM_SHA384 = 163,
        ECDHE_ECDSA_WITH_RC4_128_SHA = 49159,
        ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA = 49160,
        ECDHE_ECDSA_WITH_AES_128_CBC_SHA = 49161,
        ECDHE_ECDSA_WITH_AES_256_CBC_SHA = 49162,
        ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 = 49187,
        ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 = 49188,
        ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 = 49195,
        ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 = 49196,
        ECDHE_RSA_WITH_RC4_128_SHA = 49169,
        ECDHE_RSA_WITH_3DES_EDE_CBC_SHA = 49170,
        ECDHE_RSA_WITH_AES_128_CBC_SHA = 49171,
        ECDHE_RSA_WITH_AES_256_CBC_SHA = 49172,
        ECDHE_RSA_WITH_AES_128_CBC_SHA256 = 49191,
        ECDHE_RSA_WITH_AES_256_CBC_SHA384 = 49192,
        ECDHE_RSA_WITH_AES_128_GCM_SHA256 = 49199,
        ECDHE_RSA_WITH_AES_256_GCM_SHA384 = 49200,
        ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 = 52392,
        ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 = 52393,
        DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 = 52394,
        DHE_DSS_EXPORT_WITH_DES40_CBC_SHA = 17,
        DHE_DSS_WITH_DES_CBC_SHA = 18,
        DHE_DSS_WITH_3DES_EDE_CBC_SHA = 19,
        DHE_DSS_WITH_AES_128_CBC_SHA = 50,
        DHE_DSS_WITH_AES_256_CBC_SHA = 56,
        DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA = 99,
        DHE_DSS_EXPORT1024_WITH_RC4_56_SHA = 101,
        DHE_DSS_WITH_RC4_128_SHA = 102,
        DHE_DSS_WITH_AES_128_CBC_SHA256 = 64,
        DHE_DSS_WITH_AES_256_CBC_SHA256 = 106,
        DH_anon_WITH_RC4_128_MD5 = 24,
        DH_anon_WITH_DES_CBC_SHA = 26,
        DH_anon_WITH_3DES_EDE_CBC_SHA = 27,
        DH_anon_WITH_AES_128_CBC_SHA = 52,
        DH_anon_WITH_AES_256_CBC_SHA = 58,
        DH_anon_WITH_AES_128_CBC_SHA256 = 108,
        DH_anon_WITH_AES_256_CBC_SHA256 = 109,
        /// <summary>
        /// 255 (0x00FF) is a signalling value from the renegotiation indication extension rather
        /// than a real suite. A client lists it among its offers, but a server may not select it.
        /// </summary>
        EMPTY_RENEGOTIATION_INFO_SCSV = 255,
    }
    /// <summary>
    /// Only null compression (0) is defined, so any other code received from a peer casts to an
    /// unnamed value.
    /// </summary>
    public enum TlsCompressionMethod
    {
        None = 0,
    }
    public enum TlsMacAlgorithm
    {
        None = 0,
        MD5 = 1,
        SHA1 = 2,
        SHA256 = 3,
        SHA384 = 4,
    }
    public enum TlsKeyExchangeAlgorithm
    {
        None = 0,
        RSA = 1,
        DHE_RSA = 2,
        DHE_DSS = 3,
        DH_anon = 4,
        ECDHE_RSA = 5,
        ECDHE_ECDSA = 6,
        ECDHE = 7,
        DHE = 8,
        ECDHE_MLKEM = 9,
    }
    public enum TlsConnectionEnd
    {
        None = 0,
        Server = 1,
        Client = 2,
    }
    internal enum TlsDebugEventGroup
    {
        Info = 0,
        HandshakeMessage = 1,
        Alert = 2,
        StateChange = 3,
        CipherSpec = 4,
    }
}
namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Numbering starts at 1, so default(SSH_OPEN_RESULT) is not a named reason.
    /// </summary>
    internal enum SSH_OPEN_RESULT
    {
        SSH_OPEN_ADMINISTRATIVELY_PROHIBITED = 1,
        SSH_OPEN_CONNECT_FAILED = 2,
        SSH_OPEN_UNKNOWN_CHANNEL_TYPE = 3,
        SSH_OPEN_RESOURCE_SHORTAGE = 4,
    }
}
namespace Rebex.Net.Tls13
{
    /// <summary>
    /// TLS 1.3 suites, all with high byte 0x13; ushort matches the two bytes on the wire. They name
    /// only the AEAD and hash, since TLS 1.3 negotiates key exchange and authentication separately.
    /// </summary>
    internal enum StandardCipherSuite : ushort
    {
        None = 0,
        TLS_AES_128_GCM_SHA256 = 0x1301,
        TLS_AES_256_GCM_SHA384 = 0x1302,
        TLS_CHACHA20_POLY1305_SHA256 = 0x1303,
        TLS_AES_128_CCM_SHA256 = 0x1304,
        TLS_AES_128_CCM_8_SHA256 = 0x1305,
    }
}
namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal enum KeyScheduleType
    {
        None = 0,
        Unknown = None,
        EarlyData = 1,
        Handshake = 2,
        Application = 3,
        HandshakeLimited = 4,
        HandshakeWithAppSecretsEncryptor = 5,
    }
}
namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal enum PskKeyExchangeMode : byte
    {
        psk_ke = 0,
        psk_dhe_ke = 1,
    }
}
namespace axqwa
{
    /// <summary>
    /// Values are the supported_groups code points: 23 to 33 are elliptic curves, 256 to 260
    /// finite-field groups, and 4587 to 4589 hybrids pairing a classical group with ML-KEM. The
    /// hybrids are not listed in numeric order.
    /// </summary>
    internal enum NamedGroup : ushort
    {
        None = 0,
        Secp256r1 = 23,
        Secp384r1 = 24,
        Secp521r1 = 25,
        X25519 = 29,
        X448 = 30,
        BrainpoolP256r1Tls13 = 31,
        BrainpoolP384r1Tls13 = 32,
        BrainpoolP512r1Tls13 = 33,
        Ffdhe2048 = 256,
        Ffdhe3072 = 257,
        Ffdhe4096 = 258,
        Ffdhe6144 = 259,
        Ffdhe8192 = 260,
        X25519MlKem768 = 4588,
        Secp256r1MlKem768 = 4587,
        Secp384r1MlKem1024 = 4589,
    }
    /// <summary>
    /// For the legacy pairs the high byte is the hash and the low byte the signature algorithm. For
    /// example, RsaPkcs1Sha256 = 1025 = 0x0401 (SHA-256 = 4, RSA = 1), and EcdsaSecp256r1Sha256 =
    /// 1027 = 0x0403. Each value equals that of the like-named SignatureScheme member. This type
    /// lacks the RSA-PSS and Brainpool schemes and alone has DsaSha1 (514), so a cast between the
    /// two may give an unnamed value.
    /// </summary>
    internal enum BasicSignatureScheme : ushort
    {
        None = 0,
        RsaPkcs1Sha256 = 1025,
        RsaPkcs1Sha384 = 1281,
        RsaPkcs1Sha512 = 1537,
        EcdsaSecp256r1Sha256 = 1027,
        EcdsaSecp384r1Sha384 = 1283,
        EcdsaSecp521r1Sha512 = 1539,
        Ed25519 = 2055,
        Ed448 = 2056,
        MlDsa44 = 2308,
        MlDsa65 = 2309,
        MlDsa87 = 2310,
        RsaPkcs1Sha1 = 513,
        EcdsaSha1 = 515,
        DsaSha1 = 514,
    }
    internal enum SignatureScheme : ushort
    {
        None = 0,
        RsaPkcs1Sha256 = 1025,
        RsaPkcs1Sha384 = 1281,
        RsaPkcs1Sha512 = 1537,
        EcdsaSecp256r1Sha256 = 1027,
        EcdsaSecp384r1Sha384 = 1283,
        EcdsaSecp521r1Sha512 = 1539,
        /// <summary>
        /// The RSA-PSS schemes occupy 0x0804 to 0x080B and do not follow the hash and signature
        /// byte split of the legacy values.
        /// </summary>
        RsaPssRsaeSha256 = 2052,
        RsaPssRsaeSha384 = 2053,
        RsaPssRsaeSha512 = 2054,
        Ed25519 = 2055,
        Ed448 = 2056,
        RsaPssPssSha256 = 2057,
        RsaPssPssSha384 = 2058,
        RsaPssPssSha512 = 2059,
        MlDsa44 = 2308,
        MlDsa65 = 2309,
        MlDsa87 = 2310,
        RsaPkcs1Sha1 = 513,
        EcdsaSha1 = 515,
        EcdsaBrainpoolP256r1Tls13Sha256 = 2074,
        EcdsaBrainpoolP384r1Tls13Sha384 = 2075,
        EcdsaBrainpoolP512r1Tls13Sha512 = 2076,
    }
#if AXQWA_DIALECT // used by no file; sbobr stands only in axqwa/Rebex.Networking.netstandard2.1.cs, left out (hidden-name dialect)
    internal delegate sbobr ConnectionFactory(System.Net.EndPoint remoteEndPoint, System.Threading.CancellationToken ct);
#endif
    /// <summary>
    /// ByteFlag, ByteToggle and ByteSwitch have identical values but are separate types, so moving
    /// a value between them needs an explicit cast.
    /// </summary>
    internal enum ByteFlag : byte
    {
        Off = 0,
        On = 1,
    }
    internal static class InternalSshOptions
    {
        /// <summary>
        /// These cast bits 21 and 22 into SshOptions (2097152 = 1 &lt;&lt; 21, 4194304 = 1 &lt;&lt;
        /// 22). They stay distinct only while no public SshOptions member uses those bits.
        /// </summary>
        public const Rebex.Net.SshOptions ExtendedOption1 = (Rebex.Net.SshOptions)2097152;
        public const Rebex.Net.SshOptions ExtendedOption2 = (Rebex.Net.SshOptions)4194304;
    }
    internal enum TlsContentType : byte
    {
        /// <summary>
        /// 0 is not a record content type, so Invalid can only mean unset or unrecognised; the real
        /// types are 20 to 23.
        /// </summary>
        Invalid = 0,
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }
    /// <summary>
    /// Values are the one-byte alert description codes. CloseNotify is 0, so
    /// default(TlsAlertDescription) reads as CloseNotify rather than as no alert.
    /// </summary>
    internal enum TlsAlertDescription : byte
    {
        CloseNotify = 0,
        UnexpectedMessage = 10,
        BadRecordMac = 20,
        DecryptionFailed = 21,
        RecordOverflow = 22,
        DecompressionFailure = 30,
        HandshakeFailure = 40,
        NoCertificate = 41,
        BadCertificate = 42,
        UnsupportedCertificate = 43,
        CertificateRevoked = 44,
        CertificateExpired = 45,
        CertificateUnknown = 46,
        IllegalParameter = 47,
        UnknownCa = 48,
        AccessDenied = 49,
        DecodeError = 50,
        DecryptError = 51,
        ExportRestriction = 60,
        ProtocolVersion = 70,
        InsufficientSecurity = 71,
        InternalError = 80,
        UserCanceled = 90,
        NoRenegotiation = 100,
        BadCertificateStatusResponse = 113,
    }
    /// <summary>
    /// No member is 0, so default(TlsAlertLevel) is not a named level and a zeroed field is neither
    /// Warning nor Fatal.
    /// </summary>
    internal enum TlsAlertLevel : byte
    {
        Warning = 1,
        Fatal = 2,
    }
    internal enum EcPointFormat : byte
    {
        Uncompressed = 0,
        AnsiX962CompressedPrime = 1,
        AnsiX962CompressedChar2 = 2,
    }
    internal enum BinaryMode
    {
        First = 0,
        Second = 1,
    }
    internal enum SixStateMode
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5,
    }
    /// <summary>
    /// Several members share a value. SSH reserves 30 to 49 for messages specific to the key
    /// exchange method and 60 to 79 for those specific to the user authentication method. The
    /// number alone does not identify the message: ToString on 30 may return any of its aliases,
    /// and a switch cannot list two aliases of one value as separate cases.
    /// </summary>
    internal enum SshMessageType
    {
        Disconnect = 1,
        Ignore = 2,
        Unimplemented = 3,
        Debug = 4,
        ServiceRequest = 5,
        ServiceAccept = 6,
        ExtInfo = 7,
        KexInit = 20,
        NewKeys = 21,
        KexDhInit = 30,
        KexDhReply = 31,
        KexDhGexRequestOld = 30,
        KexDhGexGroup = 31,
        KexDhGexInit = 32,
        KexDhGexReply = 33,
        KexDhGexRequest = 34,
        KexEcdhInit = 30,
        KexEcdhReply = 31,
        KexGssInit = 30,
        KexGssContinue = 31,
        KexGssComplete = 32,
        KexGssHostKey = 33,
        KexGssError = 34,
        KexGssGroupRequest = 40,
        KexGssGroup = 41,
        UserAuthRequest = 50,
        UserAuthFailure = 51,
        UserAuthSuccess = 52,
        UserAuthBanner = 53,
        UserAuthPublicKeyOk = 60,
        UserAuthPasswordChangeRequest = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse = 61,
        UserAuthGssApiResponse = 60,
        UserAuthGssApiToken = 61,
        UserAuthGssApiExchangeComplete = 63,
        UserAuthGssApiError = 64,
        UserAuthGssApiErrorToken = 65,
        UserAuthGssApiMic = 66,
        GlobalRequest = 80,
        RequestSuccess = 81,
        RequestFailure = 82,
        ChannelOpen = 90,
        ChannelOpenConfirmation = 91,
        ChannelOpenFailure = 92,
        ChannelWindowAdjust = 93,
        ChannelData = 94,
        ChannelExtendedData = 95,
        ChannelEof = 96,
        ChannelClose = 97,
        ChannelRequest = 98,
        ChannelSuccess = 99,
        ChannelFailure = 100,
    }
    internal enum QuaternaryMode : int
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }
    /// <summary>
    /// 1, 2 and 4 are distinct bits, but without [Flags] a combination such as 3 prints as a plain
    /// number.
    /// </summary>
    internal enum OptionLevel
    {
        None = 0,
        Level1 = 1,
        Level2 = 2,
        Level4 = 4,
    }
    internal enum ByteToggle : byte
    {
        Off = 0,
        On = 1,
    }
    internal enum TlsHandshakeType : byte
    {
        HelloRequest = 0,
        ClientHello = 1,
        ServerHello = 2,
        NewSessionTicket = 4,
        EndOfEarlyData = 5,
        EncryptedExtensions = 8,
        Certificate = 11,
        CertificateRequest = 13,
        CertificateVerify = 15,
        Finished = 20,
        KeyUpdate = 24,
        /// <summary>
        /// MessageHash (254) never travels as a real handshake message. TLS 1.3 uses it after a
        /// HelloRetryRequest to replace the first ClientHello in the transcript with a synthetic
        /// message holding that ClientHello's hash.
        /// </summary>
        MessageHash = 254,
        Custom111 = 111,
        Custom112 = 112,
        Custom113 = 113,
        Custom114 = 114,
        Custom115 = 115,
        Custom116 = 116,
        Custom117 = 117,
        Custom118 = 118,
    }
    /// <summary>
    /// Values follow the SSH disconnect codes. Codes 5, 12 and 13 have no member, so a received
    /// value of those casts to an unnamed value and ToString gives the bare number.
    /// </summary>
    internal enum SshDisconnectReason
    {
        HostNotAllowedToConnect = 1,
        ProtocolError = 2,
        KeyExchangeFailed = 3,
        Reserved = 4,
        CompressionError = 6,
        ServiceNotAvailable = 7,
        ProtocolVersionNotSupported = 8,
        HostKeyNotVerifiable = 9,
        ConnectionLost = 10,
        ByApplication = 11,
        NoMoreAuthMethodsAvailable = 14,
        IllegalUserName = 15,
        Other = 16,
    }
    internal enum StepCode
    {
        Step0 = 0,
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4,
        Step5 = 5,
        Step6 = 6,
        Step7 = 7,
        Step8 = 8,
        Step9 = 9,
        Step10 = 10,
        Step11 = 11,
        Step12 = 12,
        Step13 = 13,
        Step14 = 14,
        Step15 = 15,
        Step16 = 16,
        Step17 = 17,
        Step18 = 18,
        Step19 = 19,
    }
    internal enum OperationCode
    {
        Code0 = 0,
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code34 = 34,
        Code35 = 35,
        Code36 = 36,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
    }
    internal enum ByteSwitch : byte
    {
        Off = 0,
        On = 1,
    }
    internal enum BinaryState
    {
        First = 0,
        Second = 1,
    }
    internal enum CompressionMethodId : byte
    {
        Null = 0,
    }
    internal enum SevenStateMode
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5,
        State6 = 6,
    }
    internal enum TernaryMode
    {
        First = 0,
        Second = 1,
        Third = 2,
    }
    [System.Flags]
    internal enum InternalFlags
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag16 = 16,
        /// <summary>
        /// Flag48 is 16 | 32 and Flag768 is 256 | 512, so each overlaps another member. (x &amp;
        /// Flag48) != 0 is true when only Flag16 is set, while (x &amp; Flag48) == Flag48 needs
        /// both bits. Bits 32 and 512 have no member of their own.
        /// </summary>
        Flag48 = 48,
        Flag256 = 256,
        Flag768 = 768,
    }
#if AXQWA_DIALECT // the axqwa dialect's copies of the channel, cipher and parser interfaces (declared again in Rebex.Net.Internal and the other dialects); the types they name stand in no file and only the left-out axqwa files use them
    internal interface IDataSource
    {
        xmhzi<byte> GetBuffer();
        bool IsCompleted { get; }
        long Length { get; }
        bool IsEmpty { get; }
    }
    internal interface IStreamChannel : ldqbu, wuchm, bbfvr, System.IDisposable, System.IAsyncDisposable, lxlvj
    {
        hebml<int> ReadAsync(System.ArraySegment<byte> buffer);
        hebml<int> WriteAsync(System.ArraySegment<byte> buffer);
    }
    internal interface ITlsAeadFactory : ololb, System.IDisposable
    {
        IParameterizedAeadCipher CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, tebig key, klqfg options);
        IParameterizedAeadCipher CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, tebig key);
        ulfla CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, tebig key, klqfg options);
        ulfla CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, tebig key);
    }
    internal interface ITlsCipherFactory : ololb, System.IDisposable
    {
        IKeyedCipher CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, vqqar key, klqfg options);
        IKeyedCipher CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, vqqar key);
        iraqm CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, vqqar key, klqfg options);
        iraqm CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, vqqar key);
    }
    internal interface IMessageParser
    {
        tzdjv<TMessage> Parse<TMessage>(cvgth<byte> data) where TMessage : xfdmg;
        tzdjv<xfdmg> Parse(cvgth<byte> data);
        tzdjv<xfdmg> Parse(cvgth<byte> data, luhlq context);
        tzdjv<xfdmg> Parse(ydnkw reader, luhlq context);
        tzdjv<TMessage> Parse<TMessage>(ydnkw reader, luhlq context) where TMessage : xfdmg;
        tzdjv<xfdmg> ParseUnchecked(cvgth<byte> data);
        tzdjv<xfdmg> ParseUnchecked(ydnkw reader);
        xfdmg ReadMessage(ydnkw reader, luhlq context);
    }
    internal interface IRecordCounter
    {
        ulong Count { get; }
    }
    internal interface ISequenceNumber
    {
        ulong SequenceNumber { get; }
    }
    internal interface ISequenceCounter : ISequenceNumber
    {
        ulong NextSequenceNumber();
    }
    internal interface ITimedReceiver : lxlvj, bbfvr, System.IDisposable, System.IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> WaitAsync(ogtlj request);
        System.Threading.Tasks.Task<int> WaitAsync(ogtlj request, System.TimeSpan timeout);
    }
    internal interface ISshAlgorithmProvider
    {
        bool IsEnabled { get; }
        string[] GetAliases(string name);
        Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(string name);
        bool TryGetDiffieHellmanParameters(int keySize, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
        int[] GetDiffieHellmanKeySizes();
        string[] GetPrimaryNames();
        zewid CreateProvider(string name);
        string[] GetRelatedNames(string name);
        lbxgv CreateKeyExchange(string name, bool isServer);
        string[] GetAlternativeNames(string name);
        rjpgu CreateTransform(string name);
        string[] GetSecondaryNames();
        System.Nullable<int> GetKeyLength(string name);
        string[] GetTertiaryNames();
    }
    /// <summary>
    /// ALPN identifiers are compared as exact byte strings, so these constants must keep their
    /// exact case and spelling; "H2" would not match "h2".
    /// </summary>
    internal static class AlpnProtocolNames
    {
        public const string Http09 = "http/0.9";
        public const string Http10 = "http/1.0";
        public const string Http11 = "http/1.1";
        public const string Spdy1 = "spdy/1";
        public const string Spdy2 = "spdy/2";
        public const string Spdy3 = "spdy/3";
        public const string StunTurn = "stun.turn";
        public const string StunNatDiscovery = "stun.nat-discovery";
        public const string Http2 = "h2";
        public const string Http2Cleartext = "h2c";
        public const string WebRtc = "webrtc";
        public const string ConfidentialWebRtc = "c-webrtc";
        public const string Ftp = "ftp";
        public const string Imap = "imap";
        public const string Pop3 = "pop3";
        public const string ManageSieve = "managesieve";
        public const string Coap = "coap";
        public const string XmppClient = "xmpp-client";
        public const string XmppServer = "xmpp-server";
    }
    internal interface ICertificateValidationContext
    {
        bool HasValidator { get; }
        void ValidateCertificate(Rebex.Net.SslCertificateValidationEventArgs e);
        Rebex.Net.SslSettings Settings { get; }
    }
    internal interface IKeyedCipher : pxbwv, oyxok, System.IDisposable
    {
        void SetKey(fziwt key);
    }
    internal interface IKeyedAeadCipher : IAeadCipher, oyxok, System.IDisposable
    {
        void SetKey(fziwt key);
    }
    internal interface IParameterizedAeadCipher : IAeadCipher, oyxok, System.IDisposable
    {
        void SetParameters(ltbic parameters);
    }
    internal interface IAeadCipher : oyxok, System.IDisposable
    {
        int Process(cvgth<byte> nonce, cvgth<byte> associatedData, cvgth<byte> input, cvgth<byte> output, cvgth<byte> tag);
        void SetSequence(IRecordCounter counter);
    }
    internal interface IChunkConsumer : System.IDisposable
    {
        bool TryConsume(cvgth<byte> data);
        bool TryComplete();
    }
    internal interface IAuthenticationAgentChannel : System.IDisposable
    {
        void Open(Rebex.Net.SshAuthenticationAgentType agentType, int id);
        void Close();
        int Receive(cvgth<byte> buffer);
        int Send(cvgth<byte> buffer);
    }
    internal interface IPrivateKeySource
    {
        string Name { get; }
        string GetDescription();
        global::Rebex.Net.SshPrivateKey GetPrivateKey();
    }
    internal interface ISignatureProvider : System.IDisposable
    {
        bool VerifySignature(jxzdd key, ygovx data, cvgth<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        cvgth<byte> CreateSignature(jxzdd key, ygovx data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
    internal interface ITranscriptHash : System.IDisposable
    {
        ygovx InitialState { get; }
        Rebex.Security.Cryptography.HashingAlgorithmId Algorithm { get; }
        tpvms Provider { get; }
        void Update(cvgth<byte> data);
        ygovx CurrentState { get; }
        ITranscriptHash Clone();
    }
    internal interface ISessionHandler
    {
        System.Threading.Tasks.Task HandleAsync(IMessageChannel channel);
    }
    internal interface IMessageChannel : ldqbu, wuchm, bbfvr, System.IDisposable, System.IAsyncDisposable, lxlvj, ITimedReceiver
    {
        System.Threading.Tasks.Task SendAsync(mnxal message);
        System.Threading.Tasks.Task SendAsync(trvpc message);
        System.Threading.Tasks.Task SendAsync(kcidf message);
        System.Threading.Tasks.Task<int> ReceiveAsync(bqlgf request, ugmod<nyoey> first, ugmod<nyoey> second);
        System.Threading.Tasks.Task<int> ReceiveAsync(bqlgf request, ugmod<nyoey> first, ugmod<nyoey> second, bool wait);
        System.Threading.Tasks.Task<zzinr> ReadMessageAsync();
        System.Threading.Tasks.Task FlushAsync(ugmod<nyoey> items);
    }
    internal interface IChannelFactory : System.IAsyncDisposable
    {
        ituox CreateChannel(ldqbu source, int id, rsjzl options, zjntd handler);
    }
    internal interface IServerSession : System.IAsyncDisposable
    {
        int Id { get; }
        object Tag { get; set; }
        object SyncRoot { get; }
        System.Net.EndPoint LocalEndPoint { get; }
        string Name { get; }
        System.Net.EndPoint RemoteEndPoint { get; }
        Rebex.ILogWriter LogWriter { get; set; }
        ohxru[] GetChannels();
        System.Threading.Tasks.Task CloseAsync();
        System.Threading.Tasks.Task AbortAsync();
        event System.EventHandler<cbsmd<System.Exception>> ErrorOccurred;
        zxdxi Statistics { get; }
        System.DateTime CreatedTime { get; }
        System.DateTime LastActivityTime { get; }
        System.Threading.Tasks.Task Completion { get; }
        System.Exception LastError { get; }
    }
#endif
    internal interface ICommandSource
    {
        System.Threading.Tasks.Task<int> RunAsync();
        string Name { get; }
    }
}
