/*
 * Int codes for named elliptic curves, 23 to 29, as used in TLS supported-groups lists.
 */
namespace tomjb;

internal enum NamedCurve : int
{
    Secp256r1 = 23,
    Secp384r1 = 24,
    Secp521r1 = 25,
    BrainpoolP256r1 = 26,
    BrainpoolP384r1 = 27,
    BrainpoolP512r1 = 28,
    X25519 = 29
}
