/*
 * Maps readable names to dotted-decimal ASN.1 object identifier strings for digests, HMACs,
 * ciphers, signatures, keys, curves, password-based encryption and certificate attributes. Because
 * these are const strings, comparing them with == or in a switch uses exact ordinal text equality.
 * A value with spaces, or with a leading zero in an arc, matches no constant.
 */
namespace blhug {
	internal static class ObjectIdentifiers {
		/// <summary>
		/// The CBC ciphers and RC4 share the 1.2.840.113549.3 prefix, except DesCbc, which sits
		/// under 1.3.14.3.2, like Sha1 below.
		/// </summary>
		public const string TripleDesCbc = "1.2.840.113549.3.7";
		public const string DesCbc = "1.3.14.3.2.7";
		public const string Rc2Cbc = "1.2.840.113549.3.2";
		public const string Rc4 = "1.2.840.113549.3.4";
		public const string Dsa = "1.2.840.10040.4.1";
		public const string DsaWithSha1 = "1.2.840.10040.4.3";
		/// <summary>
		/// Md4 and Md5 end in .2.4 and .2.5 under 1.2.840.113549.2, and the HMAC entries continue
		/// that arc from .7 through .11.
		/// </summary>
		public const string Md4 = "1.2.840.113549.2.4";
		public const string Md5 = "1.2.840.113549.2.5";
		public const string Sha1 = "1.3.14.3.2.26";
		public const string HmacSha1 = "1.2.840.113549.2.7";
		public const string HmacSha224 = "1.2.840.113549.2.8";
		public const string HmacSha256 = "1.2.840.113549.2.9";
		public const string HmacSha384 = "1.2.840.113549.2.10";
		public const string HmacSha512 = "1.2.840.113549.2.11";
		/// <summary>
		/// The SHA-2 digests share 2.16.840.1.101.3.4.2, but the last arc does not follow size:
		/// Sha256 is .1 and Sha224 is .4.
		/// </summary>
		public const string Sha224 = "2.16.840.1.101.3.4.2.4";
		public const string Sha256 = "2.16.840.1.101.3.4.2.1";
		public const string Sha384 = "2.16.840.1.101.3.4.2.2";
		public const string Sha512 = "2.16.840.1.101.3.4.2.3";
		/// <summary>
		/// These three share private enterprise arc 1.3.6.1.4.1.51682 and differ only in their last
		/// two arcs.
		/// </summary>
		public const string VendorAlgorithm42_1 = "1.3.6.1.4.1.51682.42.1";
		public const string VendorAlgorithm84_1 = "1.3.6.1.4.1.51682.84.1";
		public const string VendorAlgorithm84_2 = "1.3.6.1.4.1.51682.84.2";
		/// <summary>
		/// The RSA identifiers share 1.2.840.113549.1.1, and the last arc picks the scheme. For
		/// example, .11 is Sha256WithRsa while .14 is Sha224WithRsa.
		/// </summary>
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
		/// <summary>
		/// Ed25519Legacy and Ed25519 are different strings, so code matching one does not match the
		/// other.
		/// </summary>
		public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";
		public const string X25519 = "1.3.101.110";
		public const string Ed25519 = "1.3.101.112";
		public const string Ed448 = "1.3.101.113";
		/// <summary>
		/// ECDSA with SHA-1 is 1.2.840.10045.4.1, and the SHA-2 variants use .4.3.1 to .4.3.4. The
		/// SHAKE variants sit under 1.3.6.1.5.5.7.6 next to the RSA-PSS SHAKE entries.
		/// </summary>
		public const string EcdsaWithSha1 = "1.2.840.10045.4.1";
		public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";
		public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";
		public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";
		public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";
		public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";
		public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";
		public const string EcPublicKey = "1.2.840.10045.2.1";
		/// <summary>
		/// Within each AES mode, the last arc steps by 20 per key size: CBC is .2, .22, .42 and GCM
		/// is .6, .26, .46.
		/// </summary>
		public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
		public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
		public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
		public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
		public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
		public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
		public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
		/// <summary>
		/// The three Botan-named entries share private arc 25258. BlowfishEcb through BlowfishOfb
		/// differ only in a last arc of 1 to 4.
		/// </summary>
		public const string BotanCipher1 = "1.3.6.1.4.1.25258.3.3";
		public const string BotanCipher2 = "1.3.6.1.4.1.25258.3.2.5";
		public const string BotanCipher3 = "1.3.6.1.4.1.25258.3.102";
		public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
		public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
		public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
		public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
		/// <summary>
		/// ML-KEM uses 2.16.840.1.101.3.4.4 and ML-DSA uses 2.16.840.1.101.3.4.3, each numbered in
		/// rising parameter-set order.
		/// </summary>
		public const string MlKem512 = "2.16.840.1.101.3.4.4.1";
		public const string MlKem768 = "2.16.840.1.101.3.4.4.2";
		public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";
		public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
		public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
		public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
		/// <summary>
		/// NistP256 equals Secp256r1, NistP384 equals Secp384r1 and NistP521 equals Secp521r1 as
		/// strings. A switch therefore cannot list both names of a pair as case labels.
		/// </summary>
		public const string NistP256 = "1.2.840.10045.3.1.7";
		public const string NistP384 = "1.3.132.0.34";
		public const string NistP521 = "1.3.132.0.35";
		public const string BrainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";
		public const string BrainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";
		public const string BrainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";
		public const string Secp256k1 = "1.3.132.0.10";
		public const string Secp256r1 = "1.2.840.10045.3.1.7";
		public const string Secp384r1 = "1.3.132.0.34";
		public const string Secp521r1 = "1.3.132.0.35";
		/// <summary>
		/// Mgf1 and PSpecified continue the RSA arc at .8 and .9, and are used inside RSA-PSS and
		/// RSA-OAEP parameters.
		/// </summary>
		public const string Mgf1 = "1.2.840.113549.1.1.8";
		public const string PSpecified = "1.2.840.113549.1.1.9";
		public const string ContentType = "1.2.840.113549.1.9.3";
		public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
		/// <summary>
		/// The DES and RC2 schemes use the 1.2.840.113549.1.5 arc, and the SHA-1 RC4, RC2 and
		/// Triple DES schemes use 1.2.840.113549.1.12.1. The latter lines are not in numeric order.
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
		/// <summary>
		/// This is the X.509 extended key usage extension identifier under 2.5.29.
		/// </summary>
		public const string ExtendedKeyUsage = "2.5.29.37";
	}
}
