using System.Collections.Generic;

namespace Rebex.Net
{
	/// <summary>
	/// A List of cipher suites.
	/// </summary>
	internal static class TlsCipherSuiteSets
	{
		/// <summary>
		/// Basic OpenSSL cipher suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslBasic =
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
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Secure OpenSSL cipher suites (only TLS 1.0 or higher).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslSecure =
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
		/// Very insecure cipher suites (only SSL 3.0).
		/// </summary>
		public const Rebex.Net.TlsCipherSuite VeryInsecure =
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
		/// Cipher suites for SSL 3.0.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Ssl30 =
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
		/// Cipher suites created by openssl security level 1
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslSecurityLevel1 =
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
		/// Cipher suites created by openssl DH
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslDh =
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
		/// Cipher suites created by openssl DH export
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslDhExport =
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
		/// Cipher suites created by openssl ECDHE ECDSA
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslEcdheEcdsa =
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
		/// Cipher suites created by openssl ECDHE
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslEcdhe =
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
		/// Cipher suites created by openssl 3DES
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSsl3Des =
			Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Cipher suites created by openssl AES
		/// </summary>
		public const Rebex.Net.TlsCipherSuite OpenSslAes =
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
		/// Cipher suites AES GCM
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
		/// Cipher suites CHACHA20_POLY1305
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 =
			Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Cipher suites EXPORT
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
		/// All cipher suites without MD5.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite WithoutMd5 =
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
		/// Cipher suites EXPORT with 40-bit keys.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export40 =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

		/// <summary>
		/// Cipher suites EXPORT1024.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Export1024 =
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

		/// <summary>
		/// Low-strength cipher suites.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite Low =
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
