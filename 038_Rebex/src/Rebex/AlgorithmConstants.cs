/*
 * Gives names to the algorithm identifiers the library compares and emits, all as compile-time
 * constants. These are extra enum values cast from integers, short curve names, SSH algorithm name
 * strings and dotted object identifiers. Every member is a const, so each can serve as a switch
 * case label or an attribute argument. None of the classes holds state or has methods.
 */
using Rebex.Security.Cryptography;

namespace Rebex;

/// <summary>
/// Holds an extra SignatureFormat value so that callers can use a name instead of repeating a bare
/// cast.
/// </summary>
internal static class AdditionalSignatureFormats
{
	/// <summary>
	/// C# does not check casts from an integer to an enum, so this constant is a valid
	/// SignatureFormat whether or not that enum declares a member for 3.
	/// </summary>
	public const SignatureFormat Extended = (SignatureFormat)3;
}

internal static class AdditionalKeyAlgorithms
{
	/// <summary>
	/// First and Second are the neighbouring underlying values 9 and 10. Like Extended, they come
	/// from unchecked casts, so only equality with these exact numbers identifies them.
	/// </summary>
	public const AsymmetricKeyAlgorithmId First = (AsymmetricKeyAlgorithmId)9;
	public const AsymmetricKeyAlgorithmId Second = (AsymmetricKeyAlgorithmId)10;
}

internal static class AdditionalSymmetricAlgorithms
{
	public const SymmetricKeyAlgorithmId Extra = (SymmetricKeyAlgorithmId)7;
}

/// <summary>
/// Curve names are lower-case strings. The NIST-style and SEC-style names of one curve are
/// different strings here (nistp256 against secp256r1), so a string comparison treats them as
/// different even though Oids gives both the same identifier.
/// </summary>
internal static class CurveNames
{
	/// <summary>
	/// None is the literal text "none", not null or empty, so a check for it has to compare the
	/// string.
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
	/// <summary>
	/// Curve25519 and X25519 are separate strings, so code that recognizes one name does not match
	/// the other by comparison.
	/// </summary>
	public const string Curve25519 = "curve25519";
	public const string X25519 = "x25519";
	public const string Ed25519 = "ed25519";
}

/// <summary>
/// The composite names match the concatenation of the pieces in this class and CurveNames. For
/// example, EcdsaPrefix + Sha2 + Separator + CurveNames.NistP256 gives "ecdsa-sha2-nistp256", which
/// equals EcdsaNistP256.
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
	/// This variant puts the dotted identifier "1.3.132.0.10" where the curve name would go. That
	/// text equals Oids.Secp256K1, so this curve has two ECDSA names: one with the curve name and
	/// one with its identifier.
	/// </summary>
	public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";
	public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
	/// <summary>
	/// The ECDH names mirror the ECDSA names one for one, with "ecdh-" in place of "ecdsa-".
	/// EcdhSecp256K1Oid likewise repeats the secp256k1 identifier.
	/// </summary>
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
	/// <summary>
	/// The bare ML-KEM and ML-DSA names join the family and the parameter set with no separator.
	/// For example, MlKem + "768" gives MlKem768 ("mlkem768").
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
	/// These two composite names are the only upper-case entries. An ordinal, case-sensitive
	/// comparison with "mldsa44-ed25519-sha512" does not match MlDsa44Ed25519Sha512.
	/// </summary>
	public const string MlDsa44Ed25519Sha512 = "MLDSA44-Ed25519-SHA512";
	public const string MlDsa87EcdsaP384Sha512 = "MLDSA87-ECDSA-P384-SHA512";
	/// <summary>
	/// The plain SSH ML-DSA names put a hyphen before the number ("ssh-mldsa-44"). The composite
	/// SSH names keep the number attached ("ssh-mldsa44-ed25519"), so one pattern cannot derive
	/// both.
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
	/// This is the hyphen that joins the parts of the composite names above.
	/// </summary>
	public const string Separator = "-";
	public const string X509v3SignDss = "x509v3-sign-dss";
	public const string X509v3SignRsa = "x509v3-sign-rsa";
}

