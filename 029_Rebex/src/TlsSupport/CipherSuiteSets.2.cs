/*
 * Named masks over the TlsCipherSuite flags enum, each the bitwise OR of single suite flags and
 * fixed at compile time as a constant. The masks cut the same suites along several axes: broad
 * groupings (Secure, Tls12Only, Weak), certificate or key-exchange family, bulk cipher, SHA-1 MAC,
 * and export grade, so most suites sit in several masks at once. Since the values are flag
 * combinations, masks can be merged with | and trimmed with & ~, for example Secure & ~Sha1.
 * Nothing is mutable and no call order applies. Overlaps such as Weak equalling Export |
 * Md5OrSingleDes hold only while every list is edited in step by hand.
 */
namespace TlsSupport {
	/// <summary>Defines useful names for cipher suite combinations.</summary>
	internal static class CipherSuiteSets {
		/// <summary>
		/// 27 suites, all AES-CBC, AES-GCM or ChaCha20-Poly1305 with plain RSA, DHE_RSA, ECDHE_RSA
		/// or ECDHE_ECDSA. No DHE_DSS, DH_anon, RC4, DES, 3DES, MD5 or export suite appears, so
		/// Secure &amp; Weak, Secure &amp; TripleDes and Secure &amp; Export are all zero. It has
		/// 20 RSA-named members and 7 ECDHE_ECDSA ones. Eight members end in _SHA, so Secure &amp;
		/// ~Sha1 keeps 19 suites. The order of the operands has no effect on the value, because |
		/// is commutative.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Secure = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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
		/// 23 suites, each with a SHA256 or SHA384 MAC or a GCM or ChaCha20-Poly1305 cipher. None
		/// ends in _SHA, so Tls12Only &amp; Sha1 is zero. Traced against Secure, it equals Secure
		/// &amp; ~Sha1 (19 suites) plus four DHE_DSS suites: AES-128/256 CBC_SHA256 and AES-128/256
		/// GCM. Unlike Secure it therefore also admits DSS-signed suites. The DH_anon SHA256 suites
		/// are left out, so no anonymous suite is in it.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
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
		/// 15 suites. Checked member by member, it is exactly Export | Md5OrSingleDes: 9 plus 8,
		/// with RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5 counted in both. The
		/// RC4_128_SHA suites, every 3DES suite and the DH_anon AES suites are not in it. Masking
		/// with &amp; ~Weak alone therefore still leaves those, and they must be removed through
		/// TripleDes, Sha1 or DiffieHellman instead.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
		/// 12 suites: the nine plain-RSA suites without AES (RC4, RC2, DES40, single DES, 3DES and
		/// the two EXPORT1024 ones) plus the three DH_anon suites without AES. No DHE or ECDHE
		/// suite appears. Because the four DH_anon AES suites are excluded, &amp;
		/// ~LegacyRsaAndAnonymous does not remove every anonymous suite. DiffieHellman holds all
		/// seven DH_anon members.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymous = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
		/// 34 suites, every suite in this class named with plain RSA (15), DHE_RSA (10) or
		/// ECDHE_RSA (9), from the export ones through GCM and ChaCha20-Poly1305. Nothing
		/// DSS-signed, ECDSA-signed or anonymous is included. All 20 RSA-named members of Secure
		/// are here. So Secure &amp; RsaCertificate keeps 20 suites, and Secure &amp;
		/// ~RsaCertificate leaves the 7 ECDHE_ECDSA ones.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
		/// 12 suites, every DHE_DSS suite in this class. They span export DES40 and EXPORT1024,
		/// single DES, 3DES, RC4_128_SHA, AES-CBC with SHA and SHA256, and AES-GCM. Each member is
		/// also in DiffieHellman, so DiffieHellman &amp; ~DssCertificate leaves the DHE_RSA and
		/// DH_anon suites. Only the four SHA256 and GCM members overlap Tls12Only, and none
		/// overlaps Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssCertificate =
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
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
		/// 29 suites using finite-field Diffie-Hellman: the 12 DHE_DSS suites of DssCertificate,
		/// the 10 DHE_RSA suites and all 7 DH_anon suites. No ECDHE suite appears, and this mask
		/// shares no bit with EllipticCurveDiffieHellman. Because every anonymous suite sits here,
		/// subtracting DiffieHellman also drops the DH_anon AES suites that Weak and
		/// LegacyRsaAndAnonymous leave in place. It removes every DHE suite along with them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
		/// 9 suites, every ECDHE_ECDSA suite in this class, including the 3DES and RC4_128_SHA
		/// ones. It is a subset of EllipticCurveDiffieHellman. Seven of its members are in Secure;
		/// the two left out, 3DES and RC4, are both in Sha1, and the 3DES one is also in TripleDes.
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
		/// 18 suites: the 9 ECDHE_RSA suites from RsaCertificate and the 9 ECDHE_ECDSA suites, so
		/// it equals EcdsaCertificate plus the ECDHE_RSA part of RsaCertificate. Removing it with
		/// &amp; ~ drops every ECDHE suite, the 3DES and RC4 ones among them. All DHE and DH_anon
		/// suites are left untouched.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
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
		/// 6 suites, one 3DES_EDE_CBC_SHA suite for each key-exchange family in this class: RSA,
		/// DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. None is in Weak or Secure, and all
		/// six are in Sha1. So a mask trimmed with &amp; ~Weak still keeps them, and &amp;
		/// ~TripleDes or &amp; ~Sha1 is what drops them.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDes =
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// 34 suites, every AES suite in this class in both CBC and GCM modes. That is six for each
		/// of plain RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA, plus four DH_anon CBC suites.
		/// Because those anonymous suites are included, a mask starting from Aes still accepts
		/// unauthenticated suites unless they are subtracted. AesGcm is a subset, so Aes &amp;
		/// ~AesGcm leaves the 24 CBC suites (34 − 10).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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
		/// 10 suites, the AES-128 and AES-256 GCM pair for each of RSA, DHE_RSA, DHE_DSS,
		/// ECDHE_ECDSA and ECDHE_RSA; no DH_anon GCM suite exists in this class. All ten are in
		/// Tls12Only. The eight without DHE_DSS are also in Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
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
		/// 3 suites, the only ChaCha20-Poly1305 suites in this class: ECDHE_RSA, ECDHE_ECDSA and
		/// DHE_RSA. All three are in both Secure and Tls12Only. AesGcm | ChaCha20Poly1305 gives 13
		/// AEAD suites, each of which is in Tls12Only.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// This set holds all export-grade suites, which is exactly Export40 together with
		/// Export1024.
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
		/// 33 suites, every member whose name ends in _SHA, meaning an HMAC-SHA1 record MAC. They
		/// cover RSA (8), DHE_DSS (8), DHE_RSA (5), ECDHE_RSA (4), ECDHE_ECDSA (4) and DH_anon (4).
		/// MD5 suites such as RSA_WITH_RC4_128_MD5 are not here, and no member ends in _SHA256 or
		/// _SHA384, so Sha1 &amp; Tls12Only is zero. Secure &amp; Sha1 gives the 8 AES-CBC-SHA
		/// suites in Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1 = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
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
		/// This set holds the 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
		                                              Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
		                                              Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
		                                              Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
		                                              Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// 4 suites, the EXPORT1024 variants of RSA and DHE_DSS with DES_CBC or RC4_56. Together
		/// with Export40 (5 suites) it makes up the 9 of Export. All four are also in Weak and
		/// Sha1. None is in Md5OrSingleDes, which takes only non-export single DES.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
		                                              Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
		                                              Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
		                                              Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// 8 suites. Four have an MD5 MAC: RSA RC4_40, RSA RC4_128, RSA RC2_40 and DH_anon RC4_128.
		/// The other four are the non-export DES_CBC_SHA suites of RSA, DHE_DSS, DHE_RSA and
		/// DH_anon. The DES40 and EXPORT1024 DES suites belong to Export instead. Two members,
		/// RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, are also in Export, which
		/// is why Weak, their union, holds 15 suites and not 17.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Md5OrSingleDes =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
