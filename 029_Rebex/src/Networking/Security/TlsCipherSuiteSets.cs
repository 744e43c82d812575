/*
 * Defines named groups of TLS cipher suites as compile-time constant masks over
 * Rebex.Net.TlsCipherSuite. The groups sort suites by key exchange and server key type, bulk
 * cipher, MAC hash and export strength. The class has no methods and no state, so callers combine
 * groups with | and remove them with & ~. Many groups overlap or are unions of others: for
 * example, WeakSuites is exactly ExportSuites | Md5OrSingleDesSuites. Editing one list can
 * therefore put it out of step with a related one. Since the members are const, each use gets its
 * value when it is compiled, not when it runs.
 */
#pragma warning disable CS1591

namespace Networking.Security
{
	/// <summary>
	/// Being static with only const members, it cannot be instantiated and nothing in it changes at
	/// run time. Every set starts from the literal 0, which leaves any value unchanged under |.
	/// That lets each member sit on its own line beginning with |, so lines can be added, removed
	/// or reordered freely. Listing a suite twice also changes nothing, since x | x equals x.
	/// </summary>
	internal static class TlsCipherSuiteSets
	{
		/// <summary>
		/// Holds 27 suites: the 34 AesSuites minus the six DHE_DSS_ and four DH_anon_ ones, which
		/// leaves 24, plus the three ChaCha20Suites. It therefore shares no member with WeakSuites,
		/// TripleDesSuites, ExportSuites or DssSuites, and holds no RC4 suite. Worked check:
		/// DefaultSuites &amp; ~Sha1MacSuites drops the eight CBC_SHA suites and leaves 19, the
		/// same 19 as Tls12Suites &amp; ~DssSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DefaultSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			);
		/// <summary>
		/// Holds 23 suites, each with a name ending in SHA256 or SHA384: ten AES CBC suites with a
		/// SHA-2 MAC, all ten GcmSuites and all three ChaCha20Suites. Unlike DefaultSuites it keeps
		/// the four DHE_DSS_ SHA-2 suites and has no CBC_SHA suite. The two DH_anon_ CBC_SHA256
		/// suites from AesSuites are not here. Removing DssSuites leaves 23 - 4 = 19 suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Suites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			);
		/// <summary>
		/// This holds export, single-DES and MD5 suites, plus two anonymous ones. It leaves out
		/// RC4_128_SHA and every 3DES suite. Masking out only this set therefore still leaves
		/// those enabled, and TripleDesSuites would have to be removed as well.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite WeakSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
			);
		/// <summary>
		/// Holds 12 suites. Nine begin with RSA_ and do not use AES, and these are also the first
		/// nine members of RsaSignedSuites. The other three are the non-AES DH_anon_ suites. None
		/// of the 12 is in DefaultSuites or Tls12Suites. The three DH_anon_ members are not in
		/// RsaSignedSuites, so LegacyRsaSuites &amp; ~RsaSignedSuites leaves exactly those three.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacyRsaSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
			);
		/// <summary>
		/// Holds 34 suites: every one named in this class that starts with RSA_ (15), DHE_RSA_ (10)
		/// or ECDHE_RSA_ (9). No DHE_DSS_, ECDHE_ECDSA_ or DH_anon_ suite is in it. Masking with it
		/// keeps the suites whose server key is RSA. For example, DefaultSuites &amp;
		/// RsaSignedSuites has 27 - 7 = 20 members, the seven dropped being the ECDHE_ECDSA_
		/// members of DefaultSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaSignedSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			);
		/// <summary>
		/// Holds all 12 DHE_DSS_ suites named in this class, from the export and RC4 ones up to
		/// GCM. DefaultSuites has none of them, Tls12Suites has four (two CBC_SHA256 and two GCM)
		/// and AesSuites has six. Removing this set is one of the steps that separates AesSuites
		/// from DefaultSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
			);
		/// <summary>
		/// Holds the 29 suites with a finite-field Diffie-Hellman key exchange: all 12 DssSuites,
		/// the 10 DHE_RSA_ suites and all 7 DH_anon_ suites, giving 12 + 10 + 7 = 29. ECDHE suites
		/// belong to EllipticCurveSuites instead, and the two sets share nothing. Because the
		/// DH_anon_ suites carry no server certificate, masking with this set alone does not limit
		/// the result to authenticated suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellmanSuites = (Rebex.Net.TlsCipherSuite)(0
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
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
			);
		/// <summary>
		/// Holds all nine ECDHE_ECDSA_ suites, which need an ECDSA server key. It is a subset of
		/// EllipticCurveSuites, and EllipticCurveSuites &amp; ~EcdsaSuites leaves the nine
		/// ECDHE_RSA_ suites (18 - 9 = 9). Seven of these nine are in DefaultSuites; the 3DES and
		/// RC4 ones are not.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			);
		/// <summary>
		/// Holds all 18 ECDHE suites, nine ECDHE_RSA_ and nine ECDHE_ECDSA_, and no finite-field
		/// DHE or DH_anon_ suite, so it shares nothing with DiffieHellmanSuites. It includes the
		/// ECDHE 3DES and RC4 suites, so removing it from a mask also removes two TripleDesSuites
		/// members.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			);
		/// <summary>
		/// Holds all six 3DES_EDE suites named in this class, one per key exchange: RSA_, DHE_DSS_,
		/// DHE_RSA_, ECDHE_RSA_, ECDHE_ECDSA_ and DH_anon_. All six use a SHA-1 MAC and are members
		/// of Sha1MacSuites. None is in DefaultSuites or Tls12Suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDesSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
			);
		/// <summary>
		/// Holds all 34 AES suites for every key exchange, including the four DH_anon_ ones. Of
		/// these, 12 are CBC_SHA, 12 are CBC with SHA256 or SHA384, and 10 are GCM, so 12 + 12 + 10
		/// = 34. It contains all of GcmSuites and none of ChaCha20Suites. An AEAD-only mask is
		/// therefore GcmSuites | ChaCha20Suites, not anything built from this set.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
			);
		/// <summary>
		/// Holds the ten AES-GCM suites, two each for RSA_, DHE_RSA_, DHE_DSS_, ECDHE_ECDSA_ and
		/// ECDHE_RSA_. No DH_anon_ GCM suite is named in this class. All ten are in Tls12Suites and
		/// AesSuites. Eight are in DefaultSuites, the two DHE_DSS_ ones being left out.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite GcmSuites = (Rebex.Net.TlsCipherSuite)(0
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
			);
		/// <summary>
		/// Holds the three ChaCha20-Poly1305 suites, each with an ephemeral key exchange. None uses
		/// AES, so AesSuites does not cover them. All three are in both DefaultSuites and
		/// Tls12Suites, and none is a DHE_DSS_ suite.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Suites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			);
		/// <summary>
		/// This equals Export40Suites plus Export1024Suites. That makes 5 + 4 = 9 suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ExportSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
			);
		/// <summary>
		/// Holds 33 suites: every one named in this class whose name ends in _SHA, meaning an
		/// HMAC-SHA1 record MAC. The four _MD5 suites are in Md5OrSingleDesSuites instead, and no
		/// SHA256, SHA384 or AEAD suite is here. Of the 33, eight are in DefaultSuites (the AES_128
		/// and AES_256 CBC_SHA suites for RSA_, DHE_RSA_, ECDHE_RSA_ and ECDHE_ECDSA_) and none is
		/// in Tls12Suites. Every TripleDesSuites member is also here.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1MacSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
			);
		/// <summary>
		/// These are the export suites limited to 40-bit ciphers, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
		/// included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40Suites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
			);
		/// <summary>
		/// Holds the four EXPORT1024 suites, which use 56-bit DES or RC4 rather than a 40-bit
		/// cipher. Two use RSA_ and two use DHE_DSS_, and there is no DHE_RSA_ member.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024Suites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			);
		/// <summary>
		/// Holds eight suites: the four whose names end in _MD5 and the four non-export single-DES
		/// suites (RSA_, DHE_DSS_, DHE_RSA_ and DH_anon_ WITH_DES_CBC_SHA). The EXPORT DES40 and
		/// EXPORT1024 DES suites are not here. Two members, RSA_EXPORT_WITH_RC4_40_MD5 and
		/// RSA_EXPORT_WITH_RC2_CBC_40_MD5, are also in ExportSuites. So ExportSuites |
		/// Md5OrSingleDesSuites counts 9 + 8 - 2 = 15, exactly the members of WeakSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Md5OrSingleDesSuites = (Rebex.Net.TlsCipherSuite)(0
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
			);
	}
}
