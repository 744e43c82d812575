/*
 * Defines named unions of TlsCipherSuite flags. Each group is built at compile time by OR-ing
 * individual suites, so a caller can test or restrict a suite mask in one step. For example,
 * (enabled & TlsCipherSuiteGroups.Insecure) != 0 tells whether any listed insecure suite is on,
 * and enabled & ~Export clears every export suite. The groups overlap: AesGcm and ChaCha20 lie
 * wholly inside Tls12, AesGcm also lies inside Aes, and Ecdsa lies wholly inside Ecc. Rsa covers
 * every suite authenticated by RSA, including the DHE_RSA and ECDHE_RSA ones. Sha1 leaves out the
 * MD5 suites.
 */
namespace pynbi
{
    /// <summary>
    /// Various groups of cipher suites.
    /// </summary>
	internal static class TlsCipherSuiteGroups
    {
	    /// <summary>
	    /// Equals 2^56, a single set bit, cast directly from a long literal instead of being
	    /// composed from named members. A constant this large converts to TlsCipherSuite only when
	    /// the enum's underlying type is 64 bits wide. This line and Composite further down would
	    /// stop compiling if that type were ever narrowed to int.
	    /// </summary>
	    public const Rebex.Net.TlsCipherSuite Reserved = (Rebex.Net.TlsCipherSuite)72057594037927936L;

        /// <summary>
        /// List of cipher suites requiring TLS 1.2.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Tls12 = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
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
        /// List of insecure cipher suites, for SslClient/SslServer/Ftp/FtpServer/Http(s) compatibility only.
        /// Data protected with most of these cipher suites should not be considered fully secured.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Insecure = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
        /// List of all RSA cipher suites.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Rsa = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
        /// List of all DSS cipher suites.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Dss = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
        /// Also a raw 64-bit literal rather than an OR of named suites, so which suites it covers
        /// cannot be read from this file. Its bits do not follow the named members when they are
        /// added or renumbered, and the compiler cannot flag a mismatch. Any change to the bit
        /// layout of TlsCipherSuite therefore has to be checked against this value by hand.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Composite = (Rebex.Net.TlsCipherSuite)8926398345262397440L;

        /// <summary>
        /// List of all ECDSA cipher suites.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Ecdsa = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// List of all ECC cipher suites.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Ecc = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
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
        /// List of all 3DES cipher suites.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// List of cipher suites using AES.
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
        /// List of secure cipher suites, using AEAD.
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
        /// List of cipher suites using ChaCha20-Poly1305.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite ChaCha20 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                  Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                  Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// List of export cipher suites.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                  Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                  Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                  Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                  Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                  Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// List of cipher suites using SHA-1.
        /// </summary>
	    public const Rebex.Net.TlsCipherSuite Sha1  = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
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
    }
}
