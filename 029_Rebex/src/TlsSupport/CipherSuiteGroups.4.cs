/*
 * Defines named, overlapping sets of TLS cipher suites, each one a compile-time bitwise OR of
 * Rebex.Net.TlsCipherSuite values. Some sets are grouped by key exchange or certificate type, some
 * by bulk cipher or MAC hash, and some by strength or protocol version. The sets hold no state and
 * need no call order. A selection is widened with | and narrowed with & ~. The sets overlap
 * heavily: DssSuites lies wholly inside DiffieHellmanSuites and EcdsaSuites inside
 * EllipticCurveSuites, so masking one set out can also remove suites that another set lists.
 */
namespace TlsSupport
{
	/// <summary>
	/// Holds only const fields, so there is nothing to initialize and no instance. Each group is a
	/// compile-time constant written out in full rather than built from the other groups, so the
	/// stated overlaps between groups hold only as long as the lists are edited together.
	/// </summary>
	static class CipherSuiteGroups
	{
		/// <summary>
		/// Names 22 AES suites with static RSA, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA key exchange, in
		/// CBC and GCM modes. It leaves out every DHE_DSS and DH_anon suite and all ChaCha20
		/// suites. Of the ECDHE_ECDSA CBC suites it keeps only the SHA256 and SHA384 ones, so
		/// ECDHE_ECDSA_WITH_AES_128_CBC_SHA, though in EcdsaSuites, is not here. It still holds
		/// SHA-1 MAC entries such as RSA_WITH_AES_128_CBC_SHA, which Sha1MacSuites also lists.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite SecureAesSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
		/// Each of its 23 entries has SHA256 or SHA384 in its name. They are the ten entries of
		/// GcmSuites, the three of ChaCha20Suites and ten AES-CBC suites: 10 + 10 + 3 = 23. Its
		/// four DHE_DSS entries are its only difference from Tls12SuitesWithoutDss. It names no
		/// DH_anon suite, so DH_anon_WITH_AES_128_CBC_SHA256, listed in DiffieHellmanSuites, is
		/// outside it.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Tls12Suites =
			global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
		/// Covers export-grade, single-DES, and MD5 or RC4-with-MD5 suites, including the anonymous
		/// DH ones with RC4-MD5 or DES. It does not contain 3DES suites or RC4_128_SHA suites.
		/// Masking this group out therefore leaves those enabled; they can be removed with
		/// TripleDesSuites or LegacyRsaSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite InsecureSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
		/// Holds the nine static-RSA suites named in this class that do not use AES, plus three
		/// DH_anon suites: RC4_128_MD5, 3DES and single DES. Compared with InsecureSuites it adds
		/// RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and DH_anon_WITH_3DES_EDE_CBC_SHA, but
		/// lacks every DHE_DSS and DHE_RSA entry. Masking out both groups therefore still leaves
		/// DHE_DSS_WITH_RC4_128_SHA, the ECDHE RC4 suites and the DHE and ECDHE 3DES suites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite LegacyRsaSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
		/// Gathers all 34 suites named in this class whose key exchange is RSA, DHE_RSA or
		/// ECDHE_RSA, from 40-bit export suites up to GCM and ChaCha20. It contains LegacyRsaSuites
		/// minus its three DH_anon entries, and SecureAesSuites minus its four ECDHE_ECDSA entries.
		/// Masking it out leaves, of the suites named here, only DHE_DSS, ECDHE_ECDSA and DH_anon
		/// suites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite RsaCertificateSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
		/// Lists all twelve DHE_DSS suites named in this class, from the 40-bit export ones to
		/// AES-GCM. Every entry is also in DiffieHellmanSuites, so masking that group out removes
		/// these too. Four of them, AES-CBC with SHA256 and AES-GCM, are exactly what separates
		/// Tls12Suites from Tls12SuitesWithoutDss.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite DssSuites =
			global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
		/// Covers 29 suites with finite-field Diffie-Hellman key exchange: 12 from DssSuites, the
		/// ten DHE_RSA suites and the seven DH_anon suites named in this class. It holds no ECDHE
		/// suite and shares no entry with EllipticCurveSuites. DHE_RSA entries are also in
		/// RsaCertificateSuites, so DHE_RSA_WITH_AES_128_GCM_SHA256, for instance, is removed if
		/// either group is masked out.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite DiffieHellmanSuites =
			global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
		/// Every ECDHE_ECDSA suite named in this class, nine in all, across AES-CBC, 3DES, RC4,
		/// AES-GCM and ChaCha20. All nine are also in EllipticCurveSuites, and none is in
		/// RsaCertificateSuites or DiffieHellmanSuites. Its RC4 and 3DES entries also appear in
		/// Sha1MacSuites, and the 3DES one in TripleDesSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite EcdsaSuites =
			global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Equals EcdsaSuites plus the nine ECDHE_RSA suites named in this class, 18 in all. It
		/// shares no entry with DiffieHellmanSuites, so together the two groups give every
		/// Diffie-Hellman-based suite named here, and masking out only DiffieHellmanSuites leaves
		/// all of these on. Its RC4 and 3DES entries are in neither InsecureSuites nor
		/// LegacyRsaSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite EllipticCurveSuites =
			global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
		/// All six 3DES suites named in this class, one for each key exchange: static RSA, DHE_DSS,
		/// DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. Only the RSA and DH_anon ones are also in
		/// LegacyRsaSuites, and none is in InsecureSuites. Masking out those two groups therefore
		/// leaves four 3DES suites on, and masking out this group removes them. Every entry is also
		/// in Sha1MacSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite TripleDesSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Names 22 AES suites with DHE_RSA, ECDHE_RSA, ECDHE_ECDSA or DH_anon key exchange, in CBC
		/// and GCM modes. It contains no static-RSA suite and no DHE_DSS suite, so
		/// DHE_DSS_WITH_AES_128_GCM_SHA256, though in GcmSuites and DiffieHellmanSuites, is outside
		/// it. It does include four DH_anon AES-CBC suites, which SecureAesSuites leaves out.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite EphemeralAesSuites =
			global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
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
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// All ten AES-GCM suites named in this class: 128-bit with SHA256 and 256-bit with SHA384
		/// for each of static RSA, DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. Every one is in
		/// Tls12Suites. Together with ChaCha20Suites it forms that group's 13 AEAD entries, so
		/// Tls12Suites &amp; ~(GcmSuites | ChaCha20Suites) leaves only its ten SHA256 and SHA384
		/// CBC suites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite GcmSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
		/// The three ChaCha20-Poly1305 suites, one each for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. All
		/// three are in Tls12Suites and Tls12SuitesWithoutDss, and none is in SecureAesSuites or
		/// EphemeralAesSuites. A selection built only from the AES groups therefore never includes
		/// ChaCha20.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite ChaCha20Suites =
			global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Union of Export40Suites and Export1024Suites. Turning off both smaller groups therefore
		/// turns off every export suite, as turning off this group does.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite ExportSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Lists the 33 suites named in this class whose name ends in _SHA, which marks an
		/// HMAC-SHA1 record MAC, across every key exchange used here. MD5 suites are not included,
		/// so masking this group out still leaves RSA_EXPORT_WITH_RC4_40_MD5, RSA_WITH_RC4_128_MD5,
		/// RSA_EXPORT_WITH_RC2_CBC_40_MD5 and DH_anon_WITH_RC4_128_MD5; Md5OrDesSuites covers those
		/// four. It also removes AES-CBC suites that SecureAesSuites keeps, such as
		/// ECDHE_RSA_WITH_AES_128_CBC_SHA.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Sha1MacSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
		/// The five 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA among them.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Export40Suites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// The four EXPORT1024 suites, two with static RSA and two with DHE_DSS, each using single
		/// DES or 56-bit RC4 with a SHA-1 MAC. All four are in InsecureSuites and Sha1MacSuites.
		/// None has a DHE_RSA counterpart named in this class.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Export1024Suites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Eight suites: the three static-RSA MD5 suites, DH_anon_WITH_RC4_128_MD5, and the four
		/// non-export single-DES suites for RSA, DHE_DSS, DHE_RSA and DH_anon. The DES40 and
		/// EXPORT1024 DES suites are not here; they belong to ExportSuites. InsecureSuites names
		/// exactly the suites of this group and ExportSuites together: 8 plus 9, minus the two MD5
		/// export suites both share, gives its 15.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Md5OrDesSuites =
			global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Tls12Suites without its four DHE_DSS entries, leaving 19 suites. It has the same value
		/// as Tls12Suites &amp; ~DssSuites, because DssSuites holds all four. Its members use
		/// static RSA, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA with SHA256 or SHA384 CBC, AES-GCM or
		/// ChaCha20. As a separate list it must be edited along with Tls12Suites to keep that
		/// equality.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Tls12SuitesWithoutDss =
			global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
	}
}
