/*
 * Names fixed selections of Rebex.Net.TlsCipherSuite values, each a const mask built at compile
 * time by OR-ing single suite flags. The masks group suites along crossing axes: by key exchange
 * and authentication (Rsa, Dss, DiffieHellman, Ecdsa, EllipticCurveDiffieHellman), by bulk cipher
 * (TripleDes, Aes, AesGcm, ChaCha20Poly1305), by hash in the suite name (Sha1, Tls12), by export
 * grade, and into the Secure and Weak selections. The class has no methods and no state. Callers
 * combine masks with | and remove them with & ~. Many suites sit in several masks, so removing one
 * mask can also strip suites that were added through another.
 */
namespace CipherSuites;

/// <summary>
/// Predefined sets of SSL/TLS cipher suites.
/// </summary>
internal static class CipherSuiteSets
{
	/// <summary>
	/// Secure holds 27 suites, each AES (CBC or GCM) or ChaCha20-Poly1305, with RSA, DHE_RSA,
	/// ECDHE_RSA or ECDHE_ECDSA key exchange. No DHE_DSS, anonymous, 3DES or RC4 suite is listed,
	/// so Secure &amp; Weak is zero. Eight members end in _SHA and are also in Sha1, so Secure
	/// &amp; ~Sha1 leaves 19 suites: the SHA-256/384 CBC, GCM and ChaCha20 ones.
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
		Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
	;

	/// <summary>
	/// Tls12 holds 23 suites whose names end in SHA256 or SHA384. These are ten CBC suites, the ten
	/// suites of AesGcm and all three of ChaCha20Poly1305, and none of them is in Sha1. It equals
	/// Secure &amp; ~Sha1 (19 suites) plus the four DHE_DSS SHA-256/384 suites that Secure omits.
	/// The two DH_anon SHA-256 suites are not members, although Aes and DiffieHellman contain them.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Tls12 =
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
		Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
	;

	/// <summary>
	/// Weak holds 15 suites: export-grade, single DES, RC4 with an MD5 MAC, and two anonymous
	/// suites. A suite belongs here only if it is listed. The 3DES suites and the RC4 suites with a
	/// SHA-1 MAC are not members, so taking Weak out of a selection leaves them in.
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
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
	;

	/// <summary>
	/// RsaAndAnonymousLegacy holds 12 suites: the nine plain-RSA suites of Rsa that use no AES,
	/// plus three DH_anon suites (RC4 with MD5, single DES and 3DES). Nine are also in Weak. The
	/// other three, RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and
	/// DH_anon_WITH_3DES_EDE_CBC_SHA, remain after RsaAndAnonymousLegacy &amp; ~Weak. The four
	/// DH_anon AES suites are not members.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite RsaAndAnonymousLegacy =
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
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
	;

	/// <summary>
	/// Rsa holds 34 RSA-authenticated suites: 15 with plain RSA key exchange, 10 with DHE_RSA and 9
	/// with ECDHE_RSA, ranging from export and RC4 up to AES-GCM and ChaCha20. It shares no suite
	/// with Dss or Ecdsa. Its DHE_RSA members are the whole DHE_RSA part of DiffieHellman, and its
	/// ECDHE_RSA members the whole ECDHE_RSA part of EllipticCurveDiffieHellman. Removing Rsa
	/// therefore also strips those suites from a Diffie-Hellman selection.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Rsa =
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
		Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
	;

	/// <summary>
	/// Dss holds the 12 DHE_DSS suites named in this class, from the 40-bit export suite up to the
	/// AES-GCM pair. Every member is also in DiffieHellman, so DiffieHellman &amp; ~Dss keeps only
	/// its DHE_RSA and DH_anon suites. Four members, the export and single-DES ones, are in Weak.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Dss =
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
		Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
	;

	/// <summary>
	/// DiffieHellman holds 29 suites with DHE or DH_anon key exchange: the 12 of Dss, 10 DHE_RSA
	/// suites and 7 DH_anon suites. No ECDHE suite is listed; those are in
	/// EllipticCurveDiffieHellman. The DH_anon members are the only ones outside Dss | Rsa, so
	/// DiffieHellman &amp; ~(Dss | Rsa) selects just those seven. Two of them are in Weak.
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
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
	;

