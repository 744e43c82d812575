/*
 * Defines named groups of TlsCipherSuite members. Each group is a bitwise OR that a caller can
 * treat as a set of suites: OR two groups to join them, AND them to keep the suites they share, or
 * AND with the complement to strip a group from a configured value. The groups cut the same suites
 * along different lines: key exchange and signature, bulk cipher, MAC hash, export strength and
 * protocol level. So they overlap heavily, and several are exact unions or differences of others.
 * No state is held, and the constants can be combined in any order.
 */
using Rebex;
using Rebex.Net;


namespace TlsCipherGroups
{
	/// <summary>
	/// Holds only const fields, and each group lists its suites directly rather than being built
	/// from the others. An edit to one group therefore changes no other group, and the set
	/// relations noted below must be rechecked by hand after any change.
	/// </summary>
	static class CipherSuiteGroups
	{
		/// <summary>
		/// Holds 25 suites, each AES or ChaCha20 with RSA, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA key
		/// exchange; no DSS or anonymous suite is a member. It equals Tls12RsaAndEcdsaSuites plus
		/// six SHA-1 AES-CBC suites: RSA, DHE_RSA and ECDHE_RSA, each in 128 and 256. So
		/// SecureSuites &amp; ~Sha1Suites leaves exactly Tls12RsaAndEcdsaSuites, 25 - 6 = 19. The
		/// ECDHE_ECDSA AES-CBC suites with plain SHA are not members.
		/// </summary>
		public const TlsCipherSuite SecureSuites = TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384;
		/// <summary>
		/// Holds 23 suites, each using GCM, ChaCha20-Poly1305 or a SHA-256/SHA-384 MAC. Its four
		/// DHE_DSS AES members are its only difference from Tls12RsaAndEcdsaSuites, so Tls12Suites
		/// &amp; ~DssSuites gives that group, 23 - 4 = 19. The DH_anon AES suites with SHA-256 are
		/// not members. Every GcmSuites and ChaChaSuites member is in this group.
		/// </summary>
		public const TlsCipherSuite Tls12Suites = TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Contains no 3DES suite and no RC4_128_SHA suite.
		/// Removing only this group leaves those enabled.
		/// </summary>
		public const TlsCipherSuite WeakSuites = TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Holds 12 suites, each with plain RSA or DH_anon key exchange and none using AES. Nine of
		/// them are also in WeakSuites. The other three are RSA_WITH_3DES_EDE_CBC_SHA,
		/// DH_anon_WITH_3DES_EDE_CBC_SHA and RSA_WITH_RC4_128_SHA, so this group also covers those.
		/// The six DHE_DSS and DHE_RSA members of WeakSuites are not here.
		/// </summary>
		public const TlsCipherSuite LegacyRsaAndAnonymousSuites = TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Holds 34 suites: every suite named in the class whose name starts with RSA_, DHE_RSA_ or
		/// ECDHE_RSA_ (15 + 10 + 9), strong and weak alike. Its 20 AES and ChaCha20 members are
		/// exactly the non-ECDSA part of SecureSuites. So RsaSuites &amp; SecureSuites yields those
		/// 20, and the other 14 members are RC2, RC4, DES and 3DES suites.
		/// </summary>
		public const TlsCipherSuite RsaSuites = TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// Holds 12 suites, covering every DHE_DSS suite named in the class, from AES-GCM down to
		/// export grade. Every member is also in DiffieHellmanSuites, so removing
		/// DiffieHellmanSuites already removes all of these.
		/// </summary>
		public const TlsCipherSuite DssSuites = TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA;
		/// <summary>
		/// Holds 29 suites with finite-field key exchange: the 12 DssSuites, the 10 DHE_RSA members
		/// of RsaSuites and 7 DH_anon suites (12 + 10 + 7 = 29). The DH_anon suites are four AES,
		/// plus 3DES, DES and RC4_128_MD5. No ECDHE suite is a member, so this group shares nothing
		/// with EllipticCurveSuites.
		/// </summary>
		public const TlsCipherSuite DiffieHellmanSuites = TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// Holds 9 ECDHE_ECDSA suites, matching the ECDSA half of EllipticCurveSuites one for one.
		/// It includes 3DES and RC4 entries and the plain-SHA AES-CBC ones, so it is not contained
		/// in SecureSuites.
		/// </summary>
		public const TlsCipherSuite EcdsaSuites = TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA;
		/// <summary>
		/// Holds 18 suites: nine ECDHE_RSA and the nine EcdsaSuites, with the same cipher list for
		/// both signature types. EllipticCurveSuites &amp; ~EcdsaSuites leaves the nine ECDHE_RSA
		/// suites, which are all in RsaSuites too.
		/// </summary>
		public const TlsCipherSuite EllipticCurveSuites = TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA;
		/// <summary>
		/// Holds 6 suites, one 3DES suite each for RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA
		/// and DH_anon. It shares no member with WeakSuites, so removing both groups takes out 15 +
		/// 6 = 21 suites.
		/// </summary>
		public const TlsCipherSuite TripleDesSuites = TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// Holds 22 AES suites with DHE_RSA, ECDHE_RSA, ECDHE_ECDSA or DH_anon key exchange, in CBC
		/// (SHA-1 and SHA-2) and GCM forms. Plain RSA and DHE_DSS AES suites are not members.
		/// Intersecting with SecureSuites leaves 16, because the four DH_anon suites and the two
		/// ECDHE_ECDSA SHA-1 CBC suites drop out.
		/// </summary>
		public const TlsCipherSuite EphemeralAesSuites = TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// Holds 10 AES-GCM suites, in both key sizes for each of RSA, DHE_RSA, DHE_DSS, ECDHE_RSA
		/// and ECDHE_ECDSA. Every member is also in Tls12Suites. The two DHE_DSS suites are the
		/// only members outside SecureSuites.
		/// </summary>
		public const TlsCipherSuite GcmSuites = TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// Holds 3 ChaCha20-Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. Each is in
		/// SecureSuites, Tls12Suites and Tls12RsaAndEcdsaSuites, so removing this group from any of
		/// those takes out exactly three.
		/// </summary>
		public const TlsCipherSuite ChaChaSuites = TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Holds 9 export-grade suites, equal to Export40Suites | Export1024Suites. Every member is
		/// in WeakSuites, and WeakSuites equals ExportSuites | DesAndMd5Suites. The count checks
		/// out: 9 + 8, minus the two RSA_EXPORT MD5 suites that both hold, gives 15.
		/// </summary>
		public const TlsCipherSuite ExportSuites = TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Holds 33 suites: every suite named in the class whose name ends in _SHA, whatever its
		/// cipher or key exchange; the four _MD5 suites are left out. SecureSuites shares six
		/// members with it. It also holds the two ECDHE_ECDSA AES-CBC SHA suites that SecureSuites
		/// lacks.
		/// </summary>
		public const TlsCipherSuite Sha1Suites = TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA;
		/// <summary>
		/// Holds five of the nine ExportSuites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included. With
		/// Export1024Suites, their union has all 9 members.
		/// </summary>
		public const TlsCipherSuite Export40Suites = TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Holds 4 suites with EXPORT1024 in the name, two for RSA and two for DHE_DSS, each using
		/// DES or RC4_56. It shares no member with Export40Suites.
		/// </summary>
		public const TlsCipherSuite Export1024Suites = TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA;
		/// <summary>
		/// Holds 8 suites. Four have an MD5 MAC: the two RSA_EXPORT ones, RSA_WITH_RC4_128_MD5 and
		/// DH_anon_WITH_RC4_128_MD5. The other four are the non-export single-DES suites for RSA,
		/// DHE_RSA, DHE_DSS and DH_anon. All eight are in WeakSuites. The four DES members are also
		/// in Sha1Suites, while the four MD5 members are not.
		/// </summary>
		public const TlsCipherSuite DesAndMd5Suites = TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5;
		/// <summary>
		/// Holds 19 suites: exactly Tls12Suites without its four DHE_DSS members, and exactly
		/// SecureSuites without its six SHA-1 AES-CBC members. RSA, DHE_RSA, ECDHE_RSA and
		/// ECDHE_ECDSA each appear with AES-GCM and with AES-CBC using SHA-256/384. All but plain
		/// RSA also appear with ChaCha20.
		/// </summary>
		public const TlsCipherSuite Tls12RsaAndEcdsaSuites = TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
	}
}
