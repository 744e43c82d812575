/*
 * Groups compile-time constants used across the library: SSH algorithm names, curve names, byte
 * limits, one hashing id and AEAD sizes. Nothing here runs, so callers compare against these
 * values or build names from them.
 */
namespace Rebex.Internal
{
	/// <summary>
	/// MaxIndex is Count minus one, so valid indexes run from 0 through 15 in a 16-element block.
	/// </summary>
	internal static class ByteLimits
	{
		internal const int MaxIndex = 15;
		internal const int Count = 16;
	}

	/// <summary>
	/// Most ECDSA and ECDH names join a prefix, "sha2-" and a CurveNames value; for example,
	/// EcdsaPrefix + "sha2-" + CurveNames.NistP256 gives EcdsaNistP256. When adding a curve, keep
	/// both tables in step.
	/// </summary>
	internal static class SshAlgorithmNames
	{
		public const string EcdsaPrefix = "ecdsa-";
		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
		/// <summary>
		/// Unlike its neighbours, this form puts a dotted object identifier where the curve name
		/// would go, so building the name from the curve name alone won't produce it.
		/// </summary>
		public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";
		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
		public const string EcdhPrefix = "ecdh-";
		public const string EcdhNistP256 = "ecdh-sha2-nistp256";
		public const string EcdhNistP384 = "ecdh-sha2-nistp384";
		public const string EcdhNistP521 = "ecdh-sha2-nistp521";
		public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";
		public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";
		public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";
		public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1";
		public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";
		public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
		public const string Ed25519 = "ssh-ed25519";
		public const string Curve25519Sha256 = "curve25519-sha256";
		public const string Dss = "ssh-dss";
		public const string Rsa = "ssh-rsa";
		public const string Ed25519Sha512 = "ed25519-sha512";
		public const string RsaName = "rsa";
		public const string DsaName = "dsa";
		public const string DiffieHellmanName = "dh";
		public const string Md5 = "md5";
		public const string Sha1 = "sha1";
		public const string Sha2 = "sha2";
		public const string Sha256 = "sha256";
		public const string Sha384 = "sha384";
		public const string Sha512 = "sha512";
		public const string Separator = "-";
		public const string X509SignDss = "x509v3-sign-dss";
		public const string X509SignRsa = "x509v3-sign-rsa";
	}

	/// <summary>
	/// Gives SHA-224 a named constant so code can refer to that hashing algorithm through this
	/// type.
	/// </summary>
	internal static class Sha224Provider
	{
		public const Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA224;
	}

	internal static class CurveNames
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

	internal static class AeadConstants
	{
		public const int MinimumTagSize = 8;
		public const int MaximumTagSize = 16;
		public const int NonceSize = 12;
		/// <summary>
		/// TagSize equals MaximumTagSize, and MinimumTagSize sets the lower bound for shorter tags.
		/// </summary>
		public const int TagSize = 16;
		public const string AuthenticationFailedMessage = "Authentication tag check failed.";
	}
}