	/// <summary>
	/// Ecdsa holds the nine ECDHE_ECDSA suites: AES-CBC at 128 and 256 bits with SHA-1 and with
	/// SHA-256/384, AES-GCM at 128 and 256 bits, 3DES, RC4 and ChaCha20. It is a subset of
	/// EllipticCurveDiffieHellman and shares no suite with Rsa, Dss or Weak. Its 3DES and RC4
	/// members are not in Secure.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Ecdsa =
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
	;

	/// <summary>
	/// EllipticCurveDiffieHellman holds 18 ECDHE suites: nine ECDHE_RSA and nine ECDHE_ECDSA, with
	/// the same cipher choices on both sides. It equals Ecdsa plus the ECDHE_RSA members of Rsa, so
	/// EllipticCurveDiffieHellman &amp; ~Rsa gives exactly Ecdsa. Its four 3DES and RC4 members are
	/// outside Secure, and the other 14 are in Secure.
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
		Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
		Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
		Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
	;

	/// <summary>
	/// TripleDes holds the six 3DES suites, one for each of RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
	/// ECDHE_ECDSA and DH_anon. None is in Weak or Secure, so a selection that only drops Weak
	/// still offers 3DES unless TripleDes is removed too. All six end in _SHA and are also in Sha1.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite TripleDes =
		Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
		Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA|
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
	;

	/// <summary>
	/// Aes holds 34 AES suites: 24 CBC suites, with SHA-1 or SHA-256/384 across RSA, DHE_DSS,
	/// DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon, plus the 10 suites of AesGcm. Aes &amp; ~AesGcm
	/// therefore gives the 24 CBC suites. ChaCha20 suites are not members. The four DH_anon AES
	/// suites are in Aes but in neither Secure nor Tls12.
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
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
	;

	/// <summary>
	/// AesGcm holds ten suites: a 128-bit SHA-256 and a 256-bit SHA-384 suite for each of RSA,
	/// DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. No DH_anon GCM suite is listed. It is a subset
	/// of both Aes and Tls12. Secure holds eight of the ten, all but the DHE_DSS pair.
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
		Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
	;

	/// <summary>
	/// ChaCha20Poly1305 holds three suites, with ECDHE_RSA, ECDHE_ECDSA and DHE_RSA key exchange;
	/// no DHE_DSS or anonymous ChaCha20 suite is listed. All three are in Secure and Tls12 but none
	/// is in Aes, so a selection such as Aes &amp; Secure leaves them out.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 =
		Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
		Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
		Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
	;

	/// <summary>
	/// Exportable holds 9 suites: all five Export40 suites and all four Export1024 suites, so
	/// Export40 | Export1024 equals Exportable.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Exportable =
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
		Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
	;

	/// <summary>
	/// Sha1 holds 33 suites: each suite named in this class whose name ends in _SHA. The MD5 suites
	/// and the SHA256/SHA384 suites are not members. It spans all six key exchanges used here and
	/// ciphers from 40-bit DES to AES-256-CBC. Worked case: Secure has 27 suites, eight of them in
	/// Sha1, so Secure &amp; ~Sha1 leaves 19, and Tls12 shares none with Sha1.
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
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
	;

	/// <summary>
	/// Export40 holds the five 40-bit export suites with RSA, DHE_DSS or DHE_RSA key exchange.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Export40 =
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
	;

	/// <summary>
	/// Export1024 holds four EXPORT1024 suites: DES-CBC and RC4-56, each for RSA and for DHE_DSS.
	/// No DHE_RSA EXPORT1024 suite is listed. It shares nothing with Export40. All four are in Weak
	/// and in Sha1, so removing Weak already removes them.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Export1024 =
		Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
	;

	/// <summary>
	/// Md5AndSingleDes holds eight suites: the four with an MD5 MAC, two of them 40-bit export, and
	/// the four non-export single-DES suites, one each for RSA, DHE_DSS, DHE_RSA and DH_anon. The
	/// EXPORT1024 DES suites are not members. Each member is in Weak, and Exportable |
	/// Md5AndSingleDes equals Weak: 9 plus 8 suites, less the two export MD5 suites counted twice,
	/// gives Weak's 15.
	/// </summary>
	public const Rebex.Net.TlsCipherSuite Md5AndSingleDes =
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
		Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
		Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
	;
}
