/*
 * Defines sets of TLS cipher suites by OR-ing Rebex.Net.TlsCipherSuite values, so a whole family
 * can be kept, removed or tested with one mask such as suites & ~Weak. This only behaves as a set
 * if each suite occupies its own bit. Each constant lists its suites one by one instead of being
 * built from the other groups, so the links between groups hold only while the lists stay in step.
 * Export equals Export40 | Export1024, Weak equals Export | Obsolete, and Fips is Aes minus its
 * DHE_DSS and DH_anon members. There is no state and no call order.
 */
using System;

namespace TlsInternals
{
	/// <summary>
	/// Holds const fields only, so nothing is created or shared at run time. One suite s belongs to
	/// group g when (g &amp; s) == s.
	/// </summary>
	internal static class TlsCipherSuiteGroups
	{
		/// <summary>
		/// Fips holds 24 AES suites in CBC or GCM mode, using RSA, DHE_RSA, ECDHE_RSA or
		/// ECDHE_ECDSA. It equals Aes (34) minus its 6 DHE_DSS and 4 DH_anon suites. It has no
		/// 3DES, RC4 or ChaCha20-Poly1305 suite. Adding an AES suite to Aes does not add it here;
		/// this list must be edited too.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Fips = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// Tls12Only holds 23 suites, each with a SHA-256/SHA-384 MAC or an AEAD cipher. They are
		/// all 10 AesGcm suites, all 3 ChaCha20Poly1305 suites, and 10 AES-CBC suites ending in
		/// SHA256 or SHA384. It shares no suite with Sha1.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Weak holds 15 suites, exactly the union of Export (9) and Obsolete (8). Those two share
		/// RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, so 9 + 8 − 2 = 15. The
		/// 3DES suites and the RC4_128_SHA suites are not here. Removing Weak from a set leaves
		/// them in it; TripleDes and Sha1 hold them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		/// <summary>
		/// Holds 12 suites: nine plain RSA key-exchange suites using RC4, RC2, DES or 3DES, and
		/// three DH_anon suites using RC4, DES or 3DES. None of its members uses AES, GCM or
		/// ChaCha20-Poly1305.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaAndAnonymousKeyExchange = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		/// <summary>
		/// Holds 34 suites whose server key is RSA: 15 plain RSA, 10 DHE_RSA and 9 ECDHE_RSA,
		/// ranging from export ciphers to AES-GCM and ChaCha20-Poly1305. Its DHE_RSA part is the
		/// same 10 suites DiffieHellman lists. Its ECDHE_RSA part is the RSA half of
		/// EllipticCurveDiffieHellman. DH_anon suites carry no certificate and are not here.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Holds the 12 DHE_DSS suites, and each of them is also in DiffieHellman. A DSS key is
		/// paired only with DHE in this class, and none of these suites uses ChaCha20-Poly1305.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssCertificate = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// Holds 29 finite-field Diffie-Hellman suites: the 12 of DssCertificate, the 10 DHE_RSA
		/// suites also in RsaCertificate, and 7 DH_anon suites (12 + 10 + 7 = 29). ECDHE suites
		/// live only in EllipticCurveDiffieHellman, so the two groups do not overlap.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// Holds the 9 ECDHE_ECDSA suites. An ECDSA key is paired only with ECDHE here, so this
		/// whole group is contained in EllipticCurveDiffieHellman.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaCertificate = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Holds 18 suites: the 9 of EcdsaCertificate plus the 9 ECDHE_RSA suites from
		/// RsaCertificate. Both halves cover the same ciphers: four AES-CBC, 3DES, RC4, two AES-GCM
		/// and ChaCha20-Poly1305.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Holds one 3DES_EDE_CBC_SHA suite for each of six key exchanges: RSA, DHE_DSS, DHE_RSA,
		/// ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six are also in Sha1 and none is in Weak.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// Holds 34 AES suites. There are 20 CBC suites across RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and
		/// ECDHE_ECDSA, four per key exchange. Add the 10 AesGcm suites and 4 DH_anon CBC suites:
		/// 20 + 10 + 4 = 34. ChaCha20-Poly1305 suites are not counted here.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// Holds 10 suites: AES-128 with SHA256 and AES-256 with SHA384 for each of RSA, DHE_RSA,
		/// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. No DH_anon GCM suite is listed. All 10 also sit in
		/// Aes and in Tls12Only.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// Holds 3 suites, all with ephemeral key exchange. Each also sits in Tls12Only and in the
		/// certificate group for its key, RsaCertificate or EcdsaCertificate. None is in Aes or
		/// Fips.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Export40 and Export1024 below. Removing both subgroups removes every export suite.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Holds 33 suites whose names end in _SHA, meaning an HMAC-SHA1 record MAC. MD5,
		/// SHA256/SHA384 and AEAD suites are left out. It contains all six TripleDes suites and 11
		/// of Weak's 15; the other four Weak suites are the MD5 ones.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1 = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// The 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Holds the 4 EXPORT1024 suites, RSA and DHE_DSS only, using DES or RC4_56. It shares no
		/// suite with Export40, so 5 + 4 gives the 9 of Export.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;
		/// <summary>
		/// Holds 8 suites: the four _MD5 suites of this class plus the four non-export single-DES
		/// suites (RSA, DHE_DSS, DHE_RSA and DH_anon WITH_DES_CBC_SHA). Two of the MD5 suites are
		/// also export suites, which is why Weak counts them only once.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Obsolete = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
