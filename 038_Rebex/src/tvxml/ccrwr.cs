/*
 * Holds standard dotted object identifiers as string constants, so algorithm, curve and attribute
 * IDs are compared or written without repeating literals; as const values they are inlined into
 * each caller at compile time.
 */
namespace tvxml
{
	internal static class ccrwr
	{
		/// <summary>
		/// Triple-DES CBC; ozbbv is single DES-CBC.
		/// </summary>
		public const string mgavk = "1.2.840.113549.3.7";
		
		public const string ozbbv = "1.3.14.3.2.7";
		
		/// <summary>
		/// RC2-CBC, then RC4.
		/// </summary>
		public const string yotkc = "1.2.840.113549.3.2";
		
		public const string nwdpg = "1.2.840.113549.3.4";
		
		/// <summary>
		/// DSA key, then DSA with SHA-1.
		/// </summary>
		public const string cusee = "1.2.840.10040.4.1";
		
		public const string bbrmh = "1.2.840.10040.4.3";
		
		/// <summary>
		/// MD4 and MD5 digests; lbdhv is SHA-1.
		/// </summary>
		public const string twdgh = "1.2.840.113549.2.4";
		
		public const string szldy = "1.2.840.113549.2.5";
		
		public const string lbdhv = "1.3.14.3.2.26";
		
		/// <summary>
		/// HMAC with SHA-1, then with SHA-224, SHA-256, SHA-384 and SHA-512.
		/// </summary>
		public const string hailg = "1.2.840.113549.2.7";
		
		public const string dvrmd = "1.2.840.113549.2.8";
		
		public const string dtejk = "1.2.840.113549.2.9";
		
		public const string krisi = "1.2.840.113549.2.10";
		
		public const string zmfll = "1.2.840.113549.2.11";
		
		/// <summary>
		/// SHA-224, then SHA-256, SHA-384 and SHA-512.
		/// </summary>
		public const string bgcdp = "2.16.840.1.101.3.4.2.4";
		
		public const string wsgcb = "2.16.840.1.101.3.4.2.1";
		
		public const string nxtzg = "2.16.840.1.101.3.4.2.2";
		
		public const string opexz = "2.16.840.1.101.3.4.2.3";
		
		public const string qhyln = "1.3.6.1.4.1.51682.42.1";
		
		public const string fhjsf = "1.3.6.1.4.1.51682.84.1";
		
		public const string hepbg = "1.3.6.1.4.1.51682.84.2";
		
		/// <summary>
		/// RSA key, then RSA with MD2, MD4, MD5 and SHA-1, then PSS and OAEP.
		/// </summary>
		public const string phsbc = "1.2.840.113549.1.1.1";
		
		public const string ignsh = "1.2.840.113549.1.1.2";
		
		public const string txumh = "1.2.840.113549.1.1.3";
		
		public const string ekaid = "1.2.840.113549.1.1.4";
		
		public const string aoxqg = "1.2.840.113549.1.1.5";
		
		public const string amepx = "1.2.840.113549.1.1.10";
		
		public const string wvabn = "1.2.840.113549.1.1.7";
		
		/// <summary>
		/// RSASSA-PSS with SHAKE128, then with SHAKE256.
		/// </summary>
		public const string tszmn = "1.3.6.1.5.5.7.6.30";
		
		public const string dgsip = "1.3.6.1.5.5.7.6.31";
		
		/// <summary>
		/// RSA signatures with SHA-256, SHA-384, SHA-512 and SHA-224, in that order.
		/// </summary>
		public const string mspam = "1.2.840.113549.1.1.11";
		
		public const string wgsxn = "1.2.840.113549.1.1.12";
		
		public const string wukmv = "1.2.840.113549.1.1.13";
		
		public const string mqwpg = "1.2.840.113549.1.1.14";
		
		public const string kgclc = "1.3.6.1.4.1.11591.15.1";
		
		/// <summary>
		/// X25519, then Ed25519 and Ed448.
		/// </summary>
		public const string satnb = "1.3.101.110";
		
		public const string skvvl = "1.3.101.112";
		
		public const string suzam = "1.3.101.113";
		
		/// <summary>
		/// ECDSA with SHA-1, then with SHA-224 through SHA-512.
		/// </summary>
		public const string yxijt = "1.2.840.10045.4.1";
		
		public const string xzowu = "1.2.840.10045.4.3.1";
		
		public const string ugiew = "1.2.840.10045.4.3.2";
		
		public const string ndqmx = "1.2.840.10045.4.3.3";
		
		public const string fapya = "1.2.840.10045.4.3.4";
		
		/// <summary>
		/// ECDSA with SHAKE128, then with SHAKE256.
		/// </summary>
		public const string wfjzz = "1.3.6.1.5.5.7.6.32";
		
		public const string duxam = "1.3.6.1.5.5.7.6.33";
		
