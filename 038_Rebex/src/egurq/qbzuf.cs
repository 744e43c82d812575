/*
 * Dotted OID strings for ciphers, digests, HMACs, signatures, curves, key agreement, ML-KEM,
 * ML-DSA, password-based encryption and CMS attributes; the compiler inlines each constant at its
 * use.
 */
namespace egurq;

internal static class qbzuf
{
	/// <summary>
	/// Triple-DES CBC, DES CBC, RC2 CBC and RC4 encryption identifiers.
	/// </summary>
	public const string pivkf = "1.2.840.113549.3.7";

	public const string vbtqz = "1.3.14.3.2.7";

	public const string pflys = "1.2.840.113549.3.2";

	public const string fbmuu = "1.2.840.113549.3.4";

	/// <summary>
	/// DSA key, then DSA with SHA-1.
	/// </summary>
	public const string rmqgl = "1.2.840.10040.4.1";

	public const string mnxxk = "1.2.840.10040.4.3";

	/// <summary>
	/// MD4, MD5 and SHA-1 digests, then HMAC with SHA-1, SHA-224, SHA-256, SHA-384 and SHA-512.
	/// </summary>
	public const string pipom = "1.2.840.113549.2.4";

	public const string yoccm = "1.2.840.113549.2.5";

	public const string xyhzg = "1.3.14.3.2.26";

	public const string rvwnq = "1.2.840.113549.2.7";

	public const string haige = "1.2.840.113549.2.8";

	public const string udiku = "1.2.840.113549.2.9";

	public const string jdiwf = "1.2.840.113549.2.10";

	public const string wlpyl = "1.2.840.113549.2.11";

	/// <summary>
	/// SHA-224, SHA-256, SHA-384 and SHA-512; SHA-224 sits on arc .4, after the other three.
	/// </summary>
	public const string rcmcm = "2.16.840.1.101.3.4.2.4";

	public const string bczje = "2.16.840.1.101.3.4.2.1";

	public const string hnmka = "2.16.840.1.101.3.4.2.2";

	public const string txitv = "2.16.840.1.101.3.4.2.3";

	public const string eakvh = "1.3.6.1.4.1.51682.42.1";

	public const string uhyqj = "1.3.6.1.4.1.51682.84.1";

	public const string dikzq = "1.3.6.1.4.1.51682.84.2";

	/// <summary>
	/// rsaEncryption, then MD2, MD4, MD5 and SHA-1 with RSA, RSASSA-PSS (.10) and RSAES-OAEP (.7).
	/// </summary>
	public const string crogh = "1.2.840.113549.1.1.1";

	public const string rwali = "1.2.840.113549.1.1.2";

	public const string ueqgx = "1.2.840.113549.1.1.3";

	public const string vutll = "1.2.840.113549.1.1.4";

	public const string doksy = "1.2.840.113549.1.1.5";

	public const string lhwvk = "1.2.840.113549.1.1.10";

	public const string wzowm = "1.2.840.113549.1.1.7";

	/// <summary>
	/// RSASSA-PSS with SHAKE128 and with SHAKE256.
	/// </summary>
	public const string mntzp = "1.3.6.1.5.5.7.6.30";

	public const string pkwnr = "1.3.6.1.5.5.7.6.31";

	/// <summary>
	/// SHA-256, SHA-384, SHA-512 and SHA-224 with RSA.
	/// </summary>
	public const string rfizj = "1.2.840.113549.1.1.11";

	public const string wlanu = "1.2.840.113549.1.1.12";

	public const string eopno = "1.2.840.113549.1.1.13";

	public const string jlbej = "1.2.840.113549.1.1.14";

	public const string uedvn = "1.3.6.1.4.1.11591.15.1";

	/// <summary>
	/// X25519, Ed25519 and Ed448 key identifiers.
	/// </summary>
	public const string jfcnm = "1.3.101.110";

	public const string jmwwa = "1.3.101.112";

	public const string nnuae = "1.3.101.113";

	/// <summary>
	/// ECDSA with SHA-1, SHA-224, SHA-256, SHA-384 and SHA-512.
	/// </summary>
	public const string lepzl = "1.2.840.10045.4.1";

	public const string uvvwt = "1.2.840.10045.4.3.1";

	public const string dekxu = "1.2.840.10045.4.3.2";

	public const string hynha = "1.2.840.10045.4.3.3";

	public const string pmuio = "1.2.840.10045.4.3.4";

	/// <summary>
	/// ECDSA with SHAKE128 and with SHAKE256.
	/// </summary>
	public const string mlhwt = "1.3.6.1.5.5.7.6.32";

	public const string zboiy = "1.3.6.1.5.5.7.6.33";

	/// <summary>
	/// Elliptic-curve public key type.
	/// </summary>
	public const string cquvr = "1.2.840.10045.2.1";

