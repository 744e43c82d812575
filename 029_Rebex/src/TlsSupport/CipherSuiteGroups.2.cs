/*
 * Named bit masks of Rebex TlsCipherSuite values, each built as the bitwise OR of the suites it
 * lists, for choosing which suites a TLS connection may offer or accept. The class holds only
 * constants, so it has no state and needs no call order. Callers build a selection by joining
 * groups with |, narrowing with & and dropping with & ~. The groups sort the same suites by
 * strength, protocol version, certificate type, key exchange, bulk cipher and hash, so they
 * overlap, and several are exact combinations of others, as traced below.
 */
namespace TlsSupport {
	/// <summary>
	/// Members are const, so each mask is folded in at compile time wherever it is named. The order
	/// of suites inside a list does not matter because OR is commutative, and a repeated suite
	/// would add nothing.
	/// </summary>
	static class CipherSuiteGroups {
		/// <summary>
		/// Twenty-five suites, each using AES in CBC or GCM mode or ChaCha20-Poly1305, with RSA,
		/// DHE_RSA, ECDHE_RSA or ECDHE_ECDSA key exchange. It holds no DSS, anonymous, export, MD5,
		/// RC4, DES or 3DES suite, so it shares no member with WeakSuites, LegacySuites,
		/// TripleDesSuites or ExportSuites. Intersecting it with RsaCertificateSuites keeps 20
		/// suites, because its five ECDHE_ECDSA members drop out.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite SecureSuites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Twenty-three suites, each with a name ending in SHA256 or SHA384. None uses plain SHA,
		/// so its intersection with Sha1Suites is zero. It includes four DHE_DSS suites and no
		/// anonymous suite. Removing DssCertificateSuites leaves 23 − 4 = 19 suites, which is
		/// exactly Tls12SecureSuites. Every member of GcmSuites and ChaCha20Suites is in it.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Suites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// This group is a subset of the export, MD5 and single-DES suites. It does not contain
		/// RSA_WITH_RC4_128_SHA or any 3DES suite, so filtering
		/// with &amp; ~WeakSuites alone leaves those suites in place.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite WeakSuites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Twelve suites, each with plain RSA or anonymous DH key exchange, and none using AES or
		/// any DHE_DSS, DHE_RSA or ECDHE exchange. Nine are shared with WeakSuites. The other
		/// three, RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and
		/// DH_anon_WITH_3DES_EDE_CBC_SHA, lie outside WeakSuites, while six DHE_DSS and DHE_RSA
		/// suites of WeakSuites lie outside this group. Masking with &amp; ~(WeakSuites |
		/// LegacySuites) drops both sets.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacySuites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Thirty-four suites that use an RSA certificate: 15 plain RSA, 10 DHE_RSA and 9
		/// ECDHE_RSA, ranging from export and RC4 up to GCM and ChaCha20. It holds no DSS, ECDSA or
		/// anonymous suite. Each DHE_RSA member is also in DiffieHellmanSuites and each ECDHE_RSA
		/// member is in EllipticCurveSuites, so EllipticCurveSuites &amp; ~EcdsaCertificateSuites
		/// yields exactly the nine ECDHE_RSA suites of this group.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaCertificateSuites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// The twelve DHE_DSS suites, every DHE_DSS suite named in this class, from export DES40 up
		/// to AES-GCM. All twelve are also in DiffieHellmanSuites, none is in SecureSuites, and
		/// eight end in plain SHA and so fall in Sha1Suites. The remaining four, the AES SHA256 and
		/// GCM pairs, are in Tls12Suites, and they are the only difference between Tls12Suites and
		/// Tls12SecureSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssCertificateSuites =
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Twenty-nine suites with finite-field Diffie-Hellman key exchange: 12 DHE_DSS, 10 DHE_RSA
		/// and 7 DH_anon, for 12 + 10 + 7 = 29. It holds no ECDHE suite, so its intersection with
		/// EllipticCurveSuites is zero. Every DH_anon suite used elsewhere in this class appears
		/// here, so &amp; ~DiffieHellmanSuites removes all anonymous suites along with every DHE
		/// one.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellmanSuites =
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// The nine ECDHE_ECDSA suites, from RC4 and 3DES up to GCM and ChaCha20. The group is a
		/// subset of EllipticCurveSuites. Its five SHA256/SHA384 CBC, GCM and ChaCha20 members are
		/// in SecureSuites, and its four plain-SHA members (two AES CBC, 3DES and RC4) are in
		/// Sha1Suites, for 5 + 4 = 9.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaCertificateSuites =
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Eighteen ECDHE suites: nine with RSA and nine with ECDSA authentication, in matching
		/// pairs of cipher and hash. The ECDSA half is EcdsaCertificateSuites and the RSA half lies
		/// inside RsaCertificateSuites. So this group equals EcdsaCertificateSuites |
		/// (EllipticCurveSuites &amp; RsaCertificateSuites).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveSuites =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// The six 3DES suites, one for each key exchange used in this class: RSA, DHE_DSS,
		/// DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All end in plain SHA, so each is in
		/// Sha1Suites. None is in WeakSuites or SecureSuites, and only the RSA and DH_anon ones are
		/// in LegacySuites. Neither this group nor WeakSuites holds the RC4_128_SHA suites, so
		/// excluding both still leaves those in place.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDesSuites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Twenty-two AES suites in CBC or GCM mode: six each for DHE_RSA, ECDHE_RSA and
		/// ECDHE_ECDSA, plus four DH_anon. It has no DHE_DSS AES suite and no ChaCha20 suite. It
		/// overlaps DiffieHellmanSuites in 6 + 4 = 10 suites. Intersecting it with SecureSuites
		/// keeps 16, dropping the four anonymous suites and the two ECDHE_ECDSA CBC suites that end
		/// in plain SHA.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EphemeralAesSuites =
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// The ten AES-GCM suites, every GCM suite named in this class. They cover RSA, DHE_RSA,
		/// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA, each with a 128-bit SHA256 and a 256-bit SHA384
		/// variant. All ten are in Tls12Suites. Intersecting with SecureSuites leaves eight,
		/// because the two DHE_DSS suites drop out.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite GcmSuites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// The three ChaCha20-Poly1305 suites. They share no member with GcmSuites, so GcmSuites |
		/// ChaCha20Suites names 13 distinct suites. All three are in SecureSuites, Tls12Suites and
		/// Tls12SecureSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Suites =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// This group holds nine suites. That is Export40Suites (5) plus Export1024Suites (4).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ExportSuites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Thirty-three suites, covering every suite in this class whose name ends in plain SHA: 8
		/// RSA, 8 DHE_DSS, 5 DHE_RSA, 4 ECDHE_RSA, 4 ECDHE_ECDSA and 4 DH_anon. It holds no MD5
		/// suite and shares nothing with Tls12Suites. Its overlap with SecureSuites is six AES CBC
		/// suites, and removing those from SecureSuites gives Tls12SecureSuites (25 − 6 = 19).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1Suites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// This group covers the 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
		/// It is a subset of ExportSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40Suites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// This group covers the EXPORT1024 suites. Together with Export40Suites, it makes up all
		/// nine members of ExportSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024Suites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Eight suites: the four MD5 suites in this class and the four non-export single-DES
		/// suites for RSA, DHE_DSS, DHE_RSA and DH_anon. The 40-bit and EXPORT1024 DES suites
		/// belong to ExportSuites instead. All eight are in WeakSuites, and together with
		/// ExportSuites they make up WeakSuites exactly: 8 + 9, minus the two export MD5 suites
		/// counted in both, gives 15.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Md5AndDesSuites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Nineteen suites: the members of SecureSuites whose names end in SHA256 or SHA384. The
		/// group equals both SecureSuites &amp; ~Sha1Suites and Tls12Suites &amp;
		/// ~DssCertificateSuites. An edit to either source list that is not mirrored here makes
		/// these three groups stop agreeing.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12SecureSuites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
	}
}
