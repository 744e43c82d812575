/*
 * Holds fixed values shared across the internal code: numbers cast onto public enum types, AEAD
 * size bounds, a 16-slot size pair, and the text names of SSH algorithms and elliptic curves. The
 * ECDSA and ECDH names are built from smaller parts of the same class plus a curve name from
 * CurveNames.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Internal
{
	internal static class InternalSymmetricAlgorithms
	{
		/// <summary>
		/// Casting a bare number gives a value of the public enum type whether or not that enum
		/// names it, so internal code can carry an extra id through a public type. The other
		/// Unlisted constants work the same way.
		/// </summary>
		public const SymmetricKeyAlgorithmId Unlisted = (SymmetricKeyAlgorithmId)7;
	}

	internal static class InternalAsymmetricAlgorithms
	{
		public const AsymmetricKeyAlgorithmId Unlisted = (AsymmetricKeyAlgorithmId)9;
	}

	internal static class InternalSignatureFormats
	{
		public const SignatureFormat Unlisted = (SignatureFormat)3;
	}

	internal static class InternalValidationOptions
	{
		/// <summary>
		/// 65536 and 131072 are single bits 16 and 17, so each can be ORed into a ValidationOptions
		/// value and tested on its own.
		/// </summary>
		public const ValidationOptions ExtendedOption1 = (ValidationOptions)65536;
		public const ValidationOptions ExtendedOption2 = (ValidationOptions)131072;
	}

	internal static class AeadConstants
	{
		/// <summary>
		/// MaxTagSize and BlockSize are both 16, so the longest tag fills exactly one block.
		/// </summary>
		public const int MinTagSize = 8;
		public const int MaxTagSize = 16;
		public const int NonceSize = 12;
		public const int BlockSize = 16;
		public const string TagMismatchMessage = "Authentication tag check failed.";
	}

	internal static class SizeConstants
	{
		/// <summary>
		/// MaxIndex is Count minus one, and 15 has all four low bits set, so any int ANDed with it
		/// falls between 0 and 15. Change both values together.
		/// </summary>
		internal const int MaxIndex = 15;
		internal const int Count = 16;
	}

	internal static class SshAlgorithmNames
	{
		/// <summary>
		/// Full names join the parts: EcdsaPrefix + Sha2 + Separator + CurveNames.NistP256 gives
		/// "ecdsa-sha2-nistp256". The ecdh names follow the same rule.
		/// </summary>
		public const string EcdsaPrefix = "ecdsa-";
		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";
		/// <summary>
		/// The Oid forms put dotted identifier text where the curve name would go, giving a second
		/// spelling for the same algorithm.
		/// </summary>
		public const string EcdsaSecp256k1Oid = "ecdsa-sha2-1.3.132.0.10";
		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
		public const string EcdhPrefix = "ecdh-";
		public const string EcdhNistP256 = "ecdh-sha2-nistp256";
		public const string EcdhNistP384 = "ecdh-sha2-nistp384";
		public const string EcdhNistP521 = "ecdh-sha2-nistp521";
		public const string EcdhBrainpoolP256 = "ecdh-sha2-brainpoolp256r1";
		public const string EcdhBrainpoolP384 = "ecdh-sha2-brainpoolp384r1";
		public const string EcdhBrainpoolP512 = "ecdh-sha2-brainpoolp512r1";
		public const string EcdhSecp256k1 = "ecdh-sha2-secp256k1";
		public const string EcdhSecp256k1Oid = "ecdh-sha2-1.3.132.0.10";
		public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
		public const string SshEd25519 = "ssh-ed25519";
		public const string Curve25519Sha256 = "curve25519-sha256";
		public const string MlKem = "mlkem";
		public const string MlKem512 = "mlkem512";
		public const string MlKem768 = "mlkem768";
		public const string MlKem1024 = "mlkem1024";
		public const string MlDsa = "mldsa";
		public const string MlDsa44 = "mldsa44";
		public const string MlDsa65 = "mldsa65";
		public const string MlDsa87 = "mldsa87";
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
		public const string Separator = "-";
		public const string X509SignDss = "x509v3-sign-dss";
		public const string X509SignRsa = "x509v3-sign-rsa";
	}

	internal static class CurveNames
	{
		public const string None = "none";
		public const string NistP256 = "nistp256";
		public const string NistP384 = "nistp384";
		public const string NistP521 = "nistp521";
		public const string BrainpoolP256 = "brainpoolp256r1";
		public const string BrainpoolP384 = "brainpoolp384r1";
		public const string BrainpoolP512 = "brainpoolp512r1";
		public const string Secp256k1 = "secp256k1";
		/// <summary>
		/// Secp256r1 and NistP256, like the 384 and 521 pairs, name one curve twice, yet as strings
		/// they never compare equal.
		/// </summary>
		public const string Secp256r1 = "secp256r1";
		public const string Secp384r1 = "secp384r1";
		public const string Secp521r1 = "secp521r1";
		public const string Curve25519 = "curve25519";
		public const string X25519 = "x25519";
		public const string Ed25519 = "ed25519";
	}
}
