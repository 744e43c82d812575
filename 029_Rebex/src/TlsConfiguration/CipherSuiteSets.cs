namespace TlsConfiguration
{
	/// <summary>
	/// Cipher suite constants grouping suites by their properties.
	/// </summary>
	internal static class CipherSuiteSets
	{
		/// <summary>
		/// Cipher suites with AES or ChaCha20-Poly1305 encryption and RSA or ECDSA authentication.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite SecureSuites =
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
		/// Cipher suites that use SHA-256/SHA-384 or AEAD ciphers.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Tls12Suites =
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
		/// Obsolete cipher suites using export ciphers, DES or RC4 with MD5.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ObsoleteSuites =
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
		/// Legacy cipher suites that use RSA or anonymous DH for key exchange.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonSuites =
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
		/// Cipher suites that use RSA certificates.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite RsaSuites =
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
		/// Cipher suites that use DSS certificates.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DssSuites =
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
		/// Cipher suites that use DH for key exchange.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite DheSuites =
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
		/// Cipher suites that use ECDSA certificates.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdsaSuites =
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
		/// Cipher suites that use ECC for key exchange.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite EcdheSuites =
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
		/// Cipher suites that use 3DES for encryption.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite TripleDesSuites =
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Cipher suites that use AES for encryption.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesSuites =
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
		/// Cipher suites that use AES-GCM for encryption.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite AesGcmSuites =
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
		/// Cipher suites that use ChaCha20-Poly1305 for encryption.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaChaSuites =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Export cipher suites (export ciphers or EXPORT1024 ciphers).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ExportSuites =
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
		/// Cipher suites that use SHA-1 for message authentication.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Sha1Suites =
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
		/// Export cipher suites with 40-bit keys.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40Suites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Export cipher suites (EXPORT1024 ciphers only).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024Suites =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Weak cipher suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite WeakSuites =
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
