/*
 * Declares shared building blocks for a TLS and socket layer: named cipher-suite sets built from
 * Rebex flag members, ALPN identifier strings, TLS handshake message codes, small enums, delegate
 * shapes, and interfaces for a TLS socket and its socket sources. No method bodies appear here,
 * only constants, signatures and contracts that other code reads or implements. The cipher-suite
 * sets are compile-time constants, so callers can unite or intersect them with bitwise operators
 * at no runtime cost. The socket interface exposes synchronous calls alongside Begin/End pairs in
 * the .NET asynchronous programming model style.
 */
namespace ndnmx
{
	using System;
    using System.Net;
    using System.Net.Sockets;

	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Certificates;

	    /// <summary>
	    /// Each constant is a TlsCipherSuite flag set formed by OR-ing members, so a suite belongs
	    /// to a set when (set &amp; suite) is nonzero, and sets combine with | and &amp;.
	    /// Overlapping sets spell out their members instead of referring to each other. Editing one
	    /// set therefore leaves the sets that overlap it unchanged.
	    /// </summary>
	    internal static class CipherSuiteGroups
	{
		/// <summary>
		/// Built from a raw 64-bit literal cast to TlsCipherSuite rather than from named members.
		/// Its content is therefore fixed by the enum's bit layout and will not follow a rename or
		/// renumbering of members.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite SingleUnnamedSuite = (Rebex.Net.TlsCipherSuite) 72057594037927936L;
		/// <summary>
		/// Holds 23 suites: ten AES-CBC suites with a SHA-256 or SHA-384 MAC, all ten members of
		/// AesGcm, and all three of ChaCha20Poly1305. Unlike Aes, it lists none of the DH_anon AES
		/// suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Equals WeakCipher | Export exactly. WeakCipher has 8 members and Export has 9, and the
		/// two sets share RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, giving 8 +
		/// 9 - 2 = 15 members. A change to either of those sets must be copied here by hand.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Insecure = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		/// <summary>
		/// Combines RSA key-exchange suites that use RC4, RC2, DES or 3DES with three DH_anon
		/// suites. It contains no AES suite.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaLegacy = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		/// <summary>
		/// Covers suites whose server authenticates with an RSA certificate: plain RSA, DHE_RSA and
		/// ECDHE_RSA, export variants included. All nine ECDHE_RSA suites listed in
		/// EllipticCurveEphemeral are also here.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// The twelve DHE_DSS suites, export variants included. All of them authenticate the server
		/// with a DSA certificate.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssCertificate = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// Raw 64-bit literal like SingleUnnamedSuite. Its members can only be read off the enum's
		/// bit values.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite MixedSuitesA = (Rebex.Net.TlsCipherSuite) 8926398345262397440L;
		/// <summary>
		/// The nine ECDHE_ECDSA suites, which need an ECDSA certificate. Every one of them also
		/// appears in EllipticCurveEphemeral.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaCertificate = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// EcdsaCertificate's nine suites plus the nine ECDHE_RSA suites, giving 18. Every suite
		/// with an ephemeral elliptic-curve key exchange named here falls into exactly one of those
		/// two halves.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EllipticCurveEphemeral = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Holds one 3DES suite for each key exchange: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
		/// ECDHE_ECDSA and DH_anon, six in all.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// AES in both CBC and GCM modes, 34 members. It includes all ten members of AesGcm and
		/// four DH_anon CBC suites, and leaves out the ChaCha20 suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// The ten AES-GCM suites. They form a subset of both Aes and Tls12Only.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// Three ChaCha20-Poly1305 suites, all of which are also in Tls12Only. No DHE_DSS variant
		/// is listed.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// The union of Export40 and Export1024.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Every member named here ends in _SHA, so each uses HMAC-SHA1 as its record MAC. The set
		/// spans export, RC4, DES, 3DES and AES-CBC ciphers. Suites ending in _MD5, _SHA256 or
		/// _SHA384 are left out.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1Mac = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// Another raw 64-bit literal. Renaming or renumbering enum members does not update which
		/// suites it holds.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite MixedSuitesB = (Rebex.Net.TlsCipherSuite) 8349673709144899584L;
		/// <summary>
		/// The 40-bit export suites in Export, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// The four EXPORT1024 suites. Together with Export40's five suites they make up Export's
		/// nine.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;
		/// <summary>
		/// Holds three RC4-with-MD5 suites, one RC2 suite and four single-DES suites. The 40-bit
		/// DES export suites are not in it; they are in Export40. The whole set is contained in
		/// Insecure.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite WeakCipher = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
	}

