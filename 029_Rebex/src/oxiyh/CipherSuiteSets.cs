/*
 * Defines named groups of TLS cipher suites as compile-time constants, each one a bitwise OR of
 * Rebex.Net.TlsCipherSuite members. The class holds no state and no methods, so a caller builds
 * its suite selection by combining these groups with |, & and ~. The groups overlap on purpose,
 * since they sort the same suites by different traits: key exchange, authentication, bulk cipher,
 * MAC hash and export strength. For example, every member of ExportSuites is also in WeakSuites,
 * and every member of EcdsaSuites is also in EllipticCurveSuites.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.IO;

namespace oxiyh
{
	/// <summary>
	/// Being static, the class cannot be instantiated, and every member is a const. Each value is
	/// fixed when the code is compiled and cannot change at run time. Because a const expression
	/// may only use other constants, any new group must also be a plain OR of enum members or of
	/// these constants.
	/// </summary>
	internal static class CipherSuiteSets
	{
		/// <summary>
		/// Holds 27 named suites. All of them use AES-CBC, AES-GCM or ChaCha20-Poly1305 with RSA,
		/// DHE_RSA, ECDHE_RSA or ECDHE_ECDSA. No DSS, anonymous, export, DES, 3DES, RC4 or MD5
		/// suite appears, so SecureSuites &amp; WeakSuites is empty. It includes all three
		/// ChaCha20Suites but only 8 of the 10 GcmSuites, because the two DHE_DSS GCM suites are
		/// left out. Removing the 7 ECDSA members, as in SecureSuites &amp; ~EcdsaSuites, leaves 20
		/// suites, and each of those is also in RsaSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite SecureSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds 23 suites, and every name ends in SHA256 or SHA384. This covers the 10 CBC suites
		/// with a SHA-2 MAC, all 10 GcmSuites and all 3 ChaCha20Suites. It does not take every
		/// SHA-2 suite in this class: the two DH_anon AES CBC SHA256 suites in DiffieHellmanSuites
		/// are left out. None of its members ends in plain _SHA, so Tls12OnlySuites &amp;
		/// Sha1Suites is empty.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12OnlySuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds 15 suites, built from two groups that can be checked one by one. The first group
		/// is all 9 ExportSuites. The second is 6 further suites: the four non-export
		/// _WITH_DES_CBC_SHA suites (RSA, DHE_DSS, DHE_RSA and DH_anon) and the two RC4_128_MD5
		/// suites (RSA and DH_anon), so 9 + 4 + 2 = 15. It holds no 3DES and no RC4_128_SHA suite,
		/// so those stay out of any mask built only by subtracting this group.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite WeakSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Holds 12 suites. Nine use plain RSA key exchange with a non-AES cipher: the RC4, RC2,
		/// DES, 3DES and export variants. The other three are the DH_anon suites with RC4, 3DES or
		/// single DES. No DHE, ECDHE or AES suite is included, so the DH_anon AES suites in
		/// DiffieHellmanSuites are not covered by this group. All 9 RSA members are also in
		/// RsaSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymousSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Holds 34 suites whose names use RSA for key exchange or signing, across three kinds of
		/// name. There are 20 plain RSA_ suites (9 legacy, 4 AES CBC, 2 GCM...), 10 DHE_RSA suites
		/// and 9 ECDHE_RSA suites; the exact split is 15 RSA_, 10 DHE_RSA and 9 ECDHE_RSA, since 15
		/// + 10 + 9 = 34. No DSS, ECDSA or anonymous suite appears.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds all 12 DHE_DSS suites named in this class, from the 40-bit export suite up to
		/// AES-GCM. Every DHE_DSS member of WeakSuites, Tls12OnlySuites, AesSuites and Sha1Suites
		/// is in here. DssSuites is also a subset of DiffieHellmanSuites, so DiffieHellmanSuites
		/// &amp; ~DssSuites leaves the DHE_RSA and DH_anon suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Holds 29 suites using finite-field Diffie-Hellman: the 12 DssSuites, 10 DHE_RSA suites
		/// and 7 DH_anon suites, so 12 + 10 + 7 = 29. ECDHE suites are not included; they are
		/// grouped in EllipticCurveSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellmanSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// Holds the 9 ECDHE_ECDSA suites. These are four AES CBC, two AES GCM, one ChaCha20, one
		/// 3DES and one RC4. The set is contained in EllipticCurveSuites, so EllipticCurveSuites
		/// &amp; ~EcdsaSuites gives the 9 ECDHE_RSA suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaSuites = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds 18 suites: 9 ECDHE_RSA and 9 ECDHE_ECDSA, with the same cipher spread in each
		/// half. Because it includes the 3DES and RC4 variants, it is not a subset of SecureSuites.
		/// Masking with SecureSuites keeps 7 + 7 = 14 of them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds the 6 suites whose cipher is 3DES EDE CBC, one for each key exchange named in this
		/// class: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. None is in WeakSuites,
		/// so a mask that drops only WeakSuites still offers these.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Holds 34 AES suites, both CBC and GCM. The four DH_anon AES CBC suites are among them,
		/// so this group alone does not exclude anonymous key exchange. All 10 GcmSuites are inside
		/// it, while ChaCha20 suites are not.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// Holds the 10 AES-GCM suites, two each (128 and 256) for RSA, DHE_RSA, DHE_DSS,
		/// ECDHE_ECDSA and ECDHE_RSA. AesSuites contains all of them and Tls12OnlySuites contains
		/// all of them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite GcmSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Holds the 3 ChaCha20-Poly1305 suites, one each for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA.
		/// All three are also in SecureSuites and Tls12OnlySuites. None is in AesSuites or
		/// GcmSuites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Suites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// The nine export suites here are Export40Suites plus Export1024Suites, 5 + 4 = 9.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ExportSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Holds 33 suites whose names end in plain _SHA, meaning a SHA-1 MAC. They come from RSA
		/// (8), DHE_DSS (8), DHE_RSA (5), ECDHE_RSA (4), ECDHE_ECDSA (4) and DH_anon (4). The four
		/// suites ending in _MD5 are not here, so Sha1Suites | Md5AndDesSuites still misses no MD5
		/// suite. Every suite ending in _SHA that any group in this class names is included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1Suites = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// These are the five 40-bit export suites, as marked by EXPORT_ without 1024 in the name.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Together with Export40Suites it makes up ExportSuites. The two are disjoint, so
		/// Export40Suites | Export1024Suites equals ExportSuites exactly.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Holds 8 suites, all of which are also in WeakSuites. Four are the suites ending in _MD5:
		/// RSA_EXPORT RC4_40, RSA RC4_128, RSA_EXPORT RC2_40 and DH_anon RC4_128. The other four
		/// are the non-export _WITH_DES_CBC_SHA suites. The two EXPORT1024_WITH_DES_CBC_SHA suites
		/// are not included. WeakSuites &amp; ~Md5AndDesSuites leaves 7 suites, all of them export
		/// suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Md5AndDesSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
