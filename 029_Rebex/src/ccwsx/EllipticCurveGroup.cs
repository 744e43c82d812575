/*
 * Curve identifiers numbered 23 through 29; zero has no name, so the default value is unnamed.
 */
namespace ccwsx
{
	internal enum EllipticCurveGroup : int
	{
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		BrainpoolP256r1 = 26,
		BrainpoolP384r1 = 27,
		BrainpoolP512r1 = 28,
		X25519 = 29
	}
}
