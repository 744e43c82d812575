/*
 * Holds dotted-decimal object identifiers as const strings, so the code that matches them and the
 * code that writes them share one spelling. The compiler copies const values into each assembly
 * that uses them, including the assemblies given internal access, so a changed value reaches those
 * assemblies only when they are rebuilt.
 */
namespace Rebex.Security.Cryptography.Pkcs
{
	internal static class AlgorithmOids
	{
		/// <summary>
		/// TripleDesCbc, Rc2Cbc and Rc4 share the 1.2.840.113549.3 arc, ending in 7, 2 and 4;
		/// DesCbc sits on a different arc.
		/// </summary>
		public const string TripleDesCbc = "1.2.840.113549.3.7";
		public const string DesCbc = "1.3.14.3.2.7";
		public const string Rc2Cbc = "1.2.840.113549.3.2";
		public const string Rc4 = "1.2.840.113549.3.4";
		public const string Dsa = "1.2.840.10040.4.1";
		public const string DsaSha1 = "1.2.840.10040.4.3";
		public const string Md4 = "1.2.840.113549.2.4";
		public const string Md5 = "1.2.840.113549.2.5";
		public const string Sha1 = "1.3.14.3.2.26";
		/// <summary>
		/// The HMAC identifiers run from 7 through 11 on the same 1.2.840.113549.2 arc as Md4 and
		/// Md5.
		/// </summary>
		public const string HmacSha1 = "1.2.840.113549.2.7";
		public const string HmacSha224 = "1.2.840.113549.2.8";
		public const string HmacSha256 = "1.2.840.113549.2.9";
		public const string HmacSha384 = "1.2.840.113549.2.10";
		public const string HmacSha512 = "1.2.840.113549.2.11";
		/// <summary>
		/// The SHA-2 last numbers are not in size order: Sha256 ends in 1, Sha384 in 2, Sha512 in 3
		/// and Sha224 in 4.
		/// </summary>
		public const string Sha224 = "2.16.840.1.101.3.4.2.4";
		public const string Sha256 = "2.16.840.1.101.3.4.2.1";
		public const string Sha384 = "2.16.840.1.101.3.4.2.2";
		public const string Sha512 = "2.16.840.1.101.3.4.2.3";
		public const string VendorSpecific = "1.3.6.1.4.1.51682.42.1";
		/// <summary>
		/// On the 1.2.840.113549.1.1 arc, Rsa (1) names the key, while the other endings name
		/// signature or padding schemes.
		/// </summary>
		public const string Rsa = "1.2.840.113549.1.1.1";
		public const string RsaMd2 = "1.2.840.113549.1.1.2";
		public const string RsaMd4 = "1.2.840.113549.1.1.3";
		public const string RsaMd5 = "1.2.840.113549.1.1.4";
		public const string RsaSha1 = "1.2.840.113549.1.1.5";
		public const string RsaPss = "1.2.840.113549.1.1.10";
		public const string RsaOaep = "1.2.840.113549.1.1.7";
		public const string RsaSha256 = "1.2.840.113549.1.1.11";
		public const string RsaSha384 = "1.2.840.113549.1.1.12";
		public const string RsaSha512 = "1.2.840.113549.1.1.13";
		public const string RsaSha224 = "1.2.840.113549.1.1.14";
		/// <summary>
		/// Ed25519Legacy and Ed25519 are different strings, so an equality check against one never
		/// matches the other.
		/// </summary>
		public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";
		public const string X25519 = "1.3.101.110";
		public const string Ed25519 = "1.3.101.112";
		public const string EcdsaSha1 = "1.2.840.10045.4.1";
		public const string EcdsaSha224 = "1.2.840.10045.4.3.1";
		public const string EcdsaSha256 = "1.2.840.10045.4.3.2";
		public const string EcdsaSha384 = "1.2.840.10045.4.3.3";
		public const string EcdsaSha512 = "1.2.840.10045.4.3.4";
		public const string EcPublicKey = "1.2.840.10045.2.1";
		/// <summary>
		/// The AES CBC identifiers step by 20: 2, 22 and 42 stand for 128, 192 and 256 bits.
		/// </summary>
		public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
		public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
		public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
		public const string TwofishCbc = "1.3.6.1.4.1.25258.3.3";
		public const string BotanCipher = "1.3.6.1.4.1.25258.3.2.5";
		public const string TwofishGcm = "1.3.6.1.4.1.25258.3.102";
		/// <summary>
		/// The last number selects the Blowfish mode: 1 is ECB, 2 CBC, 3 CFB and 4 OFB.
		/// </summary>
		public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
		public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
		public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
		public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
		public const string Secp256r1 = "1.2.840.10045.3.1.7";
		public const string Secp384r1 = "1.3.132.0.34";
		public const string Secp521r1 = "1.3.132.0.35";
		public const string BrainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";
		public const string BrainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";
		public const string BrainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";
		public const string Secp256k1 = "1.3.132.0.10";
		/// <summary>
		/// These aliases hold the same strings as the Secp names, so either spelling compares
		/// equal.
		/// </summary>
		public const string NistP256 = Secp256r1;
		public const string NistP384 = Secp384r1;
		public const string NistP521 = Secp521r1;
		public const string Mgf1 = "1.2.840.113549.1.1.8";
		public const string PSpecified = "1.2.840.113549.1.1.9";
		public const string PbeMd5Des = "1.2.840.113549.1.5.3";
		public const string PbeMd5Rc2 = "1.2.840.113549.1.5.6";
		public const string PbeSha1Des = "1.2.840.113549.1.5.10";
		public const string PbeSha1Rc2 = "1.2.840.113549.1.5.11";
		/// <summary>
		/// The PKCS#12 numbers 1 to 6 are declared out of order: the triple-DES entries are 3 and
		/// 4, and the RC2 entries are 5 and 6.
		/// </summary>
		public const string Pkcs12Rc4_128 = "1.2.840.113549.1.12.1.1";
		public const string Pkcs12Rc4_40 = "1.2.840.113549.1.12.1.2";
		public const string Pkcs12Rc2_128 = "1.2.840.113549.1.12.1.5";
		public const string Pkcs12Rc2_40 = "1.2.840.113549.1.12.1.6";
		public const string Pkcs12TripleDes3Key = "1.2.840.113549.1.12.1.3";
		public const string Pkcs12TripleDes2Key = "1.2.840.113549.1.12.1.4";
	}
}
