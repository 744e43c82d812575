/*
 * Groups Rebex TlsCipherSuite values into named compile-time sets, each built by OR-ing enum
 * members into one bit-flag value. The sets slice the same suites along different axes: key
 * exchange or signature (RSA, DSS, finite-field Diffie-Hellman, ECDSA, elliptic curve), bulk
 * cipher (3DES, AES, GCM, ChaCha20), MAC hash (SHA-1, MD5), export key size, and broader labels
 * such as secure, insecure and legacy. A suite can belong to several sets at once, so callers mix
 * them with &, | and ~ to build or filter a suite selection. The class holds only constants: there
 * is no state to share and no call order to keep.
 */
namespace TlsSupport {
	
	/// <summary>
	/// Holds nothing but const fields, so every value is fixed when this code is compiled and is
	/// copied into the code that reads it. Editing a set therefore means rebuilding that code too.
	/// The sets behave as true sets only if each enum member occupies its own bit. The order in
	/// which members are listed has no meaning, because OR is commutative, and listing a member
	/// twice changes nothing. An intersection that comes out as zero means the two sets share no
	/// suite.
	/// </summary>
	internal static class CipherSuiteSets {
		
		/// <summary>
		/// Holds 27 suites, each using AES in CBC or GCM mode or ChaCha20-Poly1305, with RSA,
		/// DHE_RSA, ECDHE_RSA or ECDHE_ECDSA key exchange. None of its members is DHE_DSS, DH_anon,
		/// RC4, DES, 3DES or MD5. As a result, SecureSuites &amp; InsecureSuites, SecureSuites
		/// &amp; DssSuites and SecureSuites &amp; TripleDesSuites are each zero. SecureSuites &amp;
		/// ChaCha20Suites returns all of ChaCha20Suites. A value v uses only these suites when (v
		/// &amp; ~SecureSuites) == 0. Eight members are SHA-1 CBC suites, and the other 19 also
		/// appear in Tls12OnlySuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite SecureSuites =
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
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		
		/// <summary>
		/// Every one of its 23 members names SHA-256 or SHA-384, so Tls12OnlySuites &amp;
		/// Sha1Suites is zero. It contains all of GcmSuites and all of ChaCha20Suites. Traced
		/// member by member, it equals the 19 SHA-256/384 members of SecureSuites plus four DHE_DSS
		/// suites: two CBC_SHA256 and two GCM. That is why Tls12OnlySuites &amp; ~SecureSuites
		/// leaves exactly those four DHE_DSS entries.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Tls12OnlySuites =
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
		/// Its 15 members are exactly ExportSuites | DesAndMd5Suites. The nine export suites and
		/// the eight DES/MD5 suites share two members, RSA_EXPORT_WITH_RC4_40_MD5 and
		/// RSA_EXPORT_WITH_RC2_CBC_40_MD5, so 9 + 8 - 2 = 15. If you add a suite to either of those
		/// sets, this set only changes if you also edit it here, because the set is spelled out
		/// member by member.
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
		/// Holds twelve suites. Nine are plain-RSA suites using RC4, RC2, DES or 3DES, and they
		/// match the first nine members of RsaSuites. The other three are DH_anon suites
		/// (RC4_128_MD5, 3DES and DES), which RsaSuites does not include. No member uses AES, so
		/// LegacyRsaSuites &amp; SecureSuites and LegacyRsaSuites &amp; AesSuites are both zero.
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
		/// Holds 34 suites keyed by plain RSA, DHE_RSA or ECDHE_RSA, ranging from export ciphers
		/// through AES-CBC and GCM to ChaCha20. It has no DHE_DSS, ECDSA or DH_anon member, so
		/// RsaSuites &amp; DssSuites and RsaSuites &amp; EcdsaSuites are zero. As a worked case,
		/// RsaSuites &amp; EllipticCurveSuites yields the nine ECDHE_RSA suites: AES-128/256 CBC
		/// with SHA-1, AES-128 SHA-256, AES-256 SHA-384, 3DES, RC4, the two GCM suites and
		/// ChaCha20.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite RsaSuites =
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
		/// Holds the twelve DHE_DSS suites, from export DES40 up to AES-GCM. Each member is also
		/// listed in DiffieHellmanSuites, so DiffieHellmanSuites &amp; ~DssSuites removes DSS
		/// authentication and keeps only the DHE_RSA and DH_anon entries. DssSuites &amp;
		/// SecureSuites is zero, and four of its members (two CBC_SHA256 and two GCM) fall in
		/// Tls12OnlySuites.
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
		/// Holds 29 finite-field Diffie-Hellman suites: 12 DHE_DSS, 10 DHE_RSA and 7 DH_anon. It
		/// has no ECDHE member, so DiffieHellmanSuites &amp; EllipticCurveSuites is zero, and the
		/// two sets together cover both kinds of ephemeral key agreement listed here. Its DHE_DSS
		/// members are exactly DssSuites, which makes DssSuites | this set equal to this set.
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
		/// Holds nine ECDHE_ECDSA suites: four AES-CBC, 3DES, RC4, two AES-GCM and ChaCha20. Each
		/// of them is also in EllipticCurveSuites, and no RSA-keyed suite is here. So
		/// EllipticCurveSuites &amp; ~RsaSuites gives back exactly this set, and EcdsaSuites &amp;
		/// RsaSuites is zero.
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
		/// Holds 18 suites, made up of the nine ECDHE_RSA members of RsaSuites and all nine members
		/// of EcdsaSuites. It therefore equals EcdsaSuites | (RsaSuites &amp; EllipticCurveSuites).
		/// It shares no member with DiffieHellmanSuites. Its 3DES and RC4 members also sit in
		/// TripleDesSuites and Sha1Suites, so filtering them out takes separate masks.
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
		/// Holds one 3DES_EDE_CBC_SHA suite for each of six key exchanges: RSA, DHE_DSS, DHE_RSA,
		/// ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six also appear in Sha1Suites. Masking with
		/// ~TripleDesSuites removes 3DES whatever the key exchange, and removing Sha1Suites removes
		/// these six as well.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite TripleDesSuites =
			  global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
		
