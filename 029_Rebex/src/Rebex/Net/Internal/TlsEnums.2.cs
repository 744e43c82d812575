/*
 * Defines TLS wire codes as enums whose underlying types match their field widths. Named groups,
 * protocol versions and signature schemes are two bytes. Content types and point formats are one
 * byte. Handshake stage and key phase are int values used inside the engine.
 */
namespace Rebex.Net.Internal
{
    /// <summary>
    /// Members are not declared in numeric order. Enum.GetValues returns them sorted by value, so
    /// SecP256r1MLKEM768 (4587) comes before X25519MLKEM768 (4588).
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
        X25519MLKEM768 = 4588,
        SecP256r1MLKEM768 = 4587,
        SecP384r1MLKEM1024 = 4589,
    }

    /// <summary>
    /// Each value is the two version bytes read as one number. For example, Tls12 = 771 = 0x0303
    /// (major 3, minor 3), and Tls13 = 772 = 0x0304.
    /// </summary>
    internal enum ProtocolVersion : ushort
    {
        None = 0,
        Tls10 = 769,
        Tls11 = 770,
        Tls12 = 771,
        Tls13 = 772,
    }

    /// <summary>
    /// No member is 0, so default(ContentType) is a value with no name.
    /// </summary>
    internal enum ContentType : byte
    {
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }

    internal enum HandshakeStage : int
    {
        Initial = 0,
        Stage1 = 1,
        Stage2 = 2,
        Stage3 = 3,
        Stage4 = 4,
        Stage5 = 5,
        Stage6 = 6,
        Stage7 = 7,
        Stage8 = 8,
        Stage9 = 9,
        Stage10 = 10,
        Stage11 = 11,
        Stage12 = 12,
        Stage13 = 13,
        Stage14 = 14,
        Stage15 = 15,
        Stage16 = 16,
        Stage17 = 17,
        Stage18 = 18,
        Stage19 = 19,
    }

    /// <summary>
    /// Unknown = 255 lies outside the 0–2 range of the named formats.
    /// </summary>
    internal enum PointFormat : byte
    {
        Uncompressed = 0,
        CompressedPrime = 1,
        CompressedChar2 = 2,
        Unknown = 255,
    }

    /// <summary>
    /// The older schemes put the hash in the high byte and the signature in the low byte. For
    /// example, RsaPkcs1Sha256 = 1025 = 0x0401, and DsaSha1 = 514 = 0x0202.
    /// </summary>
    internal enum SignatureScheme : ushort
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
        RsaPssRsaeSha256 = 2308,
        RsaPssRsaeSha384 = 2309,
        RsaPssRsaeSha512 = 2310,
        RsaPkcs1Sha1 = 513,
        EcdsaSha1 = 515,
        DsaSha1 = 514,
    }

    /// <summary>
    /// Initial is 0, so a key phase field that has never been assigned reads as Initial.
    /// </summary>
    internal enum KeyPhase : int
    {
        Initial = 0,
        Handshake = 1,
        Application = 2,
    }
}