    /// <summary>
    /// Signature for a connect callback that receives the remote endpoint and a kxcnt value and
    /// returns a knkup. Implementations must match this parameter order.
    /// </summary>
    internal delegate knkup SocketConnectHandler(System.Net.EndPoint remoteEndPoint, kxcnt ct);

    /// <summary>
    /// Contract for a named source that yields an int through ReadAsync, wrapped in
    /// legzz&lt;int&gt;. Name lets callers tell one source from another.
    /// </summary>
    internal interface IAsyncValueSource
    {
        legzz<int> ReadAsync();

        string Name
        {
            get;
        }
    }
    /// <summary>
    /// ALPN protocol identifier strings. ALPN compares protocol names byte for byte, so spelling,
    /// case and punctuation here must stay exactly as written or negotiation with a peer will not
    /// match.
    /// </summary>
    internal static class AlpnProtocols
    {
        public const string Http09 = "http/0.9";
        public const string Http10 = "http/1.0";
        public const string Http11 = "http/1.1";
        public const string Spdy1 = "spdy/1";
        public const string Spdy2 = "spdy/2";
        public const string Spdy3 = "spdy/3";
        public const string StunTurn = "stun.turn";
        public const string StunNatDiscovery = "stun.nat-discovery";
        /// <summary>
        /// "h2" names HTTP/2 negotiated over TLS, while "h2c" on the next line names cleartext
        /// HTTP/2. The two are distinct identifiers and are not interchangeable.
        /// </summary>
        public const string Http2 = "h2";
        public const string Http2Cleartext = "h2c";
        public const string WebRtc = "webrtc";
        public const string ConfidentialWebRtc = "c-webrtc";
        public const string Ftp = "ftp";
        public const string Imap = "imap";
        public const string Pop3 = "pop3";
        public const string ManageSieve = "managesieve";
        public const string Coap = "coap";
        public const string XmppClient = "xmpp-client";
        public const string XmppServer = "xmpp-server";
    }

    /// <summary>
    /// Backed by byte so a value maps directly onto the one-byte message type field of a TLS
    /// handshake header. The numbers are protocol codes and must not be renumbered. Codes 3 to 10
    /// and 17 to 19 have no name here, and casting such a byte gives an unnamed enum value rather
    /// than an error.
    /// </summary>
    internal enum TlsHandshakeType : byte
    {
        /// <summary>
        /// HelloRequest is the only code here with value 0, so default(TlsHandshakeType) reads as
        /// HelloRequest rather than as "no message".
        /// </summary>
        HelloRequest = 0,
        ClientHello = 1,
        ServerHello = 2,
        Certificate = 11,
        ServerKeyExchange = 12,
        CertificateRequest = 13,
        ServerHelloDone = 14,
        CertificateVerify = 15,
        ClientKeyExchange = 16,
        /// <summary>
        /// Finished is the last message of a handshake and the first one protected under the newly
        /// negotiated keys.
        /// </summary>
        Finished = 20
    }

    /// <summary>
    /// Error callback that receives an etwyw, the session object's id as a plain int, and the
    /// exception. The bool it returns is the handler's decision, which the caller acts on.
    /// </summary>
    internal delegate bool SessionErrorHandler(etwyw log, int sessionObjectId, System.Exception error);

    /// <summary>
    /// Offers two alternative ways to supply a socket: a Rebex ISocket and a
    /// System.Net.Sockets.Socket, each wrapped in mwhoc&lt;&gt;.
    /// </summary>
    internal interface ISocketSources
    {
        mwhoc<Rebex.Net.ISocket> CustomSocket
        {
            get;
        }

        mwhoc<System.Net.Sockets.Socket> SystemSocket
        {
            get;
        }
    }

    /// <summary>
    /// Socket-shaped contract that adds TLS state (session, cipher, certificates, parameters) to
    /// the usual send, receive, connect and shutdown calls. It derives from IDisposable and also
    /// declares Close, so an implementation has two ways to release the connection.
    /// </summary>
    internal interface ITlsSocketCore : System.IDisposable
    {
        /// <summary>
        /// Raised with TlsDebugEventArgs; DebugLevel and LogWriter below are the other diagnostic
        /// settings.
        /// </summary>
        event System.EventHandler<TlsDebugEventArgs> DebugEvent;

        Socket Socket
        {
            get;
        }

        int Timeout
        {
            get;
            set;
        }

        EndPoint RemoteEndPoint
        {
            get;
        }

        EndPoint LocalEndPoint
        {
            get;
        }

