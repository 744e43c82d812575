namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// The lowercase strings are compared as exact identifiers; the three SecpNNNR1 names are
	/// aliases, so lookups should accept both spellings for the same curve.
	/// </summary>
	internal static class EllipticCurveName
	{
		public const string None = "none";
		public const string NistP256 = "nistp256";
		public const string NistP384 = "nistp384";
		public const string NistP521 = "nistp521";
		public const string Brainpool256R1 = "brainpoolp256r1";
		public const string Brainpool384R1 = "brainpoolp384r1";
		public const string Brainpool512R1 = "brainpoolp512r1";
		public const string Secp256K1 = "secp256k1";

		/// <summary>
		/// Always synonym for <see cref="NistP256"/>.
		/// </summary>
		public const string Secp256R1 = "secp256r1";

		/// <summary>
		/// Always synonym for <see cref="NistP384"/>.
		/// </summary>
		public const string Secp384R1 = "secp384r1";

		/// <summary>
		/// Always synonym for <see cref="NistP521"/>.
		/// </summary>
		public const string Secp521R1 = "secp521r1";

		/// <summary>
		/// Curve25519 and X25519 are distinct constants, so code matching on key agreement names
		/// must decide whether to handle both.
		/// </summary>
		public const string Curve25519 = "curve25519";
		public const string X25519 = "x25519";
		public const string Ed25519 = "ed25519";
	}
}
