namespace tjfzh
{
	/// <summary>
	/// Identificators of supported algorithms.
	/// </summary>
	internal static class AlgorithmOids
	{
		// 
		// Encryption algorithms
		// 

		/// <summary>
		/// TripleDES block cipher (OID: 1.2.840.113549.3.7).
		/// </summary>
		public const string TripleDes = "1.2.840.113549.3.7";

		/// <summary>
		/// DES block cipher (OID: 1.3.14.3.2.7).
		/// </summary>
		public const string Des = "1.3.14.3.2.7";

		/// <summary>
		/// RC2 block cipher (OID: 1.2.840.113549.3.2).
		/// </summary>
		public const string Rc2 = "1.2.840.113549.3.2";

		/// <summary>
		/// RC4 stream cipher (OID: 1.2.840.113549.3.4).
		/// </summary>
		public const string Rc4 = "1.2.840.113549.3.4";

		/// <summary>
		/// DSA algorithm (OID: 1.2.840.10040.4.1).
		/// </summary>
		public const string Dsa = "1.2.840.10040.4.1";

		/// <summary>
		/// DSA signature algortithm with SHA-1 hash (OID: 1.2.840.10040.4.3).
		/// </summary>
		public const string DsaWithSha1 = "1.2.840.10040.4.3";

		// 
		// Hash algorithms
		// 

		/// <summary>
		/// MD4 hash algorithm (OID: 1.2.840.113549.2.4).
		/// </summary>
		public const string Md4 = "1.2.840.113549.2.4";

		/// <summary>
		/// MD5 hash algorithm (OID: 1.2.840.113549.2.5).
		/// </summary>
		public const string Md5 = "1.2.840.113549.2.5";

		/// <summary>
		/// SHA-1 hash algorithm (OID: 1.3.14.3.2.26).
		/// </summary>
		public const string Sha1 = "1.3.14.3.2.26";

		/// <summary>
		/// HMAC-MD5 algorithm (OID: 1.2.840.113549.2.6).
		/// </summary>
		public const string HmacMd5 = "1.2.840.113549.2.6";

		/// <summary>
		/// HMAC-SHA1 algorithm (OID: 1.2.840.113549.2.7).
		/// </summary>
		public const string HmacSha1 = "1.2.840.113549.2.7";

		/// <summary>
		/// HMAC-SHA256 algorithm (OID: 1.2.840.113549.2.9).
		/// </summary>
		public const string HmacSha256 = "1.2.840.113549.2.9";

		/// <summary>
		/// HMAC-SHA384 algorithm (OID: 1.2.840.113549.2.10).
		/// </summary>
		public const string HmacSha384 = "1.2.840.113549.2.10";

		/// <summary>
		/// HMAC-SHA512 algorithm (OID: 1.2.840.113549.2.11).
		/// </summary>
		public const string HmacSha512 = "1.2.840.113549.2.11";

		/// <summary>
		/// SHA-224 hash algorithm (OID: 2.16.840.1.101.3.4.2.4).
		/// </summary>
		public const string Sha224 = "2.16.840.1.101.3.4.2.4";

		/// <summary>
		/// SHA-256 hash algorithm (OID: 2.16.840.1.101.3.4.2.1).
		/// </summary>
		public const string Sha256 = "2.16.840.1.101.3.4.2.1";

		/// <summary>
		/// SHA-384 hash algorithm (OID: 2.16.840.1.101.3.4.2.2).
		/// </summary>
		public const string Sha384 = "2.16.840.1.101.3.4.2.2";

		/// <summary>
		/// SHA-512 hash algorithm (OID: 2.16.840.1.101.3.4.2.3).
		/// </summary>
		public const string Sha512 = "2.16.840.1.101.3.4.2.3";

		/// <summary>
		/// Argon2 password hashing algorithm (OID: 1.3.6.1.4.1.51682.42.1).
		/// </summary>
		public const string Argon2 = "1.3.6.1.4.1.51682.42.1";

		/// <summary>
		/// KMAC128 algorithm (OID: 1.3.6.1.4.1.51682.84.1).
		/// </summary>
		public const string Kmac128 = "1.3.6.1.4.1.51682.84.1";

		/// <summary>
		/// KMAC256 algorithm (OID: 1.3.6.1.4.1.51682.84.2).
		/// </summary>
		public const string Kmac256 = "1.3.6.1.4.1.51682.84.2";

		// 
		// Signature algorithms
		// 

		/// <summary>
		/// RSA algorithm for key exchange (OID: 1.2.840.113549.1.1.1).
		/// </summary>
		public const string Rsa = "1.2.840.113549.1.1.1";

