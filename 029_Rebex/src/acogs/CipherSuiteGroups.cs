/*
 * Defines named sets of Rebex TLS cipher suites as compile-time constants, each a bitwise OR of
 * TlsCipherSuite flags. Some sets sort suites by key exchange and signature type, some by bulk
 * cipher or MAC hash, and some by strength or export class. Sets overlap freely and can be joined
 * with | or subtracted with & ~. Every set is written out as its own literal list rather than
 * built from the others, so the relations between them hold only while the lists are edited
 * together. There is no mutable state and no call order.
 */
namespace acogs
{
	/// <summary>
	/// Holds nothing but const fields, so it has no static constructor or initialization order. The
	/// compiler inlines each value at every place that reads it.
	/// </summary>
	static class CipherSuiteGroups
	{
		/// <summary>
		/// Holds 27 suites, with no DHE_DSS, DH_anon, 3DES, RC4, export or MD5 entries, so its
		/// intersection with Weak, TripleDes and Dss is empty. It still contains eight AES CBC
		/// suites with a SHA-1 MAC, one 128-bit and one 256-bit for each of RSA, DHE_RSA, ECDHE_RSA
		/// and ECDHE_ECDSA. Secure &amp; ~Sha1 therefore leaves 19 suites. Each entry belongs to
		/// Rsa or to Ecdsa.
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
		/// Holds 23 suites and equals (Secure &amp; ~Sha1) plus the four DHE_DSS AES suites that
		/// use CBC_SHA256 or GCM: 19 + 4 = 23. It is therefore not a subset of Secure. Tls12Only
		/// &amp; Sha1 is empty because every entry uses SHA256, SHA384, GCM or ChaCha20-Poly1305. A
		/// suite added to Secure with such a MAC is not picked up here unless this list is edited
		/// too.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Only =
            (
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
                Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

		/// <summary>
		/// Equals Export40 | Export1024 | Md5OrSingleDes. That
		/// is 5 + 4 + 8 entries, less the 2 export MD5 suites counted twice, giving 15. 3DES and
		/// RC4_128_SHA suites are not in it,
		/// so removing Weak alone leaves them enabled. Keep this union in step when editing those
		/// three groups.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Weak =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);

		/// <summary>
		/// Holds 12 suites. Nine use plain RSA key exchange with RC4, RC2, DES or 3DES, and these
		/// are all of Rsa's plain RSA entries that are not AES. The other three are the DH_anon
		/// suites without AES. Nine of the twelve are also in Weak. RSA_WITH_RC4_128_SHA,
		/// RSA_WITH_3DES_EDE_CBC_SHA and DH_anon_WITH_3DES_EDE_CBC_SHA are not, so removing Weak
		/// keeps them. The four DH_anon AES suites are absent, so removing this set leaves them
		/// enabled; they stay reachable through DiffieHellman and Aes.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymous =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);

		/// <summary>
		/// Holds 34 suites: 15 plain RSA, 10 DHE_RSA and 9 ECDHE_RSA. These are every RSA-named
		/// suite in this class, whatever the cipher, export and MD5 ones included. Rsa &amp;
		/// DiffieHellman gives the 10 DHE_RSA suites, and Rsa &amp; EllipticCurveDiffieHellman
		/// gives the 9 ECDHE_RSA ones. Secure has 20 RSA entries, so Secure &amp; ~Rsa leaves 7
		/// ECDHE_ECDSA suites. Those are Ecdsa without its 3DES and RC4 members.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Rsa =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

		/// <summary>
		/// Holds 12 suites, every DHE_DSS suite in this class, and all of them also appear in
		/// DiffieHellman. Four are in Weak: the DES40 export suite, single DES and the two
		/// EXPORT1024 suites. Four are in Tls12Only: the AES suites with CBC_SHA256 or GCM. The
		/// remaining four (3DES, RC4_128_SHA and the two AES CBC_SHA suites) are in neither of
		/// those sets, and none of the twelve is in Secure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Dss =
            (Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384);

		/// <summary>
		/// Holds 29 suites: the 12 of Dss, all 10 DHE_RSA suites and all 7 DH_anon suites. It has
		/// no ECDHE entries, so it shares nothing with EllipticCurveDiffieHellman. It is the only
		/// set here holding all 7 anonymous suites, so DiffieHellman is the set whose removal drops
		/// every anonymous suite at once.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DiffieHellman =
            (Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

		/// <summary>
		/// Holds 9 suites, every ECDHE_ECDSA suite in this class, all contained in
		/// EllipticCurveDiffieHellman. Seven are in Secure. The other two, 3DES_EDE_CBC_SHA and
		/// RC4_128_SHA, are in neither Secure nor Weak.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Ecdsa =
            (Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

		/// <summary>
		/// Holds 18 suites: the 9 of Ecdsa plus the 9 ECDHE_RSA suites that Rsa also holds. Four of
		/// them, the 3DES and RC4 suites for both signature types, are in neither Secure nor Weak.
		/// They go away only through this set, Rsa, Ecdsa, TripleDes or Sha1.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman =
            (Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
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
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

		/// <summary>
		/// Holds 6 suites, one 3DES suite for each key exchange: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
		/// ECDHE_ECDSA and DH_anon. The set shares nothing with Weak or Secure, and all six also
		/// appear in Sha1. Weak | TripleDes therefore counts 15 + 6 = 21 distinct suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDes =
            (Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
             Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA);

		/// <summary>
		/// Holds 34 suites. Twenty are AES CBC with a SHA, SHA256 or SHA384 MAC over RSA, DHE_DSS,
		/// DHE_RSA and the two ECDHE types. Ten are the AES GCM suites, and four are the DH_anon
		/// AES CBC suites. AesGcm is a subset of this set. ChaCha20 is not AES, so Secure &amp;
		/// ~Aes leaves exactly ChaCha20Poly1305. Aes &amp; ~Secure gives 10 suites: 6 DHE_DSS and 4
		/// DH_anon.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Aes =
            (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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
             Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

		/// <summary>
		/// Holds 10 suites, the AES GCM suites for RSA, DHE_RSA, DHE_DSS, ECDHE_ECDSA and
		/// ECDHE_RSA, each at 128 and 256 bits. All ten are in Tls12Only and Aes. Eight are in
		/// Secure; the two DHE_DSS ones are not.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcm =
            (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
             Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
             Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
             Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
             Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
             Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
             Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
             Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384);

		/// <summary>
		/// Holds 3 suites: ChaCha20-Poly1305 over ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. All three are
		/// in both Secure and Tls12Only, and none is in Aes.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 =
            (Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
             Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
             Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

		/// <summary>
		/// Export40 | Export1024, which gives 5 + 4 = 9 suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
             Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);

		/// <summary>
		/// Holds 33 suites, every suite in this class whose name ends in _SHA, across all key
		/// exchanges. The four MD5 suites are left out. It holds all 6 of TripleDes, the 8 SHA-1
		/// CBC suites of Secure and 11 of Weak's 15. Those 11 are Weak without its MD5 entries.
		/// Removing it from Secure keeps only suites with a SHA256 or SHA384 MAC, GCM or ChaCha20.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1 =
            (Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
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
             Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

		/// <summary>
		/// Export suites limited to 40-bit keys. Together with Export1024 it covers Export.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);

		/// <summary>
		/// Holds 4 suites, the EXPORT1024 DES and RC4_56 suites over RSA and DHE_DSS. It shares
		/// nothing with Export40 or Md5OrSingleDes, so it adds all four to Weak without overlap.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA);

		/// <summary>
		/// Holds 8 suites. Four use an MD5 MAC: three with RSA key exchange and
		/// DH_anon_WITH_RC4_128_MD5. The other four are the single DES CBC_SHA suites for RSA,
		/// DHE_DSS, DHE_RSA and DH_anon. The DES40 and EXPORT1024 DES suites are not here and reach
		/// Weak only through Export40 and Export1024. Its MD5 entries cover every MD5 suite in this
		/// class.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Md5OrSingleDes =
            (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
             Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
             Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
             Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);
	}
}
