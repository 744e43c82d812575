/*
 * Holds compile-time constants: enum values cast from raw integers, AEAD sizes and a tag-check
 * error message, lowercase curve names, and dotted-decimal object identifier strings. Because
 * these are const, each value is substituted at every use site, so a changed value only reaches
 * code that is recompiled with it. Some identifiers appear under two names with the same string.
 */
using Rebex.Security.Cryptography;

namespace tomjb;

internal static class InternalSignatureFormats
{
	/// <summary>
	/// C# allows casting any integer to an enum type, so this yields SignatureFormat value 3
	/// whether or not the enum names it. The same holds for the key algorithm casts below.
	/// </summary>
	public const SignatureFormat Rs = (SignatureFormat)3;
}

internal static class InternalAsymmetricKeyAlgorithmIds
{
	public const AsymmetricKeyAlgorithmId ExtraAlgorithm1 = (AsymmetricKeyAlgorithmId)9;
	public const AsymmetricKeyAlgorithmId ExtraAlgorithm2 = (AsymmetricKeyAlgorithmId)10;
}

internal static class InternalSymmetricKeyAlgorithmIds
{
	public const SymmetricKeyAlgorithmId ExtraAlgorithm = (SymmetricKeyAlgorithmId)7;
}

internal static class AeadConstants
{
	/// <summary>
	/// Tags range from 8 to 16 bytes, and TagLength equals the maximum. The nonce length is a
	/// constant 12 bytes.
	/// </summary>
	public const int MinimumTagLength = 8;
	public const int MaximumTagLength = 16;
	public const int NonceLength = 12;
	public const int TagLength = 16;
	public const string TagCheckFailedMessage = "Authentication tag check failed.";
}

/// <summary>
/// With == or string.Equals and no comparer, comparisons with these names are ordinal and
/// case-sensitive, so a name like "NISTP256" would not match.
/// </summary>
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
	/// <summary>
	/// curve25519 and x25519 are separate strings, so an equality test against one never matches
	/// the other.
	/// </summary>
	public const string Curve25519 = "curve25519";
	public const string X25519 = "x25519";
	public const string Ed25519 = "ed25519";
}