		/// <summary>
		/// MD2 signature algorithm (OID: 1.2.840.113549.1.1.2).
		/// </summary>
		public const string Md2WithRsa = "1.2.840.113549.1.1.2";

		/// <summary>
		/// MD4 signature algorithm (OID: 1.2.840.113549.1.1.3).
		/// </summary>
		public const string Md4WithRsa = "1.2.840.113549.1.1.3";

		/// <summary>
		/// MD5 signature algorithm (OID: 1.2.840.113549.1.1.4).
		/// </summary>
		public const string Md5WithRsa = "1.2.840.113549.1.1.4";

		/// <summary>
		/// SHA-1 signature algorithm (OID: 1.2.840.113549.1.1.5).
		/// </summary>
		public const string Sha1WithRsa = "1.2.840.113549.1.1.5";

		/// <summary>
		/// PSS signature algorithm (OID: 1.2.840.113549.1.1.10).
		/// </summary>
		public const string RsaPss = "1.2.840.113549.1.1.10";

		/// <summary>
		/// OAEP encryption algorithm (OID: 1.2.840.113549.1.1.7).
		/// </summary>
		public const string RsaOaep = "1.2.840.113549.1.1.7";

		/// <summary>
		/// PSS signature algorithm with SHAKE128 hash (OID: 1.3.6.1.5.5.7.6.30).
		/// </summary>
		public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";

		/// <summary>
		/// PSS signature algorithm with SHAKE256 hash (OID: 1.3.6.1.5.5.7.6.31).
		/// </summary>
		public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";

		/// <summary>
		/// SHA-256 signature algorithm (OID: 1.2.840.113549.1.1.11).
		/// </summary>
		public const string Sha256WithRsa = "1.2.840.113549.1.1.11";

		/// <summary>
		/// SHA-384 signature algorithm (OID: 1.2.840.113549.1.1.12).
		/// </summary>
		public const string Sha384WithRsa = "1.2.840.113549.1.1.12";

		/// <summary>
		/// SHA-512 signature algorithm (OID: 1.2.840.113549.1.1.13).
		/// </summary>
		public const string Sha512WithRsa = "1.2.840.113549.1.1.13";

		/// <summary>
		/// SHA-224 signature algorithm (OID: 1.2.840.113549.1.1.14).
		/// </summary>
		public const string Sha224WithRsa = "1.2.840.113549.1.1.14";

		/// <summary>
		/// Legacy Ed25519 algorithm (OID: 1.3.6.1.4.1.11591.15.1).
		/// </summary>
		public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";

		/// <summary>
		/// X25519 key agreement algorithm (OID: 1.3.101.110).
		/// </summary>
		public const string X25519 = "1.3.101.110";

		/// <summary>
		/// Ed25519 signature algorithm (OID: 1.3.101.112).
		/// </summary>
		public const string Ed25519 = "1.3.101.112";

		/// <summary>
		/// Ed448 signature algorithm (OID: 1.3.101.113).
		/// </summary>
		public const string Ed448 = "1.3.101.113";

		/// <summary>
		/// ECDSA signature algorithm with SHA-1 hash (OID: 1.2.840.10045.4.1).
		/// </summary>
		public const string EcdsaWithSha1 = "1.2.840.10045.4.1";

		/// <summary>
		/// ECDSA signature algorithm with SHA-224 hash (OID: 1.2.840.10045.4.3.1).
		/// </summary>
		public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";

		/// <summary>
		/// ECDSA signature algorithm with SHA-256 hash (OID: 1.2.840.10045.4.3.2).
		/// </summary>
		public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";

		/// <summary>
		/// ECDSA signature algorithm with SHA-384 hash (OID: 1.2.840.10045.4.3.3).
		/// </summary>
		public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";

		/// <summary>
		/// ECDSA signature algorithm with SHA-512 hash (OID: 1.2.840.10045.4.3.4).
		/// </summary>
		public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";

		/// <summary>
		/// ECDSA signature algorithm with SHAKE128 hash (OID: 1.3.6.1.5.5.7.6.32).
		/// </summary>
		public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";

		/// <summary>
		/// ECDSA signature algorithm with SHAKE256 hash (OID: 1.3.6.1.5.5.7.6.33).
		/// </summary>
		public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";

		/// <summary>
		/// Elliptic curve public key.
		/// </summary>
		public const string EcPublicKey = "1.2.840.10045.2.1";

		// Encryption algorithms

		/// <summary>
		/// AES 128-bit algorithm (OID: 2.16.840.1.101.3.4.1.2).
		/// </summary>
		public const string Aes128 = "2.16.840.1.101.3.4.1.2";

