/*
 * Lists key-exchange groups by their TLS numeric codes, with None as zero meaning no group.
 */
namespace ccwsx
{
    /// <summary>
    /// The ushort backing matches the two-byte size of these codes, so no value may exceed 65535.
    /// </summary>
    internal enum NamedGroup : ushort
    {
        None = 0,
        Secp256r1 = 23,
        Secp384r1 = 24,
        Secp521r1 = 25,
        X25519 = 29,
        BrainpoolP256r1Tls13 = 31,
        BrainpoolP384r1Tls13 = 32,
        BrainpoolP512r1Tls13 = 33,
        Ffdhe2048 = 256,
        Ffdhe3072 = 257,
        Ffdhe4096 = 258,
        Ffdhe6144 = 259,
        Ffdhe8192 = 260,
    }
}