/// <summary>
/// Each value is an ASN.1 object identifier written as dot-separated decimal arcs. The strings must
/// match exactly, so "1.3.14.3.2.026" is not equal to Sha1.
/// </summary>
internal static class ObjectIdentifiers
{
	public const string DesEde3Cbc = "1.2.840.113549.3.7";
	public const string DesCbc = "1.3.14.3.2.7";
	public const string Rc2Cbc = "1.2.840.113549.3.2";
	public const string Rc4 = "1.2.840.113549.3.4";
	public const string Dsa = "1.2.840.10040.4.1";
	public const string DsaWithSha1 = "1.2.840.10040.4.3";
	public const string Md4 = "1.2.840.113549.2.4";
	public const string Md5 = "1.2.840.113549.2.5";
	public const string Sha1 = "1.3.14.3.2.26";
	public const string HmacSha1 = "1.2.840.113549.2.7";
	public const string HmacSha224 = "1.2.840.113549.2.8";
	public const string HmacSha256 = "1.2.840.113549.2.9";
	public const string HmacSha384 = "1.2.840.113549.2.10";
	public const string HmacSha512 = "1.2.840.113549.2.11";
	public const string Sha224 = "2.16.840.1.101.3.4.2.4";
	public const string Sha256 = "2.16.840.1.101.3.4.2.1";
	public const string Sha384 = "2.16.840.1.101.3.4.2.2";
	public const string Sha512 = "2.16.840.1.101.3.4.2.3";
	/// <summary>
	/// Identifiers beginning 1.3.6.1.4.1, here and below, sit under the private-enterprise arc
	/// rather than a standards arc.
	/// </summary>
	public const string CustomAlgorithm = "1.3.6.1.4.1.51682.42.1";
	public const string CustomKeyAlgorithm1 = "1.3.6.1.4.1.51682.84.1";
	public const string CustomKeyAlgorithm2 = "1.3.6.1.4.1.51682.84.2";
	public const string RsaEncryption = "1.2.840.113549.1.1.1";
	public const string Md2WithRsa = "1.2.840.113549.1.1.2";
	public const string Md4WithRsa = "1.2.840.113549.1.1.3";
	public const string Md5WithRsa = "1.2.840.113549.1.1.4";
	public const string Sha1WithRsa = "1.2.840.113549.1.1.5";
	public const string RsaPss = "1.2.840.113549.1.1.10";
	public const string RsaOaep = "1.2.840.113549.1.1.7";
	public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";
	public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";
	public const string Sha256WithRsa = "1.2.840.113549.1.1.11";
	public const string Sha384WithRsa = "1.2.840.113549.1.1.12";
	public const string Sha512WithRsa = "1.2.840.113549.1.1.13";
	public const string Sha224WithRsa = "1.2.840.113549.1.1.14";
	public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";
	public const string X25519 = "1.3.101.110";
	public const string Ed25519 = "1.3.101.112";
	public const string Ed448 = "1.3.101.113";
	public const string EcdsaWithSha1 = "1.2.840.10045.4.1";
	public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";
	public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";
	public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";
	public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";
	public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";
	public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";
	public const string EcPublicKey = "1.2.840.10045.2.1";
	/// <summary>
	/// The AES arcs step by 20 with key size: CBC is .2, .22 and .42, and GCM is .6, .26 and .46,
	/// for 128, 192 and 256-bit keys.
	/// </summary>
	public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
	public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
	public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
	public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
	public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
	public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
	public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
	public const string BotanAlgorithm1 = "1.3.6.1.4.1.25258.3.3";
	public const string BotanAlgorithm2 = "1.3.6.1.4.1.25258.3.2.5";
	public const string BotanAlgorithm3 = "1.3.6.1.4.1.25258.3.102";
	public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
	public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
	public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
	public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
	/// <summary>
	/// ML-KEM identifiers share the 2.16.840.1.101.3.4.4 arc and ML-DSA identifiers the
	/// 2.16.840.1.101.3.4.3 arc, with one number per parameter set.
	/// </summary>
	public const string MlKem512 = "2.16.840.1.101.3.4.4.1";
	public const string MlKem768 = "2.16.840.1.101.3.4.4.2";
	public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";
	public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
	public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
	public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
	public const string CompositeSignature1 = "1.3.6.1.5.5.7.6.39";
	public const string CompositeSignature2 = "1.3.6.1.5.5.7.6.49";
	/// <summary>
	/// NistP256, NistP384 and NistP521 hold the same strings as Secp256R1, Secp384R1 and Secp521R1.
	/// A reverse lookup from identifier to name would therefore find two names, and a switch on
	/// these constants cannot list both members of a pair as separate cases.
	/// </summary>
	public const string NistP256 = "1.2.840.10045.3.1.7";
	public const string NistP384 = "1.3.132.0.34";
	public const string NistP521 = "1.3.132.0.35";
	public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";
	public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";
	public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";
	public const string Secp256K1 = "1.3.132.0.10";
	public const string Secp256R1 = "1.2.840.10045.3.1.7";
	public const string Secp384R1 = "1.3.132.0.34";
	public const string Secp521R1 = "1.3.132.0.35";
	public const string Mgf1 = "1.2.840.113549.1.1.8";
	public const string PSpecified = "1.2.840.113549.1.1.9";
	public const string ContentType = "1.2.840.113549.1.9.3";
	public const string TimestampTokenInfo = "1.2.840.113549.1.9.16.1.4";
	/// <summary>
	/// PBE identifiers come from two arcs, 1.2.840.113549.1.5 and 1.2.840.113549.1.12.1. In the
	/// second arc the last numbers run 1, 2, 5, 6, 3, 4 in declaration order, which has no effect
	/// because each value is explicit.
	/// </summary>
	public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";
	public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";
	public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";
	public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";
	public const string PbeWithSha1And128BitRc4 = "1.2.840.113549.1.12.1.1";
	public const string PbeWithSha1And40BitRc4 = "1.2.840.113549.1.12.1.2";
	public const string PbeWithSha1And128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
	public const string PbeWithSha1And40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
	public const string PbeWithSha1And3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
	public const string PbeWithSha1And2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
	public const string ExtendedKeyUsage = "2.5.29.37";
}