/// <summary>
/// Object identifiers are kept as dotted-decimal strings and compared as exact text.
/// </summary>
internal static class Oids
{
	public const string TripleDesCbc = "1.2.840.113549.3.7";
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
	public const string Vendor42_1 = "1.3.6.1.4.1.51682.42.1";
	public const string Vendor84_1 = "1.3.6.1.4.1.51682.84.1";
	public const string Vendor84_2 = "1.3.6.1.4.1.51682.84.2";
	public const string Rsa = "1.2.840.113549.1.1.1";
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
	public const string EcdsaShake128 = "1.3.6.1.5.5.7.6.32";
	public const string EcdsaShake256 = "1.3.6.1.5.5.7.6.33";
	public const string EcPublicKey = "1.2.840.10045.2.1";
	public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
	/// <summary>
	/// Within each AES mode the key-size variants step by 20 in the last arc: CBC uses 2, 22 and
	/// 42, and GCM uses 6, 26 and 46, for 128, 192 and 256 bits.
	/// </summary>
	public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
	public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
	public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
	public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
	public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
	public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
	public const string TwofishCbc = "1.3.6.1.4.1.25258.3.3";
	public const string BotanCipher2_5 = "1.3.6.1.4.1.25258.3.2.5";
	public const string TwofishGcm = "1.3.6.1.4.1.25258.3.102";
	public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
	public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
	public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
	public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
	/// <summary>
	/// The ML-KEM identifiers run 4.4.1 to 4.4.3 and the ML-DSA identifiers run 4.3.17 to 4.3.19,
	/// in the same order as the 512/768/1024 and 44/65/87 parameter sets.
	/// </summary>
	public const string MlKem512 = "2.16.840.1.101.3.4.4.1";
	public const string MlKem768 = "2.16.840.1.101.3.4.4.2";
	public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";
	public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
	public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
	public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
	public const string MlDsa44Ed25519 = "1.3.6.1.5.5.7.6.39";
	public const string MlDsa87EcdsaP384 = "1.3.6.1.5.5.7.6.49";
	public const string NistP256 = "1.2.840.10045.3.1.7";
	public const string NistP384 = "1.3.132.0.34";
	public const string NistP521 = "1.3.132.0.35";
	public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";
	public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";
	public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";
	public const string Secp256K1 = "1.3.132.0.10";
	/// <summary>
	/// The three SEC names repeat the NIST values: Secp256R1 equals NistP256, Secp384R1 equals
	/// NistP384 and Secp521R1 equals NistP521. A switch that uses both names of a pair as case
	/// labels fails to compile, because C# rejects duplicate constant case labels.
	/// </summary>
	public const string Secp256R1 = "1.2.840.10045.3.1.7";
	public const string Secp384R1 = "1.3.132.0.34";
	public const string Secp521R1 = "1.3.132.0.35";
	/// <summary>
	/// Mgf1 and PSpecified are the PKCS #1 identifiers that appear inside RSA-PSS and RSA-OAEP
	/// parameter structures, not as top-level key or signature algorithms.
	/// </summary>
	public const string Mgf1 = "1.2.840.113549.1.1.8";
	public const string PSpecified = "1.2.840.113549.1.1.9";
	public const string ContentType = "1.2.840.113549.1.9.3";
	public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
	/// <summary>
	/// The Pbe entries come from two standards: the 1.5.x arcs are PKCS #5 schemes and the 1.12.1.x
	/// arcs are PKCS #12 schemes.
	/// </summary>
	public const string PbeMd5Des = "1.2.840.113549.1.5.3";
	public const string PbeMd5Rc2 = "1.2.840.113549.1.5.6";
	public const string PbeSha1Des = "1.2.840.113549.1.5.10";
	public const string PbeSha1Rc2 = "1.2.840.113549.1.5.11";
	public const string PbeSha128BitRc4 = "1.2.840.113549.1.12.1.1";
	public const string PbeSha40BitRc4 = "1.2.840.113549.1.12.1.2";
	public const string PbeSha128BitRc2 = "1.2.840.113549.1.12.1.5";
	public const string PbeSha40BitRc2 = "1.2.840.113549.1.12.1.6";
	public const string PbeSha3KeyTripleDes = "1.2.840.113549.1.12.1.3";
	public const string PbeSha2KeyTripleDes = "1.2.840.113549.1.12.1.4";
	/// <summary>
	/// This is the X.509 certificate extension identifier, not an algorithm.
	/// </summary>
	public const string ExtendedKeyUsage = "2.5.29.37";
}
