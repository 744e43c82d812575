/*
 * Defines named sets of Rebex TLS cipher suites as compile-time constants, each the bitwise OR of
 * Rebex.Net.TlsCipherSuite members, so one value carries a whole group. The same suites are sorted
 * along several axes at once: an overall verdict (Secure, Tls12Only, Insecure), the key exchange
 * or certificate family (RsaSigned, DssSigned, EcdsaSigned, DiffieHellman, EllipticCurve), the
 * bulk cipher (TripleDes, Aes, AesGcm, ChaCha20), the hash at the end of the suite name (Sha1,
 * Md5OrDes) and export strength (Export40, Export56). Nothing here holds state or runs code, so a
 * set does nothing until code applies it, for example joining sets with | or stripping one with &
 * ~. Most suites sit in several groups, and the lists line up with each other in the ways traced
 * below, so editing one list without the others breaks those matches.
 */
namespace TlsSupport;

/// <summary>
/// Static and internal, so the class is never instantiated and its sets are visible only inside
/// this assembly; because each set is const, its value is fixed at compile time and inlined
/// wherever it is read.
/// </summary>
internal static class TlsCipherSuiteGroups
{
	/// <summary>
	/// Lists 27 suites: AES in CBC or GCM mode and ChaCha20-Poly1305, each with RSA, DHE_RSA,
	/// ECDHE_RSA or ECDHE_ECDSA key exchange. It has no DHE_DSS or DH_anon suite and nothing with
	/// 3DES, RC4, single DES or export strength. It still keeps eight AES CBC suites whose names
	/// end in plain _SHA, so Secure and Sha1 overlap. Worked check: dropping those eight leaves 19
	/// suites, exactly the ones Tls12Only lists once its four DHE_DSS members are taken out.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Secure = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

	/// <summary>
	/// Lists 23 suites, every one ending in SHA256 or SHA384: AES CBC or GCM with RSA, DHE_RSA,
	/// DHE_DSS, ECDHE_RSA or ECDHE_ECDSA, plus the same three suites as ChaCha20. Unlike Secure, it
	/// includes four DHE_DSS suites and no plain _SHA suite. The two DH_anon AES suites ending in
	/// SHA256 are absent, so this is not every SHA256 or SHA384 suite named in the class.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

	/// <summary>
	/// This set leaves out RC4_128_SHA, every 3DES suite and the DH_anon AES suites,
	/// so a caller that also wants those removed must subtract TripleDes or other groups as well.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Insecure = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

	/// <summary>
	/// Holds 12 suites with no AES, GCM or ChaCha20 member. They are the nine RSA, RSA_EXPORT and
	/// RSA_EXPORT1024 suites that also open RsaSigned, plus the three DH_anon suites using RC4,
	/// 3DES or single DES. Those DH_anon members are not in RsaSigned, so RsaLegacy is not a subset
	/// of it. Of the nine RSA entries, only RSA_WITH_RC4_128_SHA and RSA_WITH_3DES_EDE_CBC_SHA are
	/// missing from Insecure.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite RsaLegacy = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

	/// <summary>
	/// Holds 34 suites: every suite in this class whose name starts with RSA_ (15), DHE_RSA_ (10)
	/// or ECDHE_RSA_ (9), weak and strong alike. It therefore says nothing about strength and needs
	/// a verdict group beside it. Worked example: 20 of Secure's 27 suites are also here, and the
	/// other 7 are exactly Secure's ECDHE_ECDSA suites.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite RsaSigned = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

	/// <summary>
	/// Lists the 12 DHE_DSS suites, the same twelve that DiffieHellman contains. None of them is in
	/// Secure. Four are in Tls12Only (the SHA256 CBC and GCM pairs), and four are in Insecure: the
	/// EXPORT DES40 suite, the single DES suite and the two EXPORT1024 suites.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite DssSigned = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

