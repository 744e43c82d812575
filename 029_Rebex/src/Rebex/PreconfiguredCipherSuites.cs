/*
 * Names fixed sets of TLS cipher suites as compile-time constants of Net.TlsCipherSuite, each
 * built by OR-ing enum members together. The sets group suites in several ways: by a security
 * label, by TLS 1.2-only hashing, by certificate or key-exchange type, by bulk cipher, by MAC hash
 * and by export strength. The class holds no state or methods. Callers combine the sets with | and
 * remove groups by masking with & ~, so overlaps between sets decide the result. For example,
 * Insecure holds exactly the suites of Deprecated | Export, so masking with ~Insecure also removes
 * every Export suite.
 */
namespace Rebex
{
	namespace Security.Cryptography
	{
		/// <summary>
		/// Static and internal, so it can't be instantiated and is visible only inside its
		/// assembly; every member is a const mask.
		/// </summary>
		internal static class PreconfiguredCipherSuites
		{
			/// <summary>
			/// Holds 27 suites, each using AES (CBC or GCM) or ChaCha20-Poly1305 with RSA, DHE_RSA,
			/// ECDHE_RSA or ECDHE_ECDSA key exchange. It holds no DHE_DSS, DH_anon, 3DES, RC4, MD5
			/// or export suite, so it shares nothing with Insecure, Deprecated or TripleDes. Eight
			/// of its CBC suites use SHA-1, so Secure &amp; ~Sha1Mac leaves 19. Secure &amp; ~Aes
			/// leaves exactly ChaCha20Poly1305, and Secure &amp; ~RsaCertificate leaves just its
			/// seven ECDHE_ECDSA suites.
			/// </summary>
			public const Net.TlsCipherSuite Secure = Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

			/// <summary>
			/// Holds 23 suites, each named with SHA256 or SHA384 and none with a plain SHA-1 MAC,
			/// so Tls12Only &amp; Sha1Mac is zero. It equals the 19 suites of Secure &amp; ~Sha1Mac
			/// plus four DHE_DSS suites: AES_128 and AES_256 CBC_SHA256 and the two DHE_DSS GCM
			/// suites. Unlike Aes and DiffieHellman, it leaves out the DH_anon AES CBC_SHA256
			/// suites.
			/// </summary>
			public const Net.TlsCipherSuite Tls12Only = Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

			/// <summary>
			/// Every Deprecated suite is also here. RC4_128_SHA, the 3DES suites,
			/// and DHE_DSS_WITH_RC4_128_SHA are not, so masking
			/// with ~Insecure leaves them enabled unless another group excludes them.
			/// </summary>
			public const Net.TlsCipherSuite Insecure = Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

			/// <summary>
			/// Holds twelve suites: the nine plain RSA key-exchange suites with RC4, RC2, DES or
			/// 3DES, plus three DH_anon suites (RC4_128_MD5, 3DES and DES). It contains no AES
			/// suite. Each of its nine RSA suites is also in RsaCertificate, but its DH_anon suites
			/// are not.
			/// </summary>
			public const Net.TlsCipherSuite LegacyRsa = Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

			/// <summary>
			/// Holds 34 suites whose names start with RSA, DHE_RSA or ECDHE_RSA, from export
			/// ciphers through ChaCha20. It contains no DSS, ECDSA or DH_anon suite. Of Secure's 27
			/// suites, the 20 that are not ECDHE_ECDSA are all here, so masking Secure with
			/// ~RsaCertificate leaves only ECDSA suites. Its ten DHE_RSA suites are the same ten
			/// that DiffieHellman holds.
			/// </summary>
			public const Net.TlsCipherSuite RsaCertificate = Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

			/// <summary>
			/// Holds the twelve DHE_DSS suites named in this class. Each is also in DiffieHellman.
			/// None is in Secure, so DSS-only setups get no suite from Secure; four of them are in
			/// Tls12Only.
			/// </summary>
			public const Net.TlsCipherSuite DssCertificate = Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

