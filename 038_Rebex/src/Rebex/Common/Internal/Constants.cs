/*
 * Groups fixed strings and sizes. The SSH algorithm names have ECDSA and ECDH families that share
 * curve suffixes. The GCM block, nonce and tag lengths are in bytes, and the default AEAD
 * algorithm id is a raw SymmetricKeyAlgorithmId value.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Common.Internal
{
	internal static class SshAlgorithmNameConstants
	{
		/// <summary>
		/// Every ECDSA name below starts with EcdsaPrefix, so a prefix test selects the whole
		/// family; the Oid variant spells the curve as a dotted object identifier rather than by
		/// name.
		/// </summary>
		public const string EcdsaPrefix = "ecdsa-";
		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";
		public const string EcdsaSecp256k1Oid = "ecdsa-sha2-1.3.132.0.10";
		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
		/// <summary>
		/// The ECDH names repeat the ECDSA curve suffixes after EcdhPrefix, e.g. EcdhNistP256
		/// differs from EcdsaNistP256 only in that prefix.
		/// </summary>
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
		public const string Ed25519 = "ssh-ed25519";
		public const string Curve25519Sha256 = "curve25519-sha256";
		public const string Dss = "ssh-dss";
		public const string Rsa = "ssh-rsa";
		public const string Ed25519Sha512 = "ed25519-sha512";
		public const string RsaShort = "rsa";
		public const string DsaShort = "dsa";
		public const string DiffieHellmanShort = "dh";
		public const string Md5 = "md5";
		public const string Sha1 = "sha1";
		public const string Sha2 = "sha2";
		public const string Sha256 = "sha256";
		public const string Sha384 = "sha384";
		public const string Sha512 = "sha512";
		/// <summary>
		/// Separator is the dash used inside the names above, e.g. RsaShort + Separator + Sha256
		/// concatenates to "rsa-sha256".
		/// </summary>
		public const string Separator = "-";
		/// <summary>
		/// The X.509 names follow their own pattern, "x509v3-sign-" plus the key type, and do not
		/// start with either prefix above.
		/// </summary>
		public const string X509Dss = "x509v3-sign-dss";
		public const string X509Rsa = "x509v3-sign-rsa";
	}

	internal static class GcmConstants
	{
		/// <summary>
		/// All values are in bytes: BlockSize 16 is 128 bits, NonceSize 12 is 96 bits, TagSize 16
		/// is the full 128-bit tag and MinimumTagSize 8 is 64 bits.
		/// </summary>
		public const int MinimumTagSize = 8;
		public const int BlockSize = 16;
		public const int NonceSize = 12;
		public const int TagSize = 16;
		public const string AuthenticationTagMismatchMessage = "Authentication tag check failed.";
	}

	internal static class AeadAlgorithms
	{
		/// <summary>
		/// Cast from the raw number 7, so this stays tied to SymmetricKeyAlgorithmId only by value;
		/// renumbering that enum changes which algorithm this default selects.
		/// </summary>
		public const SymmetricKeyAlgorithmId DefaultAlgorithm = (SymmetricKeyAlgorithmId)7;
	}
}