		/// <summary>
		/// AES 192-bit algorithm (OID: 2.16.840.1.101.3.4.1.22).
		/// </summary>
		public const string Aes192 = "2.16.840.1.101.3.4.1.22";

		/// <summary>
		/// AES 256-bit algorithm (OID: 2.16.840.1.101.3.4.1.42).
		/// </summary>
		public const string Aes256 = "2.16.840.1.101.3.4.1.42";

		/// <summary>
		/// AES 128-bit GCM algorithm (OID: 2.16.840.1.101.3.4.1.6).
		/// </summary>
		public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";

		/// <summary>
		/// AES 192-bit GCM algorithm (OID: 2.16.840.1.101.3.4.1.26).
		/// </summary>
		public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";

		/// <summary>
		/// AES 256-bit GCM algorithm (OID: 2.16.840.1.101.3.4.1.46).
		/// </summary>
		public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";

		/// <summary>
		/// ChaCha20-Poly1305 algorithm (OID: 1.2.840.113549.1.9.16.3.18).
		/// </summary>
		public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";

		/// <summary>
		/// Twofish CBC algorithm (OID: 1.3.6.1.4.1.25258.3.3).
		/// </summary>
		public const string TwofishCbc = "1.3.6.1.4.1.25258.3.3";

		/// <summary>
		/// Twofish OCB algorithm (OID: 1.3.6.1.4.1.25258.3.2.5).
		/// </summary>
		public const string TwofishOcb = "1.3.6.1.4.1.25258.3.2.5";

		/// <summary>
		/// Twofish GCM algorithm (OID: 1.3.6.1.4.1.25258.3.102).
		/// </summary>
		public const string TwofishGcm = "1.3.6.1.4.1.25258.3.102";

		/// <summary>
		/// Blowfish ECB algorithm (OID: 1.3.6.1.4.1.3029.1.1.1).
		/// </summary>
		public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";

		/// <summary>
		/// Blowfish CBC algorithm (OID: 1.3.6.1.4.1.3029.1.1.2).
		/// </summary>
		public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";

		/// <summary>
		/// Blowfish CFB algorithm (OID: 1.3.6.1.4.1.3029.1.1.3).
		/// </summary>
		public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";

		/// <summary>
		/// Blowfish OFB algorithm (OID: 1.3.6.1.4.1.3029.1.1.4).
		/// </summary>
		public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";

		// Post-quantum algorithms

		/// <summary>
		/// ML-KEM-512 algorithm (OID: 2.16.840.1.101.3.4.4.1).
		/// </summary>
		public const string MlKem512 = "2.16.840.1.101.3.4.4.1";

		/// <summary>
		/// ML-KEM-768 algorithm (OID: 2.16.840.1.101.3.4.4.2).
		/// </summary>
		public const string MlKem768 = "2.16.840.1.101.3.4.4.2";

		/// <summary>
		/// ML-KEM-1024 algorithm (OID: 2.16.840.1.101.3.4.4.3).
		/// </summary>
		public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";

		/// <summary>
		/// ML-DSA-44 signature algorithm (OID: 2.16.840.1.101.3.4.3.17).
		/// </summary>
		public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";

		/// <summary>
		/// ML-DSA-65 signature algorithm (OID: 2.16.840.1.101.3.4.3.18).
		/// </summary>
		public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";

		/// <summary>
		/// ML-DSA-87 signature algorithm (OID: 2.16.840.1.101.3.4.3.19).
		/// </summary>
		public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";

		/// <summary>
		/// Composite ML-DSA-44 with Ed25519 and SHA-512 signature algorithm (OID: 1.3.6.1.5.5.7.6.39).
		/// </summary>
		public const string MlDsa44Ed25519Sha512 = "1.3.6.1.5.5.7.6.39";

		/// <summary>
		/// Composite ML-DSA-87 with ECDSA P-384 and SHA-512 signature algorithm (OID: 1.3.6.1.5.5.7.6.49).
		/// </summary>
		public const string MlDsa87EcdsaP384Sha512 = "1.3.6.1.5.5.7.6.49";

		// Elliptic curves

		/// <summary>
		/// NIST P-256 curve (OID: 1.2.840.10045.3.1.7).
		/// </summary>
		public const string NistP256 = "1.2.840.10045.3.1.7";

		/// <summary>
		/// NIST P-384 curve (OID: 1.3.132.0.34).
		/// </summary>
		public const string NistP384 = "1.3.132.0.34";