        Rebex.Net.SocketInformation Information
        {
            get;
        }

        bool Connected
        {
            get;
        }

        int Available
        {
            get;
        }

        string SessionID
        {
            get;
        }

        TlsSession Session
        {
            get;
        }

        TlsCipher Cipher
        {
            get;
        }

        CertificateChain ServerCertificate
        {
            get;
        }

        CertificateChain ClientCertificate
        {
            get;
        }

        bool IsSecure
        {
            get;
        }

        TlsConnectionEnd Entity
        {
            get;
        }

        TlsCompressionMethod CompressionMethod
        {
            get;
        }

        /// <summary>
        /// Settable, unlike the negotiated values above such as Cipher and Session, which are
        /// read-only.
        /// </summary>
        TlsParameters Parameters
        {
            get;
            set;
        }

        TlsDebugLevel DebugLevel
        {
            get;
            set;
        }

        ILogWriter LogWriter
        {
            get;
            set;
        }

        Rebex.Net.ISocketFactory Factory
        {
            get;
        }

        /// <summary>
        /// The Send and Receive overloads follow the System.Net.Sockets.Socket shapes, taking a
        /// whole array, an array with offset and size, or an ArraySegment. Each returns an int
        /// count.
        /// </summary>
        Rebex.Net.SocketState GetConnectionState();
        bool Poll(int microSeconds, SocketSelectMode mode);
        int Send(byte[] buffer);
        int Send(byte[] buffer, SocketFlags socketFlags);
        int Send(byte[] buffer, int size, SocketFlags socketFlags);
        int Send(byte[] buffer, int offset, int size);
        int Send(ArraySegment<byte> buffer);
        int Receive(byte[] buffer);
        int Receive(byte[] buffer, SocketFlags socketFlags);
        int Receive(byte[] buffer, int size, SocketFlags socketFlags);
        int Receive(byte[] buffer, int offset, int size);
        int Receive(ArraySegment<byte> buffer);
        /// <summary>
        /// Negotiate, Renegotiate and Unprotect form the TLS-specific part of the contract and sit
        /// between the data-transfer calls and the connect calls.
        /// </summary>
        void Negotiate();
        void Renegotiate();
        void Unprotect();
        void Connect(EndPoint remoteEP);
        void Connect(string serverName, int serverPort);
        /// <summary>
        /// BeginConnect follows the asynchronous programming model: each call returns an
        /// IAsyncResult that must be passed to the matching EndConnect to complete the operation.
        /// </summary>
        System.IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);
        System.IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
        void EndConnect(System.IAsyncResult asyncResult);
        /// <summary>
        /// This four-argument Send with flags is the most general synchronous send. Its
        /// asynchronous counterpart is the BeginSend/EndSend pair that follows.
        /// </summary>
        int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);
        System.IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
        int EndSend(System.IAsyncResult asyncResult);
        int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);
        /// <summary>
        /// BeginReceive takes the same buffer, offset, size and flags as the synchronous Receive.
        /// EndReceive returns the int count once the operation finishes.
        /// </summary>
        System.IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
        int EndReceive(System.IAsyncResult asyncResult);
        /// <summary>
        /// Asynchronous counterpart of Negotiate. The IAsyncResult from BeginNegotiate goes to
        /// EndNegotiate.
        /// </summary>
        System.IAsyncResult BeginNegotiate(AsyncCallback callback, object state);
        void EndNegotiate(System.IAsyncResult asyncResult);
        /// <summary>
        /// Takes and returns a plain object, so callers must cast the result themselves.
        /// </summary>
        object GetObject(object arg);
        /// <summary>
        /// Shutdown takes a SocketShutdown direction, while Close takes no argument and ends the
        /// whole connection.
        /// </summary>
        void Shutdown(SocketShutdown how);
        void Close();
    }

    /// <summary>
    /// Values are explicit ints, and Normal is 0, so default(ConnectionMode) is Normal.
    /// </summary>
    internal enum ConnectionMode : int
    {
        Normal = 0,
        Alternate = 1
    }

    /// <summary>
    /// Signature for connecting to a target endpoint. It returns legzz&lt;bepfe&gt; instead of
    /// taking a callback argument.
    /// </summary>
    internal delegate legzz<bepfe> EndPointConnectHandler(System.Net.EndPoint targetEndPoint);

    /// <summary>
    /// None is 0, so a field of this type starts as None until it is set to Pending or Done.
    /// </summary>
    internal enum OperationState : int
    {
        None = 0,
        Pending = 1,
        Done = 2
    }

}
