/*
 * Declares shared crypto plumbing: a contract for turning a PrivateKeyInfo into bytes and back,
 * lowercase string constants naming elliptic curves, and a generic delegate that processes an
 * array segment and returns an int.
 */
using System;

namespace Rebex.Security.Cryptography.Internal
{
	interface IPrivateKeyInfoCodec
	{
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);
		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo keyInfo);
	}

	/// <summary>
	/// All values are lowercase, so ordinal comparisons against them match only lowercase input.
	/// </summary>
	static class EllipticCurveNames
	{
		public const string None = "none";
		public const string NistP256 = "nistp256";
		public const string NistP384 = "nistp384";
		public const string NistP521 = "nistp521";
		public const string BrainpoolP256R1 = "brainpoolp256r1";
		public const string BrainpoolP384R1 = "brainpoolp384r1";
		public const string BrainpoolP512R1 = "brainpoolp512r1";
		public const string Secp256K1 = "secp256k1";
		public const string Secp256R1 = "secp256r1";
		public const string Secp384R1 = "secp384r1";
		public const string Secp521R1 = "secp521r1";
		public const string Curve25519 = "curve25519";
		public const string X25519 = "x25519";
		public const string Ed25519 = "ed25519";
	}

	/// <summary>
	/// Each implementation decides what the returned int means.
	/// </summary>
	delegate int SegmentHandler<T>(ArraySegment<T> segment);
}
