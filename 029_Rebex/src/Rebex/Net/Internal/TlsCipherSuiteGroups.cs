/*
 * Defines named sets of TLS cipher suites, each a compile-time constant built by OR-ing members of
 * the TlsCipherSuite flags enum, so that a single value can stand for a whole family of suites.
 * The sets cut the same suites along different lines: key exchange and certificate type, bulk
 * cipher, MAC hash, export strength, and labels such as weak, broken, legacy and secure. There are
 * no methods and no shared state, so no call order applies. The sets overlap, and a caller
 * combines them with bitwise union, intersection and complement: (x & Group) != 0 tests whether x
 * shares any member with a group, and x & ~Group strips all of the group's members from x.
 */
namespace Rebex.Net.Internal
{
	/// <summary>
	/// Holds only const fields, so each group's value is substituted into every use at compile time
	/// and nothing is computed at run time. Each expression starts with 0 so that every member line
	/// has the same "| member" form and lines can be added, removed or reordered freely. The
	/// leading 0 adds no bits. Several groups are exact unions or differences of others, as noted
	/// on each field. When a member is added to one group, any group that is meant to stay in step
	/// with it has to be edited as well.
	/// </summary>
	internal static class TlsCipherSuiteGroups
	{
		/// <summary>
		/// The 24 AES suites whose key exchange is RSA, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA, covering
		/// CBC with SHA, SHA256 or SHA384 and GCM. It equals AesSuites with the six DHE_DSS AES
		/// suites and the four DH_anon AES suites removed: 34 − 6 − 4 = 24. It contains no
		/// ChaCha20, 3DES or RC4 member, so it is not the same as Tls12OnlySuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite SecureAesSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		
		/// <summary>
		/// The 23 suites whose names carry SHA256 or SHA384, or that use an AEAD cipher. That is 10
		/// AES-CBC SHA256/SHA384 suites, all 10 members of GcmSuites and all 3 members of
		/// ChaCha20Suites. Key exchange is RSA, DHE_DSS, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA. It
		/// shares no member with Sha1Suites, because none of its names ends in plain _SHA.
		/// GcmSuites and ChaCha20Suites are both subsets of it, so masking with this group also
		/// covers them.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Tls12OnlySuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// 15 suites, exactly ExportSuites | BrokenCipherSuites. ExportSuites has 9 members and
		/// BrokenCipherSuites has 8, and they share RSA_EXPORT_WITH_RC4_40_MD5 and
		/// RSA_EXPORT_WITH_RC2_CBC_40_MD5, so 9 + 8 − 2 = 15. The RC4_128_SHA and 3DES suites are
		/// not members, so clearing this group leaves those in place. A suite added to either
		/// source group must also be added here to keep the union exact.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite WeakSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		/// <summary>
		/// 12 suites. These are the nine RSA key-exchange suites that use RC4, RC2, DES or 3DES,
		/// including the export variants, and the three DH_anon suites that use RC4, DES or 3DES.
		/// The four DH_anon AES suites and every RSA AES suite are not members. For example,
		/// RSA_WITH_3DES_EDE_CBC_SHA is in this group but RSA_WITH_AES_128_CBC_SHA is not.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite LegacyRsaAndAnonSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		
		/// <summary>
		/// The 34 suites that name RSA for key exchange or for authentication. That is 15 plain RSA
		/// suites, 10 DHE_RSA suites and 9 ECDHE_RSA suites. Every cipher is included, from 40-bit
		/// export RC4 up to AES-GCM and ChaCha20. No DHE_DSS, ECDHE_ECDSA or DH_anon suite is a
		/// member, so masking with this group keeps exactly the suites usable with an RSA
		/// certificate among those named here.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite RsaCertificateSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// All 12 DHE_DSS suites named in this file, from the 40-bit export DES and EXPORT1024
		/// RC4_56 variants through AES-CBC with SHA or SHA256 to AES-GCM. It is a subset of
		/// DiffieHellmanSuites. It shares no member with RsaCertificateSuites or EcdsaSuites, so
		/// the three certificate-type groups can be removed independently of one another.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite DssSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// The 29 finite-field Diffie-Hellman suites: all 12 DHE_DSS suites (DssSuites), the 10
		/// DHE_RSA suites and the 7 DH_anon suites, so 12 + 10 + 7 = 29. No ECDHE suite is a
		/// member, so this group and EllipticCurveSuites never overlap. Its DHE_RSA members are
		/// also in RsaCertificateSuites, so removing one of those two groups also removes those 10
		/// suites from the other.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite DiffieHellmanSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// All 9 ECDHE_ECDSA suites: four AES-CBC suites with SHA, SHA256 or SHA384, 3DES,
		/// RC4_128_SHA, two AES-GCM suites and ChaCha20. These are exactly the suites in
		/// EllipticCurveSuites that are absent from RsaCertificateSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite EcdsaSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// The 18 ECDHE suites, made up of the 9 ECDHE_RSA members and the 9 ECDHE_ECDSA members,
		/// so EcdsaSuites is a subset of it. The cipher spread is the same on both sides. Each key
		/// exchange has four AES-CBC suites, one 3DES, one RC4_128_SHA, two AES-GCM and one
		/// ChaCha20: 4 + 1 + 1 + 2 + 1 = 9 per side.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite EllipticCurveSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// The 6 3DES-EDE-CBC-SHA suites, one for each key exchange named in this file: RSA,
		/// DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six end in _SHA and are
		/// therefore also in Sha1Suites. None of them is in WeakSuites or BrokenCipherSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite TripleDesSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// All 34 AES suites named here, CBC and GCM, across every key exchange including DHE_DSS
		/// and DH_anon. The 4 DH_anon members are the only AES suites that are in neither
		/// SecureAesSuites nor DssSuites. AesSuites &amp; ~DssSuites &amp; ~DiffieHellmanSuites
		/// would also drop the DHE_RSA AES suites, so it does not reproduce SecureAesSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite AesSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// The 10 AES-GCM suites, with 128-bit keys over SHA256 and 256-bit keys over SHA384, for
		/// RSA, DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. No DH_anon suite is a member. Every
		/// member is also in AesSuites and Tls12OnlySuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite GcmSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// The 3 ChaCha20-Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. No plain RSA or
		/// DHE_DSS variant is a member. All three are also in Tls12OnlySuites and
		/// RsaCertificateSuites or EcdsaSuites, and none is in AesSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite ChaCha20Suites = 0
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Every EXPORT and EXPORT1024 suite. It holds 9 members: Export40Suites holds 5 and
		/// Export1024Suites 4, so removing those two groups removes every export suite.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite ExportSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		
		/// <summary>
		/// Every suite named in this file whose name ends in plain _SHA, 33 in all. By key exchange
		/// that is RSA 8, DHE_DSS 8, DHE_RSA 5, ECDHE_RSA 4, ECDHE_ECDSA 4 and DH_anon 4. It shares
		/// no member with Tls12OnlySuites. The four MD5 suites are in neither group, so clearing
		/// both of them still leaves those four.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Sha1Suites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// Export suites limited to 40-bit keys, with RSA, DHE_DSS or DHE_RSA key exchange.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Export40Suites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// The 4 EXPORT1024 suites, for RSA and DHE_DSS, each using DES or RC4_56. With
		/// Export40Suites it makes up ExportSuites exactly: 5 + 4 = 9, with no shared member. Every
		/// member ends in _SHA and is therefore also in Sha1Suites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Export1024Suites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;
		/// <summary>
		/// 8 suites: every MD5 suite named in this file (RSA_EXPORT RC4_40, RSA RC4_128, RSA_EXPORT
		/// RC2_40 and DH_anon RC4_128) and every non-export single-DES suite (RSA, DHE_DSS, DHE_RSA
		/// and DH_anon DES_CBC_SHA). The export DES40 and EXPORT1024 suites are not members, so
		/// BrokenCipherSuites | ExportSuites is needed to reach WeakSuites. Its four DES members
		/// are also in Sha1Suites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite BrokenCipherSuites = 0
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
																	  | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
																	  | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
