/*
 * Holds the lowercase curve-name strings as internal constants. Because they are const, the C#
 * compiler copies each value into every place that uses it. Three names cover the NIST P curves
 * and three the Brainpool r1 curves, alongside secp names and the 25519 family.
 */
using System.Security.Cryptography;

// ReSharper disable ArrangeObjectCreationWhenTypeEvident
// ReSharper disable InconsistentNaming

namespace swhhl
{
	internal static class CurveNames
	{
		internal const string None = "none";
		internal const string NistP256 = "nistp256";
		internal const string NistP384 = "nistp384";
		internal const string NistP521 = "nistp521";
		internal const string BrainpoolP256R1 = "brainpoolp256r1";
		internal const string BrainpoolP384R1 = "brainpoolp384r1";
		internal const string BrainpoolP512R1 = "brainpoolp512r1";
		internal const string Secp256K1 = "secp256k1";
		internal const string Secp256R1 = "secp256r1";
		internal const string Secp384R1 = "secp384r1";
		internal const string Secp521R1 = "secp521r1";
		internal const string Curve25519 = "curve25519";
		internal const string X25519 = "x25519";
		internal const string Ed25519 = "ed25519";
	}
}