		/// <summary>
		/// Holds 34 AES suites in CBC or GCM mode across RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
		/// ECDHE_ECDSA and DH_anon. It contains all ten members of GcmSuites. So AesSuites &amp;
		/// ~GcmSuites leaves the 24 CBC-mode AES suites (34 - 10). It has no ChaCha20 member, so
		/// AesSuites &amp; ChaCha20Suites is zero.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite AesSuites =
			  global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
		/// Holds the ten AES-GCM suites, a 128-bit and a 256-bit one for each of RSA, DHE_RSA,
		/// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. Each 128-bit suite pairs with SHA-256 and each
		/// 256-bit suite with SHA-384. Every member is also in AesSuites and in Tls12OnlySuites.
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
		/// Holds three ChaCha20-Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. All three
		/// are in SecureSuites and Tls12OnlySuites, and none is in AesSuites or GcmSuites. Code
		/// that masks out AesSuites therefore still keeps these.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite ChaCha20Suites =
			  global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		
		/// <summary>
		/// All export-grade suites. This equals Export40Suites | Export56Suites.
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
		/// Holds 33 suites whose names end in _SHA, meaning SHA-1 is the MAC. They span RSA,
		/// DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon, with export, DES, 3DES, RC4 and
		/// AES-CBC ciphers. No MD5 suite appears here, and Sha1Suites &amp; Tls12OnlySuites is
		/// zero. Removing this set from SecureSuites leaves its 19 SHA-256/384 members.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Sha1Suites =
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
		/// Export suites with 40-bit keys (RC4_40, RC2_40, DES40),
		/// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Export40Suites =
			  global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		
		/// <summary>
		/// EXPORT1024 suites, using 56-bit DES or RC4 keys. Together with Export40Suites this is
		/// all of ExportSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite Export56Suites =
			  global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;
		
		/// <summary>
		/// Holds eight suites. Five use an MD5 MAC: the three RSA RC4/RC2 MD5 suites and
		/// DH_anon_WITH_RC4_128_MD5. The rest are the non-export single-DES suites for RSA,
		/// DHE_DSS, DHE_RSA and DH_anon. The EXPORT1024 DES suites are not members. OR-ing this set
		/// with ExportSuites yields exactly InsecureSuites.
		/// </summary>
		public const global::Rebex.Net.TlsCipherSuite DesAndMd5Suites =
			  global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