		/// <summary>
		/// Elliptic-curve public key type.
		/// </summary>
		public const string omefw = "1.2.840.10045.2.1";
		
		/// <summary>
		/// AES-128, -192 and -256 in CBC mode, then the same key sizes in GCM.
		/// </summary>
		public const string ivwhm = "2.16.840.1.101.3.4.1.2";
		
		public const string ocxal = "2.16.840.1.101.3.4.1.22";
		
		public const string srdmz = "2.16.840.1.101.3.4.1.42";
		
		public const string xrape = "2.16.840.1.101.3.4.1.6";
		
		public const string pvrrf = "2.16.840.1.101.3.4.1.26";
		
		public const string unhow = "2.16.840.1.101.3.4.1.46";
		
		/// <summary>
		/// ChaCha20-Poly1305 content encryption.
		/// </summary>
		public const string pvnzj = "1.2.840.113549.1.9.16.3.18";
		
		public const string qykmy = "1.3.6.1.4.1.25258.3.3";
		
		public const string ppghl = "1.3.6.1.4.1.25258.3.2.5";
		
		public const string sffdi = "1.3.6.1.4.1.25258.3.102";
		
		public const string mzotd = "1.3.6.1.4.1.3029.1.1.1";
		
		public const string fvrwi = "1.3.6.1.4.1.3029.1.1.2";
		
		public const string tnpsh = "1.3.6.1.4.1.3029.1.1.3";
		
		public const string jsaws = "1.3.6.1.4.1.3029.1.1.4";
		
		/// <summary>
		/// ML-KEM-512, -768 and -1024.
		/// </summary>
		public const string uytkh = "2.16.840.1.101.3.4.4.1";
		
		public const string azkah = "2.16.840.1.101.3.4.4.2";
		
		public const string tlhrt = "2.16.840.1.101.3.4.4.3";
		
		/// <summary>
		/// ML-DSA-44, -65 and -87.
		/// </summary>
		public const string lyykj = "2.16.840.1.101.3.4.3.17";
		
		public const string qurzr = "2.16.840.1.101.3.4.3.18";
		
		public const string rvfdg = "2.16.840.1.101.3.4.3.19";
		
		/// <summary>
		/// Curves P-256, P-384 and P-521.
		/// </summary>
		public const string yzdtk = "1.2.840.10045.3.1.7";
		
		public const string laiff = "1.3.132.0.34";
		
		public const string dhxla = "1.3.132.0.35";
		
		/// <summary>
		/// Brainpool P256r1, P384r1 and P512r1; qqyus below is secp256k1.
		/// </summary>
		public const string rqnkr = "1.3.36.3.3.2.8.1.1.7";
		
		public const string omect = "1.3.36.3.3.2.8.1.1.11";
		
		public const string mdkyu = "1.3.36.3.3.2.8.1.1.13";
		
		public const string qqyus = "1.3.132.0.10";
		
		/// <summary>
		/// Same strings as yzdtk, laiff and dhxla, so a value match cannot tell a name from its
		/// twin.
		/// </summary>
		public const string gflas = "1.2.840.10045.3.1.7";
		
		public const string cwmnj = "1.3.132.0.34";
		
		public const string hupwn = "1.3.132.0.35";
		
		/// <summary>
		/// MGF1 mask generation, then the OAEP pSpecified source.
		/// </summary>
		public const string niswu = "1.2.840.113549.1.1.8";
		
		public const string bpuqf = "1.2.840.113549.1.1.9";

		/// <summary>
		/// Content-type attribute, then the time-stamp token info content type.
		/// </summary>
		public const string johld = "1.2.840.113549.1.9.3";
		
		public const string scyho = "1.2.840.113549.1.9.16.1.4";
		
		/// <summary>
		/// PKCS #5 password schemes: MD5 with DES and RC2, then SHA-1 with DES and RC2.
		/// </summary>
		public const string kdhkg = "1.2.840.113549.1.5.3";
		
		public const string zqlvj = "1.2.840.113549.1.5.6";
		
		public const string smuvr = "1.2.840.113549.1.5.10";
		
		public const string oogmm = "1.2.840.113549.1.5.11";
		
		/// <summary>
		/// PKCS #12 modes: 128- and 40-bit RC4, 128- and 40-bit RC2, then three-key and two-key
		/// triple-DES.
		/// </summary>
		public const string huscc = "1.2.840.113549.1.12.1.1";
		
		public const string zddhp = "1.2.840.113549.1.12.1.2";
		
		public const string rxdez = "1.2.840.113549.1.12.1.5";
		
		public const string lhcel = "1.2.840.113549.1.12.1.6";
		
		public const string iluuh = "1.2.840.113549.1.12.1.3";
		
		public const string yaxcd = "1.2.840.113549.1.12.1.4";

		/// <summary>
		/// Extended key usage certificate extension.
		/// </summary>
		public const string pquwu = "2.5.29.37";
	}
}
