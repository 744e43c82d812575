/*
 * Curve codes that start at 23 and count up by one, so X25519 is 29.
 */
namespace snsrg
{
internal enum NamedCurveCode
{
Secp256r1 = 23,

Secp384r1,

Secp521r1,

BrainpoolP256r1,

BrainpoolP384r1,

BrainpoolP512r1,

X25519
}
}
