/*
 * Defines named sets of TLS cipher suites as compile-time masks. Each set is built by OR-ing
 * members of the suite enum, so one value stands for many suites. The sets cut the same suites
 * along different lines: certificate or key-exchange type, bulk cipher, MAC hash and export
 * strength, so most suites sit in several sets. A set can be tested with (value & AesGcm) != 0 or
 * removed with value & ~TripleDes. Because OR is commutative and idempotent, the order of a list
 * carries no preference, and a repeated member changes nothing.
 */
using System;

namespace TlsInternals
{
	/// <summary>
	/// Holds only constants, so it has no state, needs no setup and has no call order, and every
	/// set is fixed at compile time. Several sets are exact unions or subsets of others, as noted
	/// at each one. A suite added to one set may have to be added to its related sets too, or those
	/// relations stop holding.
	/// </summary>
	internal static class CipherSuiteGroups
	{
		#region Constants

		/// <summary>
		/// 24 AES suites, in both CBC and GCM modes, whose key exchange is RSA, DHE_RSA, ECDHE_RSA
		/// or ECDHE_ECDSA. It equals Aes minus Aes's six DHE_DSS members and four DH_anon members,
		/// so every member here is also in Aes. It has no ChaCha20 suite.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RecommendedAes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// 23 suites, all with a SHA256 or SHA384 hash: the CBC suites of that kind, every AesGcm
		/// member and every ChaCha20Poly1305 member. It shares no member with Sha1Mac, whose suites
		/// all end in plain SHA. It also shares none with Export, Weak or TripleDes.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
		/// This group leaves out RSA_WITH_RC4_128_SHA and every 3DES suite. Masking out Weak alone
		/// still allows those suites. It equals the union of Export and Obsolete.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
		/// 12 suites: every non-AES suite whose name starts with RSA_, nine in all, plus the three
		/// non-AES DH_anon suites (RC4 with MD5, single DES and 3DES). Unlike Weak, it keeps
		/// RSA_WITH_RC4_128_SHA and the RSA and DH_anon 3DES suites. The nine RSA members also sit
		/// in RsaCertificate, and the three DH_anon members also sit in DiffieHellman.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacyRsaOrAnonymous = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
		/// 34 suites whose name starts with RSA_, DHE_RSA_ or ECDHE_RSA_, which covers all 15, 10
		/// and 9 such suites named in this file. It shares no member with DssCertificate or
		/// EcdsaCertificate, so the three certificate sets never overlap. No DH_anon suite falls in
		/// any of them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
		/// The 12 DHE_DSS suites, ranging from export DES40 to AES-GCM. Every one of them is also
		/// in DiffieHellman, and none appears in RecommendedAes.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssCertificate = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
		/// 29 finite-field Diffie-Hellman suites: the 12 DHE_DSS, 10 DHE_RSA and 7 DH_anon suites.
		/// It holds no ECDHE suite, so it shares no member with EllipticCurveDiffieHellman.
		/// Together the two sets cover every suite in this file except the 15 whose name starts
		/// with RSA_.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
		/// The 9 ECDHE_ECDSA suites, covering AES-CBC, AES-GCM, 3DES, RC4 and ChaCha20 bulk
		/// ciphers. Each one is also in EllipticCurveDiffieHellman, and none is in RsaCertificate.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaCertificate = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// 18 suites: the 9 ECDHE_RSA suites and the 9 ECDHE_ECDSA suites. It therefore equals
		/// EcdsaCertificate joined with the ECDHE_RSA part of RsaCertificate. Those 18 include RC4
		/// and 3DES entries, so selecting by this set alone also takes in those suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
		/// The six 3DES suites, one for each key exchange in this file: RSA, DHE_DSS, DHE_RSA,
		/// ECDHE_RSA, ECDHE_ECDSA and DH_anon. Every one of them ends in plain SHA, so TripleDes is
		/// a subset of Sha1Mac and shares nothing with Tls12Only.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// 34 AES suites across all six key exchanges, CBC and GCM alike. It contains every member
		/// of AesGcm and of RecommendedAes and none of ChaCha20Poly1305. Its four DH_anon entries
		/// are all CBC, since no DH_anon GCM suite is named in this file.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// The ten AES-GCM suites: a 128-bit and a 256-bit key size for each of RSA, DHE_RSA,
		/// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. The set is a subset of both Aes and Tls12Only, and
		/// it shares nothing with Sha1Mac.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
		/// The three ChaCha20-Poly1305 suites, with ECDHE_RSA, ECDHE_ECDSA and DHE_RSA key
		/// exchange. All three are in Tls12Only and none is in Aes. No RSA_, DHE_DSS or DH_anon
		/// variant exists among the suites named here.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Nine suites with EXPORT or EXPORT1024 in their name. The set equals Export40 joined with
		/// Export1024, and those two share no member. Every member here is also in Weak.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// 33 suites whose name ends in plain _SHA, which is every such suite named in this file.
		/// None of them is in Tls12Only or AesGcm. For example, RSA_WITH_AES_128_CBC_SHA is here,
		/// while RSA_WITH_AES_128_CBC_SHA256 sits in Tls12Only instead. The four MD5 suites fall
		/// outside this set; all of them are in Obsolete.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1Mac = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
		/// The five suites with EXPORT_ but not EXPORT1024_ in their name: three with RSA key
		/// exchange, one with DHE_DSS and one with DHE_RSA. Two of them, the RC4 and RC2 suites
		/// with MD5, are also in Obsolete.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// The four EXPORT1024 suites, two with RSA and two with DHE_DSS key exchange, each pairing
		/// single DES or 56-bit RC4 with SHA. None of them is in Obsolete. So of the two sets whose
		/// union equals Weak, only Export holds them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Eight suites: all four that use an MD5 MAC and all four non-export single-DES suites. It
		/// overlaps Export in RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5. Since
		/// OR counts those two only once, Export and Obsolete together name 9 + 8 - 2 = 15 distinct
		/// suites, the same 15 listed in Weak.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Obsolete = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
			| Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
			| Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		#endregion
	}
}