	/// <summary>
	/// AES-128, AES-192 and AES-256 in CBC mode, then the same three in GCM mode.
	/// </summary>
	public const string lwmbo = "2.16.840.1.101.3.4.1.2";

	public const string qavpt = "2.16.840.1.101.3.4.1.22";

	public const string sojwl = "2.16.840.1.101.3.4.1.42";

	public const string kpayi = "2.16.840.1.101.3.4.1.6";

	public const string tgaqb = "2.16.840.1.101.3.4.1.26";

	public const string kenjg = "2.16.840.1.101.3.4.1.46";

	/// <summary>
	/// ChaCha20-Poly1305 AEAD content encryption.
	/// </summary>
	public const string vvokm = "1.2.840.113549.1.9.16.3.18";

	public const string jinwc = "1.3.6.1.4.1.25258.3.3";

	public const string bknct = "1.3.6.1.4.1.25258.3.2.5";

	public const string edevr = "1.3.6.1.4.1.25258.3.102";

	public const string ufcjv = "1.3.6.1.4.1.3029.1.1.1";

	public const string uibtm = "1.3.6.1.4.1.3029.1.1.2";

	public const string dyvpp = "1.3.6.1.4.1.3029.1.1.3";

	public const string ksqpg = "1.3.6.1.4.1.3029.1.1.4";

	/// <summary>
	/// ML-KEM-512, ML-KEM-768 and ML-KEM-1024.
	/// </summary>
	public const string ijqen = "2.16.840.1.101.3.4.4.1";

	public const string gemle = "2.16.840.1.101.3.4.4.2";

	public const string cuibg = "2.16.840.1.101.3.4.4.3";

	/// <summary>
	/// ML-DSA-44, ML-DSA-65 and ML-DSA-87.
	/// </summary>
	public const string jjphb = "2.16.840.1.101.3.4.3.17";

	public const string uoidn = "2.16.840.1.101.3.4.3.18";

	public const string vcreu = "2.16.840.1.101.3.4.3.19";

	public const string zylim = "1.3.6.1.5.5.7.6.39";

	public const string ifkrv = "1.3.6.1.5.5.7.6.49";

	/// <summary>
	/// P-256, P-384 and P-521, then brainpoolP256r1, brainpoolP384r1, brainpoolP512r1 and
	/// secp256k1.
	/// </summary>
	public const string qelql = "1.2.840.10045.3.1.7";

	public const string muolb = "1.3.132.0.34";

	public const string xmkxb = "1.3.132.0.35";

	public const string bwyik = "1.3.36.3.3.2.8.1.1.7";

	public const string iddrj = "1.3.36.3.3.2.8.1.1.11";

	public const string rrzta = "1.3.36.3.3.2.8.1.1.13";

	public const string ljvyb = "1.3.132.0.10";

	/// <summary>
	/// pvtus, mmjqs and tksyu hold exactly the same strings as qelql, muolb and xmkxb, so either
	/// name compares equal.
	/// </summary>
	public const string pvtus = "1.2.840.10045.3.1.7";

	public const string mmjqs = "1.3.132.0.34";

	public const string tksyu = "1.3.132.0.35";

	/// <summary>
	/// MGF1 and the OAEP pSpecified parameter for RSA.
	/// </summary>
	public const string ecqex = "1.2.840.113549.1.1.8";

	public const string hbptp = "1.2.840.113549.1.1.9";

	/// <summary>
	/// CMS contentType attribute and the timestamp TSTInfo content type.
	/// </summary>
	public const string cbtqt = "1.2.840.113549.1.9.3";

	public const string ntkvl = "1.2.840.113549.1.9.16.1.4";

	/// <summary>
	/// Password-based encryption: MD5 with DES or RC2, then SHA-1 with DES or RC2.
	/// </summary>
	public const string noaox = "1.2.840.113549.1.5.3";

	public const string pqocz = "1.2.840.113549.1.5.6";

	public const string wbtqq = "1.2.840.113549.1.5.10";

	public const string lctmy = "1.2.840.113549.1.5.11";

	/// <summary>
	/// SHA-1 password-based encryption with 128-bit and 40-bit RC4, 128-bit and 40-bit RC2, then
	/// 3-key and 2-key triple DES; the arcs run .1, .2, .5, .6, .3, .4.
	/// </summary>
	public const string fspqj = "1.2.840.113549.1.12.1.1";

	public const string melim = "1.2.840.113549.1.12.1.2";

	public const string fgfft = "1.2.840.113549.1.12.1.5";

	public const string tuwni = "1.2.840.113549.1.12.1.6";

	public const string hllqt = "1.2.840.113549.1.12.1.3";

	public const string zwgua = "1.2.840.113549.1.12.1.4";

	/// <summary>
	/// Extended key usage certificate extension.
	/// </summary>
	public const string sqnnn = "2.5.29.37";
}