		/// <summary>
		/// NIST P-521 curve (OID: 1.3.132.0.35).
		/// </summary>
		public const string NistP521 = "1.3.132.0.35";

		/// <summary>
		/// Brainpool P256r1 curve (OID: 1.3.36.3.3.2.8.1.1.7).
		/// </summary>
		public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";

		/// <summary>
		/// Brainpool P384r1 curve (OID: 1.3.36.3.3.2.8.1.1.11).
		/// </summary>
		public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";

		/// <summary>
		/// Brainpool P512r1 curve (OID: 1.3.36.3.3.2.8.1.1.13).
		/// </summary>
		public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";

		/// <summary>
		/// secp256k1 curve (OID: 1.3.132.0.10).
		/// </summary>
		public const string Secp256K1 = "1.3.132.0.10";

		/// <summary>
		/// secp256r1 curve (alias for NIST P-256).
		/// </summary>
		public const string Secp256R1 = "1.2.840.10045.3.1.7";

		/// <summary>
		/// secp384r1 curve (alias for NIST P-384).
		/// </summary>
		public const string Secp384R1 = "1.3.132.0.34";

		/// <summary>
		/// secp521r1 curve (alias for NIST P-521).
		/// </summary>
		public const string Secp521R1 = "1.3.132.0.35";

		// Algorithm parameters and attributes

		/// <summary>
		/// MGF1 mask generation function (OID: 1.2.840.113549.1.1.8).
		/// </summary>
		public const string Mgf1 = "1.2.840.113549.1.1.8";

		/// <summary>
		/// OAEP specified parameters (OID: 1.2.840.113549.1.1.9).
		/// </summary>
		public const string PSpecified = "1.2.840.113549.1.1.9";

		/// <summary>
		/// Content type attribute (OID: 1.2.840.113549.1.9.3).
		/// </summary>
		public const string ContentType = "1.2.840.113549.1.9.3";

		/// <summary>
		/// Time-stamp token info content type (OID: 1.2.840.113549.1.9.16.1.4).
		/// </summary>
		public const string TimeStampTokenInfo = "1.2.840.113549.1.9.16.1.4";

		// Password-based encryption algorithms

		/// <summary>
		/// Legacy PBEWithMD5AndDES-CBC algorithm (OID: 1.2.840.113549.1.5.3).
		/// </summary>
		public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";

		/// <summary>
		/// Legacy PBEWithMD5AndRC2-CBC algorithm (OID: 1.2.840.113549.1.5.6).
		/// </summary>
		public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";

		/// <summary>
		/// Legacy PBEWithSHA1AndDES-CBC algorithm (OID: 1.2.840.113549.1.5.10).
		/// </summary>
		public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";

		/// <summary>
		/// Legacy PBEWithSHA1AndRC2-CBC algorithm (OID: 1.2.840.113549.1.5.11).
		/// </summary>
		public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";

		/// <summary>
		/// Legacy PBEWithSHAAnd128BitRC4 algorithm (OID: 1.2.840.113549.1.12.1.1).
		/// </summary>
		public const string PbeWithShaAnd128BitRc4 = "1.2.840.113549.1.12.1.1";

		/// <summary>
		/// Legacy PBEWithSHAAnd40BitRC4 algorithm (OID: 1.2.840.113549.1.12.1.2).
		/// </summary>
		public const string PbeWithShaAnd40BitRc4 = "1.2.840.113549.1.12.1.2";

		/// <summary>
		/// Legacy PBEWithSHAAnd128BitRC2-CBC algorithm (OID: 1.2.840.113549.1.12.1.5).
		/// </summary>
		public const string PbeWithShaAnd128BitRc2Cbc = "1.2.840.113549.1.12.1.5";

		/// <summary>
		/// Legacy PBEWithSHAAnd40BitRC2-CBC algorithm (OID: 1.2.840.113549.1.12.1.6).
		/// </summary>
		public const string PbeWithShaAnd40BitRc2Cbc = "1.2.840.113549.1.12.1.6";

		/// <summary>
		/// Legacy PBEWithSHAAnd3-KeyTripleDES-CBC algorithm (OID: 1.2.840.113549.1.12.1.3).
		/// </summary>
		public const string PbeWithShaAnd3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";

		/// <summary>
		/// Legacy PBEWithSHAAnd2-KeyTripleDES-CBC algorithm (OID: 1.2.840.113549.1.12.1.4).
		/// </summary>
		public const string PbeWithShaAnd2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";

		/// <summary>
		/// Extended Key Usage (OID: 2.5.29.37).
		/// </summary>
		public const string ExtendedKeyUsage = "2.5.29.37";
	}
}
