/*
 * Named sets of TLS cipher suites, each a compile-time constant formed by ORing
 * Rebex.Net.TlsCipherSuite flags and grouped by key exchange, certificate type, bulk cipher, MAC
 * hash, export status or age. There are no methods and no runtime state. Callers combine the
 * groups with enum bit operations: & to intersect, & ~ to subtract, | to merge. The groups overlap
 * freely, and several are exact subsets or unions of others, as noted on each constant, so editing
 * one list can quietly change those relations.
 */
namespace CipherSuites
{
	/// <summary>
	/// Each group is a const enum value fixed at compile time. The order of lines inside a list has
	/// no effect, and listing a suite twice changes nothing, because OR is commutative and
	/// idempotent.
	/// </summary>
	internal static class TlsCipherSuiteGroups
	{
		/// <summary>
		/// Holds 27 suites: AES-CBC, AES-GCM and ChaCha20-Poly1305 with RSA, DHE_RSA, ECDHE_RSA or
		/// ECDHE_ECDSA key exchange. It has no DHE_DSS, DH_anon, RC4, DES, 3DES or export suite. It
		/// does keep the eight AES-CBC suites whose names end in _SHA, which are also in Sha1.
		/// Secure &amp; ~Sha1 therefore leaves 19 suites, exactly the members Secure shares with
		/// Tls12Only.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Secure =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds 23 suites, each named with a SHA256 or SHA384 MAC or an AEAD cipher (GCM or
		/// ChaCha20-Poly1305), so it shares no member with Sha1. Compared with Secure, it lacks the
		/// eight _SHA CBC suites and adds the four DHE_DSS suites with SHA256 CBC or GCM. The
		/// DH_anon SHA256 suites found in Aes and DiffieHellman are not included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Only =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds 15 suites: all nine members of Export plus six non-export ones. Those six are
		/// RSA_WITH_RC4_128_MD5, DH_anon_WITH_RC4_128_MD5 and the four single-DES _WITH_DES_CBC_SHA
		/// suites. It has no 3DES suite and no RC4_128_SHA suite, so removing Weak from a set
		/// leaves those in place; they sit in TripleDes and Sha1.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Weak =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Holds 12 suites, using only plain RSA and DH_anon key exchange, across export, RC4, DES
		/// and 3DES. It shares 9 members with Weak. It adds RSA_WITH_RC4_128_SHA and the RSA and
		/// DH_anon 3DES suites. It leaves out the six DHE_DSS and DHE_RSA suites that Weak lists,
		/// so each group has members the other lacks.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Legacy =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Holds 34 suites whose names contain RSA and no DSS, ECDSA or anon part: plain RSA plus
		/// DHE_RSA and ECDHE_RSA. These run from the 40-bit export suites up to GCM and
		/// ChaCha20-Poly1305. Strength is not filtered here. RsaCertificate &amp; Secure narrows it
		/// to 20 suites, which is Secure without its 7 ECDHE_ECDSA members.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaCertificate =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds the 12 DHE_DSS suites, from export DES40 up to AES-GCM. Every member is also in
		/// DiffieHellman. Four of them, the SHA256 CBC and GCM suites, are in Tls12Only, and none
		/// is in Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssCertificate =
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Holds 29 finite-field Diffie-Hellman suites: the 12 of DssCertificate, 10 DHE_RSA and 7
		/// DH_anon. ECDHE suites are not here but in EllipticCurveDiffieHellman, so excluding
		/// Diffie-Hellman of both kinds takes both groups.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellman =
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// Holds the 9 ECDHE_ECDSA suites, which are exactly the ECDSA half of
		/// EllipticCurveDiffieHellman. Besides AES-CBC, GCM and ChaCha20-Poly1305, it includes the
		/// 3DES and RC4_128_SHA variants, and those two are not in Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaCertificate =
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds 18 suites: 9 ECDHE_RSA and 9 ECDHE_ECDSA. EllipticCurveDiffieHellman &amp;
		/// ~EcdsaCertificate leaves just the 9 ECDHE_RSA suites, each of which is also in
		/// RsaCertificate.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Holds six suites, one 3DES_EDE_CBC_SHA suite for each key-exchange family in the file:
		/// RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six are in Sha1, and none
		/// is in Secure, Tls12Only or Weak.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDes =
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Holds 34 AES suites: 24 CBC suites with a SHA, SHA256 or SHA384 MAC, plus the 10 of
		/// AesGcm. They span RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA, plus four DH_anon
		/// CBC suites. For example, Aes &amp; ~Sha1 removes the 12 CBC suites ending in _SHA and
		/// leaves 22: the 12 SHA256/SHA384 CBC suites plus AesGcm.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Aes =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// Holds the 10 AES-GCM suites, in two key sizes for each of RSA, DHE_RSA, DHE_DSS,
		/// ECDHE_ECDSA and ECDHE_RSA. All ten are in Aes and Tls12Only. The eight without DHE_DSS
		/// are also in Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcm =
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Holds the three ChaCha20-Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. None
		/// is in Aes or AesGcm, so a set built from Aes alone leaves them out. All three are in
		/// Secure, Tls12Only and one of the two ECDHE groups or DiffieHellman.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Export is the union of Export40 and Export1024.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Holds 33 suites whose names end in _SHA with no SHA256 or SHA384. They span export, DES,
		/// RC4, 3DES and AES-CBC across every key-exchange family in the file. The four MD5 suites
		/// are not in it. It shares no member with Tls12Only and eight with Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1 =
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// The 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Each member has EXPORT1024 in its name. Together with Export40, this group makes up
		/// Export.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Holds 8 suites, all inside Weak: the four whose names end in MD5 and the four non-export
		/// _WITH_DES_CBC_SHA suites. Weak &amp; ~Obsolete leaves the seven export suites whose MAC
		/// is SHA.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Obsolete =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