	/// <summary>
	/// Holds 29 suites, 12 DHE_DSS plus 10 DHE_RSA plus 7 DH_anon, and no ECDHE suite. So it
	/// contains all of DssSigned, the same DHE_RSA suites as RsaSigned, and every DH_anon suite
	/// named here. Its four DH_anon AES suites are in none of Secure, Tls12Only or Insecure, so
	/// applying only a verdict group decides nothing about them.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

	/// <summary>
	/// Lists all nine ECDHE_ECDSA suites. Seven of them are in Secure. The two left over are
	/// ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA, also in TripleDes and Sha1, and
	/// ECDHE_ECDSA_WITH_RC4_128_SHA, also in Sha1.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite EcdsaSigned = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

	/// <summary>
	/// Holds 18 suites: the nine ECDHE_ECDSA suites of EcdsaSigned plus the nine ECDHE_RSA suites
	/// of RsaSigned. Worked example: 14 of Secure's 27 suites are here (7 ECDHE_RSA, 7
	/// ECDHE_ECDSA), so removing this group from Secure leaves 13, the RSA and DHE_RSA ones.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite EllipticCurve = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

	/// <summary>
	/// Lists six suites, one per key exchange family named in this class: RSA, DHE_DSS, DHE_RSA,
	/// ECDHE_RSA, ECDHE_ECDSA and DH_anon. None of them is in Secure, Tls12Only or Insecure, so
	/// neither accepting nor rejecting by verdict alone settles them.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

	/// <summary>
	/// Holds 34 AES suites in CBC and GCM modes across all six families, including four DH_anon
	/// suites that Secure lacks. ChaCha20 suites are not here. AesGcm's ten suites are all inside,
	/// so removing AesGcm leaves 24 CBC suites, four per family. Twelve members end in plain _SHA,
	/// so removing Sha1 as well leaves 22.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

	/// <summary>
	/// Lists ten suites, a 128-bit SHA256 and a 256-bit SHA384 pair for each of RSA, DHE_RSA,
	/// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. No DH_anon GCM suite is named. All ten are in Tls12Only
	/// and in Aes; eight are in Secure, all but the DHE_DSS pair.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

	/// <summary>
	/// Holds three ChaCha20-Poly1305 suites, with ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. All three are
	/// in Secure and Tls12Only but in neither Aes nor AesGcm, so a selection built only from the
	/// AES groups contains no ChaCha20 suite.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite ChaCha20 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

	/// <summary>
	/// This set equals Export40 | Export56.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

	/// <summary>
	/// Holds 33 suites, each suite in this class whose name ends in plain _SHA rather than SHA256,
	/// SHA384 or MD5. That takes in 3DES, RC4_128_SHA, single DES, DES40 and EXPORT1024 suites as
	/// well as AES CBC ones, across all six families. The four MD5 suites are not here; Md5OrDes
	/// covers them.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Sha1 = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

	/// <summary>
	/// This covers the 40-bit RSA export suites, DHE_DSS_EXPORT_WITH_DES40_CBC_SHA and
	/// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

	/// <summary>
	/// Lists the four EXPORT1024 suites, two with RSA and two with DHE_DSS; no DHE_RSA EXPORT1024
	/// suite is named. It shares no suite with Export40, so Export's nine members split cleanly as
	/// 5 plus 4.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Export56 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

	/// <summary>
	/// Holds eight suites: the four whose names end in _MD5 and the four _WITH_DES_CBC_SHA suites
	/// for RSA, DHE_DSS, DHE_RSA and DH_anon. The DES40 and EXPORT1024 DES suites are not here;
	/// they belong to Export. Worked check: Insecure's 15 suites are exactly this group's 8 plus
	/// Export's 9, minus the 2 they share, RSA_EXPORT_WITH_RC4_40_MD5 and
	/// RSA_EXPORT_WITH_RC2_CBC_40_MD5.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Md5OrDes = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
}
