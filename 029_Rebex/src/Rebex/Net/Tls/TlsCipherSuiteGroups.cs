/*
 * Names overlapping sets of TLS cipher suites, each a compile-time constant that ORs together
 * members of the TlsCipherSuite enum. The sets cut the same suites along different lines: by key
 * exchange and certificate type (RSA, DSS, DHE, ECDSA, ECDHE), by bulk cipher (3DES, AES, GCM,
 * ChaCha20), by MAC hash (SHA-1 versus SHA-256/384) and by strength (secure, weak, export, DES or
 * MD5, legacy). Nothing here holds state or runs code. A set takes effect only where it is
 * combined with other enum values through |, & and ~, for example x & ~WeakSuites.
 */
namespace Rebex.Net.Tls
{
	/// <summary>
	/// Holds only const fields, so the class is never instantiated, and each constant is copied
	/// into the compiled code at every place that reads it. Every value is a bitwise OR, so the
	/// order of members in a list does not matter and naming a member twice changes nothing. A
	/// member dropped from a list simply stops being part of that mask. Several groups are exact
	/// unions or subsets of others, as noted on each. Editing one list can therefore put a related
	/// group out of step unless both lists change together.
	/// </summary>
	internal static class TlsCipherSuiteGroups
	{
		/// <summary>
		/// Twenty-seven suites, all AES or ChaCha20. Checked member by member, it equals AesSuites
		/// | ChaCha20Suites with the ten DHE_DSS and DH_anon AES suites taken out, leaving 24 AES
		/// suites and 3 ChaCha20 suites. It has no 3DES, RC4, DES, RC2, MD5 or export suite, so it
		/// shares no member with WeakSuites, TripleDesSuites or ExportSuites. It does keep eight
		/// CBC suites whose MAC is SHA-1, such as RSA_WITH_AES_128_CBC_SHA, so SecureSuites &amp;
		/// ~Sha1Suites leaves 19 suites, not 27.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite SecureSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
														| Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Twenty-three suites whose names end in SHA256 or SHA384: ten AES-CBC suites (two each
        /// for RSA_, DHE_DSS_, DHE_RSA_, ECDHE_RSA_ and ECDHE_ECDSA_), all ten GcmSuites members
        /// and all three ChaCha20Suites members. It shares no member with Sha1Suites, whose names
        /// end in plain _SHA. The two DH_anon AES suites ending in SHA256, which DheSuites and
        /// AesSuites list, are not members. Unlike SecureSuites, it includes the four DHE_DSS
        /// suites with a SHA-256 or SHA-384 MAC.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Suites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
        /// Export-grade, single-DES and RC4-with-MD5 suites. RC4 with SHA and all 3DES suites are
        /// outside it. So clearing WeakSuites alone still leaves those enabled.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite WeakSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Twelve suites. Nine are the RSA_-prefixed suites that do not use AES: export, RC4, RC2,
        /// DES and 3DES, which are also the first nine entries of RsaSuites. The other three are
        /// DH_anon suites with RC4_128_MD5, 3DES and DES, which have no RSA in their names. It
        /// overlaps WeakSuites but is not inside it. RSA_WITH_RC4_128_SHA,
        /// RSA_WITH_3DES_EDE_CBC_SHA and DH_anon_WITH_3DES_EDE_CBC_SHA are here and not there,
        /// while the DHE_DSS and DHE_RSA entries of WeakSuites are absent here.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Thirty-four suites: every suite in this file whose prefix is RSA_, DHE_RSA_ or
        /// ECDHE_RSA_, which is 15, 10 and 9 of them. They range from export grades up to GCM and
        /// ChaCha20, so this group selects by the RSA certificate key rather than by cipher
        /// strength. RsaSuites &amp; DheSuites gives the ten DHE_RSA suites, and RsaSuites &amp;
        /// EcdheSuites gives the nine ECDHE_RSA suites. It holds no DHE_DSS_, ECDHE_ECDSA_ or
        /// DH_anon_ suite, so it is disjoint from DssSuites and EcdsaSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Twelve suites: every DHE_DSS_ suite in this file. Four are export or single-DES, and the
        /// rest are 3DES, RC4_128_SHA, four AES-CBC and two AES-GCM. All twelve are also in
        /// DheSuites, which adds DHE_RSA and DH_anon. Four of them are in Tls12Suites and none is
        /// in SecureSuites, so SecureSuites alone never enables a DSS suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
		/// Twenty-nine suites with finite-field Diffie-Hellman key exchange: all twelve DssSuites
		/// members, the ten DHE_RSA_ suites and all seven DH_anon_ suites, the last of which have
		/// no server authentication. RsaSuites holds every DHE_RSA suite, so DheSuites &amp;
		/// ~DssSuites &amp; ~RsaSuites leaves exactly the seven DH_anon suites. Elliptic-curve
		/// ECDHE suites belong to EcdheSuites instead, and the two groups share no member.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DheSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
		/// Nine suites: every ECDHE_ECDSA_ suite in this file. They cover AES-CBC with SHA, SHA256
		/// and SHA384, 3DES, RC4_128_SHA, AES-GCM and ChaCha20. All nine are inside EcdheSuites,
		/// because ECDSA authentication appears here only with ECDHE key exchange. Four of its
		/// members are also in Sha1Suites. SecureSuites takes seven of them, all but the 3DES and
		/// RC4 ones.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaSuites = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Eighteen suites: the nine ECDHE_RSA_ suites and the nine of EcdsaSuites. So EcdheSuites
        /// &amp; ~EcdsaSuites leaves just the ECDHE_RSA suites, the same set as EcdheSuites &amp;
        /// RsaSuites. Every member uses ECDHE key exchange, and none is in DheSuites. Four members
        /// use 3DES or RC4, two per signature type, and these are the only four outside
        /// SecureSuites, which holds the other 14.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
        /// Six suites: every 3DES_EDE_CBC_SHA suite in this file, one for each key-exchange prefix
        /// RSA_, DHE_DSS_, DHE_RSA_, ECDHE_RSA_, ECDHE_ECDSA_ and DH_anon_. None is in SecureSuites
        /// or Tls12Suites, so a mask built only from either never enables 3DES. All six end in _SHA
        /// and so also sit in Sha1Suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Thirty-four suites: every AES suite in this file, in both CBC and GCM modes and with
        /// every key-exchange prefix, including the six DHE_DSS and four DH_anon AES suites.
        /// GcmSuites is a subset of it, so AesSuites &amp; ~GcmSuites leaves the 24 AES-CBC suites.
        /// ChaCha20 suites are not members. AesSuites &amp; SecureSuites gives 24 suites, which are
        /// the members of SecureSuites other than the three ChaCha20 ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
        /// Ten AES-GCM suites, a 128-bit and a 256-bit one for each of RSA_, DHE_RSA_, DHE_DSS_,
        /// ECDHE_ECDSA_ and ECDHE_RSA_. The 128-bit ones use SHA256 and the 256-bit ones use
        /// SHA384. No DH_anon suite here uses GCM. Every member is also in AesSuites and
        /// Tls12Suites, and all but the two DHE_DSS ones are in SecureSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite GcmSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
        /// The three CHACHA20_POLY1305_SHA256 suites, for ECDHE_RSA_, ECDHE_ECDSA_ and DHE_RSA_.
        /// Each is in SecureSuites and Tls12Suites, and each also sits in its key-exchange groups:
        /// RsaSuites holds two, EcdheSuites two, and EcdsaSuites and DheSuites one each. None is in
        /// AesSuites or GcmSuites, so a mask built only from those two leaves ChaCha20 out.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
                                                        | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
                                                        | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// All nine suites with EXPORT in the name, 40-bit and 1024-bit alike, that is
        /// Export40Suites | Export1024Suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Thirty-three suites: every suite in this file whose name ends in plain _SHA, across all
        /// six key-exchange prefixes and across export, DES, 3DES, RC4 and AES-CBC. The four MD5
        /// suites (two RSA_EXPORT ones, RSA_WITH_RC4_128_MD5 and DH_anon_WITH_RC4_128_MD5) are not
        /// members, though all four are in WeakSuites, so &amp; ~Sha1Suites leaves them in place.
        /// It does not overlap Tls12Suites. Together with the four MD5 suites and the two DH_anon
        /// SHA256 suites, the two groups cover all 62 suites named in this file.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Suites = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
        /// The five 40-bit export suites, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Four suites with 1024-bit export key exchange, two with RSA_ and two with DHE_DSS_, each
        /// using either DES or RC4_56. It shares no member with Export40Suites. All four end in
        /// _SHA, so each is also in Sha1Suites. All four are in WeakSuites, and LegacyRsaSuites
        /// holds the two RSA ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Eight suites: the four with an MD5 MAC and the four non-export single-DES suites named
        /// _WITH_DES_CBC_SHA (RSA_, DHE_DSS_, DHE_RSA_, DH_anon_). Export DES40 and EXPORT1024 DES
        /// suites are not members, so this group does not hold every DES suite. Checked member by
        /// member, WeakSuites equals ExportSuites | DesOrMd5Suites. The two export MD5 suites fall
        /// in both groups, and the other six supply the non-export part of WeakSuites. Editing any
        /// of the three lists can break that identity.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DesOrMd5Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                        | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
                                                        | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
                                                        | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}
}
