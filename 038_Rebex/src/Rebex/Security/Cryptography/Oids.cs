/*
 * Collects object identifier strings in dotted-decimal form as compile-time constants, grouped by
 * purpose: older ciphers, hashes and HMACs, RSA, EC and Edwards-curve algorithms, symmetric cipher
 * modes, named curves, PKCS#5 and PKCS#12 password-based encryption, and a few CMS and X.509
 * identifiers. Within each group the identifiers usually share a prefix and differ only in the
 * final arc, so a wrong last number quietly names another algorithm.
 */
namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Static class of const strings only; it holds no state and has no methods.
	/// </summary>
	internal static class Oids
	{
		// TripleDES, DES, RC2, RC4
		public const string TripleDES = "1.2.840.113549.3.7";
		public const string DES = "1.3.14.3.2.7";
		public const string RC2 = "1.2.840.113549.3.2";
		public const string RC4 = "1.2.840.113549.3.4";

		public const string DSA = "1.2.840.10040.4.1";
		
		public const string DSAWithSHA1 = "1.2.840.10040.4.3";

		public const string MD4 = "1.2.840.113549.2.4";
		public const string MD5 = "1.2.840.113549.2.5";
		/// <summary>
		/// SHA1 sits under 1.3.14 while MD4 and MD5 sit under 1.2.840.113549, so these hash
		/// identifiers share no common prefix.
		/// </summary>
		public const string SHA1 = "1.3.14.3.2.26";

		// HMAC
		public const string HmacWithSHA1 = "1.2.840.113549.2.7";
		/// <summary>
		/// The HMAC identifiers differ only in their last arc, running from 7 for SHA-1 to 11 for
		/// SHA-512.
		/// </summary>
		public const string HmacWithSHA224 = "1.2.840.113549.2.8";
		public const string HmacWithSHA256 = "1.2.840.113549.2.9";
		public const string HmacWithSHA384 = "1.2.840.113549.2.10";
		public const string HmacWithSHA512 = "1.2.840.113549.2.11";

		// SHA2s
		public const string SHA224 = "2.16.840.1.101.3.4.2.4";
		/// <summary>
		/// The last arc is not in size order: SHA-256 is 1, SHA-384 2, SHA-512 3 and SHA-224 4, so
		/// declaration order here does not follow the numbering.
		/// </summary>
		public const string SHA256 = "2.16.840.1.101.3.4.2.1";
		public const string SHA384 = "2.16.840.1.101.3.4.2.2";
		public const string SHA512 = "2.16.840.1.101.3.4.2.3";

		// Timestamping
		public const string RebexTimestampPolicy = "1.3.6.1.4.1.51682.84.1";
		/// <summary>
		/// Two timestamp policy identifiers under one private enterprise arc, differing only in the
		/// final arc, 1 and 2.
		/// </summary>
		public const string RebexTimestampPolicy2 = "1.3.6.1.4.1.51682.84.2";

		#region RSA (( 

		/// <summary>
		/// The RSA key identifier and the RSA signature identifiers below share the
		/// 1.2.840.113549.1.1 prefix and differ only in the last arc.
		/// </summary>
		public const string RSAEncryption = "1.2.840.113549.1.1.1";

		// RSA signatures
		public const string MD2WithRSAEncryption = "1.2.840.113549.1.1.2";
		public const string MD4WithRSAEncryption = "1.2.840.113549.1.1.3";
		public const string MD5WithRSAEncryption = "1.2.840.113549.1.1.4";
		public const string SHA1WithRSAEncryption = "1.2.840.113549.1.1.5";
		/// <summary>
		/// The last arcs are not listed in order: PSS is 10 and OAEP is 7, while SHA-256, SHA-384,
		/// SHA-512 and SHA-224 with RSA take 11 to 14.
		/// </summary>
		public const string RSASSA_PSS = "1.2.840.113549.1.1.10";
		public const string RSAES_OAEP = "1.2.840.113549.1.1.7";
		public const string SHA256WithRSAEncryption = "1.2.840.113549.1.1.11";
		public const string SHA384WithRSAEncryption = "1.2.840.113549.1.1.12";
		public const string SHA512WithRSAEncryption = "1.2.840.113549.1.1.13";
		public const string SHA224WithRSAEncryption = "1.2.840.113549.1.1.14";

		#endregion ))
		
		#region EC / Ed25519 / X25519 / Curve25519

		// [RFC8410]
		public const string LegacyEd25519 = "1.3.6.1.4.1.11591.15.1"; // https://oidref.com/1.3.6.1.4.1.11591.15.1 id-Ed25519
		/// <summary>
		/// X25519 (110) and Ed25519 (112) sit in the short 1.3.101 arc, while LegacyEd25519 above
		/// uses a longer private enterprise arc.
		/// </summary>
		public const string X25519 = "1.3.101.110"; // https://oidref.com/1.3.101.110
		public const string Ed25519 = "1.3.101.112"; // https://oidref.com/1.3.101.112
													 // [RFC5758] [RFC5480]
		public const string ECDsaWithSha1 = "1.2.840.10045.4.1";
		public const string ECDsaWithSha224 = "1.2.840.10045.4.3.1";
		public const string ECDsaWithSha256 = "1.2.840.10045.4.3.2";
		public const string ECDsaWithSha384 = "1.2.840.10045.4.3.3";
		public const string ECDsaWithSha512 = "1.2.840.10045.4.3.4";
		/// <summary>
		/// ECPublicKey names an EC key in general; the specific curve identifiers are listed
		/// further down.
		/// </summary>
		public const string ECPublicKey = "1.2.840.10045.2.1";
		#endregion
		
		#region Symmetric encryption transforms

		// https://tools.ietf.org/html/rfc3565
		// https://www.oid-base.com/get/2.16.840.1.101.3.4.1.2
		public const string AES128CBC = "2.16.840.1.101.3.4.1.2";


		// https://www.oid-base.com/get/2.16.840.1.101.3.4.1.22
		public const string AES192CBC = "2.16.840.1.101.3.4.1.22";

		// https://www.oid-base.com/get/2.16.840.1.101.3.4.1.42
		public const string AES256CBC = "2.16.840.1.101.3.4.1.42";

		// https://www.oid-base.com/get/2.16.840.1.101.3.4.1.6
		public const string AES128GCM = "2.16.840.1.101.3.4.1.6";

		// https://www.oid-base.com/get/2.16.840.1.101.3.4.1.26
		public const string AES192GCM = "2.16.840.1.101.3.4.1.26";

		// https://www.oid-base.com/get/2.16.840.1.101.3.4.1.46
		public const string AES256GCM = "2.16.840.1.101.3.4.1.46";

		/// <summary>
		/// ChaCha20-Poly1305 shares the 1.2.840.113549.1.9.16 prefix with TstInfo further down, not
		/// the AES arc above.
		/// </summary>
		public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";

		/// <summary>
		/// The three Twofish identifiers share the 1.3.6.1.4.1.25258.3 prefix; OCB sits one level
		/// deeper than CBC and GCM.
		/// </summary>
		public const string TwofishCBC = "1.3.6.1.4.1.25258.3.3";

		public const string TwofishOCB = "1.3.6.1.4.1.25258.3.2.5";

		public const string TwofishGCM = "1.3.6.1.4.1.25258.3.102";

		/// <summary>
		/// Blowfish modes differ only in the last arc: ECB 1, CBC 2, CFB 3, OFB 4.
		/// </summary>
		public const string BlowfishECB = "1.3.6.1.4.1.3029.1.1.1";
		public const string BlowfishCBC = "1.3.6.1.4.1.3029.1.1.2";
		public const string BlowfishCFB = "1.3.6.1.4.1.3029.1.1.3";
		public const string BlowfishOFB = "1.3.6.1.4.1.3029.1.1.4";

		#endregion
		#region Other

		// Curve OIDs
		public const string NistP256 = "1.2.840.10045.3.1.7";
		public const string NistP384 = "1.3.132.0.34";
		public const string NistP521 = "1.3.132.0.35";
		
		/// <summary>
		/// Brainpool r1 curves differ in the last arc: 7, 11 and 13 for 256, 384 and 512 bits.
		/// </summary>
		public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";
		public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";
		public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";

		public const string SecP256K1 = "1.3.132.0.10";
		/// <summary>
		/// The SEC names reference the NIST constants rather than repeating the strings, so each
		/// pair is always equal and cannot drift apart.
		/// </summary>
		public const string SecP256R1 = /* synonym for P256 */ NistP256;
		public const string SecP384R1 = /* synonym for P384 */ NistP384;
		public const string SecP521R1 = /* synonym for P521 */ NistP521;

		/// <summary>
		/// MGF1 and PSpecified take 8 and 9 in the same PKCS#1 arc as the RSA identifiers above,
		/// and serve as parameters of OAEP and PSS.
		/// </summary>
		public const string Mgf1 = "1.2.840.113549.1.1.8";
		public const string PSpecified = "1.2.840.113549.1.1.9";

		// CMS/PKCS#7 authenticated attributes
		public const string ContentType = "1.2.840.113549.1.9.3";

		// PKCS#9 - TimeStamp tokens
		public const string TstInfo = "1.2.840.113549.1.9.16.1.4";

		/// <summary>
		/// PKCS#5 identifiers under 1.2.840.113549.1.5 use last arcs 3, 6, 10 and 11; the PKCS#12
		/// ones under 1.2.840.113549.1.12.1 run 1 to 6, listed out of order with the triple-DES
		/// entries (3 and 4) last.
		/// </summary>
		public const string PbeWithMD5AndDES_CBC = "1.2.840.113549.1.5.3";
		public const string PbeWithMD5AndRC2_CBC = "1.2.840.113549.1.5.6";
		public const string PbeWithSHA1AndDES_CBC = "1.2.840.113549.1.5.10";
		public const string PbeWithSHA1AndRC2_CBC = "1.2.840.113549.1.5.11";
		public const string PbeWithSHAAnd128BitRC4 = "1.2.840.113549.1.12.1.1";
		public const string PbeWithSHAAnd40BitRC4 = "1.2.840.113549.1.12.1.2";
		public const string PbeWithSHAAnd128BitRC2_CBC = "1.2.840.113549.1.12.1.5";
		public const string PbewithSHAAnd40BitRC2_CBC = "1.2.840.113549.1.12.1.6";
		public const string PbeWithSHAAnd3_KeyTripleDES_CBC = "1.2.840.113549.1.12.1.3";
		public const string PbeWithSHAAnd2_KeyTripleDES_CBC = "1.2.840.113549.1.12.1.4";

		// X.509 / RFC 3280
		public const string ExtendedKeyUsageExtension = "2.5.29.37";

		#endregion

	}
}