			/// <summary>
			/// Holds 29 suites with finite-field Diffie-Hellman key exchange: the twelve DHE_DSS
			/// suites, ten DHE_RSA suites and seven DH_anon suites. It contains no ECDHE suite,
			/// which EllipticCurveDiffieHellman covers instead, so removing both kinds of exchange
			/// needs ~(DiffieHellman | EllipticCurveDiffieHellman).
			/// </summary>
			public const Net.TlsCipherSuite DiffieHellman = Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

			/// <summary>
			/// Holds the nine ECDHE_ECDSA suites. Seven are in Secure; the 3DES one is also in
			/// TripleDes, and that one and the RC4 one are also in Sha1Mac.
			/// </summary>
			public const Net.TlsCipherSuite EcdsaCertificate = Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

			/// <summary>
			/// Holds 18 suites: the nine of EcdsaCertificate plus nine ECDHE_RSA suites.
			/// EllipticCurveDiffieHellman &amp; ~EcdsaCertificate leaves those nine ECDHE_RSA
			/// suites, each of which is also in RsaCertificate.
			/// </summary>
			public const Net.TlsCipherSuite EllipticCurveDiffieHellman = Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

			/// <summary>
			/// Holds the six 3DES suites, one for each key exchange. Every one is also in Sha1Mac
			/// and none is in Secure or Tls12Only. Because none is in Insecure either, a mask of
			/// ~Insecure keeps all six; removing them needs ~TripleDes as well.
			/// </summary>
			public const Net.TlsCipherSuite TripleDes = Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

			/// <summary>
			/// Holds 34 AES suites in CBC and GCM modes, including four DH_anon AES suites. It
			/// contains no ChaCha20 suite. Every Gcm suite is also here, so Aes &amp; ~Gcm leaves
			/// the 24 CBC suites.
			/// </summary>
			public const Net.TlsCipherSuite Aes = Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
				Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
				Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
				Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

			/// <summary>
			/// Holds the ten AES-GCM suites. Each is also in Aes and Tls12Only; all but the two
			/// DHE_DSS ones are in Secure, and none is in Sha1Mac.
			/// </summary>
			public const Net.TlsCipherSuite Gcm = Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

			/// <summary>
			/// Holds three suites, each also in Secure and Tls12Only and none in Aes, so Aes |
			/// ChaCha20Poly1305 covers every Secure suite.
			/// </summary>
			public const Net.TlsCipherSuite ChaCha20Poly1305 = Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
				Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

			/// <summary>
			/// Export is exactly Export40 | Export1024. Every Export suite is also in Insecure.
			/// </summary>
			public const Net.TlsCipherSuite Export = Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

			/// <summary>
			/// Holds 33 suites, which are all the suites in this class whose names end in _SHA with
			/// no 256 or 384. The four MD5 suites are not here, so masking with ~Sha1Mac leaves
			/// them enabled unless another mask such as ~Deprecated removes them. It contains all
			/// of TripleDes, Export1024 and eight suites of Secure.
			/// </summary>
			public const Net.TlsCipherSuite Sha1Mac = Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

			/// <summary>
			/// Holds 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
			/// </summary>
			public const Net.TlsCipherSuite Export40 = Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

			/// <summary>
			/// Holds the four EXPORT1024 suites with DES or RC4_56. None is in Deprecated, so a
			/// mask of ~Deprecated alone leaves them enabled.
			/// </summary>
			public const Net.TlsCipherSuite Export1024 = Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

			/// <summary>
			/// Holds eight suites, and Deprecated | Export rebuilds Insecure exactly. Deprecated
			/// &amp; ~Sha1Mac leaves its four MD5 suites (RSA RC4_40, RSA RC4_128, RSA RC2_40 and
			/// DH_anon RC4_128). It includes two 40-bit export suites but not the three DES40 ones
			/// or any EXPORT1024 one, so ~Deprecated alone does not clear Export.
			/// </summary>
			public const Net.TlsCipherSuite Deprecated = Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
				Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
				Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
				Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
				Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		}//class PreconfiguredCipherSuites
	}//ns:Security.Cryptography
}//ns:Rebex
