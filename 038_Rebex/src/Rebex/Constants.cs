/*
 * Collects the string spellings used for elliptic curves, SSH key, signature and key-exchange
 * algorithms, and ML-KEM parameter sets, plus two integer compression limits. Other code can
 * compare against a single shared spelling.
 */
namespace Rebex
{
	internal static class CurveNames
	{
		/// <summary>
		/// All curve names are lowercase, so an ordinal comparison with mixed-case input will not
		/// match them.
		/// </summary>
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

	internal static class SshAlgorithmNames
	{
		/// <summary>
		/// Every Ecdsa* constant below starts with EcdsaPrefix and every Ecdh* constant starts with
		/// EcdhPrefix, so one StartsWith check covers each group. The pieces also concatenate to
		/// the full names: "ecdsa-" + Sha2 + Separator + CurveNames.NistP256 gives
		/// "ecdsa-sha2-nistp256".
		/// </summary>
		public const string EcdsaPrefix = "ecdsa-";
		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
		/// <summary>
		/// Gives the curve as a dotted object identifier instead of a name. Both spellings exist
		/// for ECDSA and for ECDH, so a lookup that must accept either form has to check both
		/// constants.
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
		public const string SshEd25519 = "ssh-ed25519";
		public const string Curve25519Sha256 = "curve25519-sha256";
		public const string MLKemPrefix = "mlkem";
		public const string MLKem512 = "mlkem512";
		public const string MLKem768 = "mlkem768";
		public const string MLKem1024 = "mlkem1024";
		/// <summary>
		/// MLDsaPrefix matches MLDsa44, MLDsa65 and MLDsa87 but not the SshMLDsa* names, which
		/// begin with "ssh-". MLKemPrefix likewise matches the three MLKem* names.
		/// </summary>
		public const string MLDsaPrefix = "mldsa";
		public const string MLDsa44 = "mldsa44";
		public const string MLDsa65 = "mldsa65";
		public const string MLDsa87 = "mldsa87";
		public const string SshMLDsa44 = "ssh-mldsa44";
		public const string SshMLDsa65 = "ssh-mldsa65";
		public const string SshMLDsa87 = "ssh-mldsa87";
		public const string SshDss = "ssh-dss";
		public const string SshRsa = "ssh-rsa";
		public const string Ed25519Sha512 = "ed25519-sha512";
		public const string Rsa = "rsa";
		public const string Dsa = "dsa";
		public const string DiffieHellman = "dh";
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

	internal static class MLKemNames
	{
		/// <summary>
		/// These differ from the SshAlgorithmNames.MLKem* values only by letter case ("MLKem512"
		/// against "mlkem512"), so an ordinal comparison between the two sets fails.
		/// </summary>
		public const string MLKem512 = "MLKem512";
		public const string MLKem768 = "MLKem768";
		public const string MLKem1024 = "MLKem1024";
	}

	internal static class CompressionConstants
	{
		/// <summary>
		/// BitsLimit is one greater than MaxBits.
		/// </summary>
		internal const int MaxBits = 15;
		internal const int BitsLimit = 16;
	}
}
