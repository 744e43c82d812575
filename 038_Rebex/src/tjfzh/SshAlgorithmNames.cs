// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Names of SSH algorithms.
	/// </summary>
	internal static class SshAlgorithmNames
	{
		/// <summary>
		/// Every Ecdsa* name below starts with this prefix, including the OID and curve25519 forms,
		/// so a StartsWith test on it matches all of them.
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
		/// Same curve as EcdsaSecp256K1 but named by its OID, the value of AlgorithmOids.Secp256K1.
		/// </summary>
		public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";
		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
		/// <summary>
		/// Every Ecdh* name below starts with this prefix; "ecdh-" and "ecdsa-" differ at their
		/// fourth character, so neither prefix matches the other's names.
		/// </summary>
		public const string EcdhPrefix = "ecdh-";
		public const string EcdhNistP256 = "ecdh-sha2-nistp256";
		public const string EcdhNistP384 = "ecdh-sha2-nistp384";
		public const string EcdhNistP521 = "ecdh-sha2-nistp521";
		public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";
		public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";
		public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";
		public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1";
		/// <summary>
		/// OID-named form of EcdhSecp256K1, built like EcdsaSecp256K1Oid.
		/// </summary>
		public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";
		public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
		public const string SshEd25519 = "ssh-ed25519";
		public const string Curve25519Sha256 = "curve25519-sha256";
		/// <summary>
		/// Bare family names; each sized name extends one by its parameter set, for example
		/// mlkem768.
		/// </summary>
		public const string MlKem = "mlkem";
		public const string MlKem512 = "mlkem512";
		public const string MlKem768 = "mlkem768";
		public const string MlKem1024 = "mlkem1024";
		public const string MlDsa = "mldsa";
		public const string MlDsa44 = "mldsa44";
		public const string MlDsa65 = "mldsa65";
		public const string MlDsa87 = "mldsa87";
		/// <summary>
		/// These two composite names are upper case, unlike the rest, so a case-sensitive
		/// comparison must use them exactly as written.
		/// </summary>
		public const string MlDsa44Ed25519Sha512 = "MLDSA44-Ed25519-SHA512";
		public const string MlDsa87EcdsaP384Sha512 = "MLDSA87-ECDSA-P384-SHA512";
		/// <summary>
		/// The single ML-DSA names put a hyphen before the size, as in ssh-mldsa-44; the composite
		/// ones do not.
		/// </summary>
		public const string SshMlDsa44 = "ssh-mldsa-44";
		public const string SshMlDsa65 = "ssh-mldsa-65";
		public const string SshMlDsa87 = "ssh-mldsa-87";
		public const string SshMlDsa44Ed25519 = "ssh-mldsa44-ed25519";
		public const string SshMlDsa87P384 = "ssh-mldsa87-p384";
		public const string SshDss = "ssh-dss";
		public const string SshRsa = "ssh-rsa";
		public const string Ed25519Sha512 = "ed25519-sha512";
		public const string Rsa = "rsa";
		public const string Dsa = "dsa";
		public const string Dh = "dh";
		public const string Md5 = "md5";
		public const string Sha1 = "sha1";
		public const string Sha2 = "sha2";
		public const string Sha256 = "sha256";
		public const string Sha384 = "sha384";
		public const string Sha512 = "sha512";
		/// <summary>
		/// Concatenating parts with it rebuilds names above: EcdsaPrefix + Sha2 + Separator +
		/// "nistp256" gives ecdsa-sha2-nistp256.
		/// </summary>
		public const string Separator = "-";
		public const string X509SignDss = "x509v3-sign-dss";
		public const string X509SignRsa = "x509v3-sign-rsa";
	}
}
