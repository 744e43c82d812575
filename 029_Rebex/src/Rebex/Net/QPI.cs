namespace Rebex.Net
{
	/// <summary>
	/// Identifiers of secure communication cipher suites.
	/// </summary>
	internal enum QPI
	{
		/// <summary>
		/// No encryption and no MAC.
		/// </summary>
		NULL = 0,
		/// <summary>
		/// 40-bit RSA - RC4.
		/// </summary>
		RSA_EXPORT_WITH_RC4_40_MD5 = 3,
		/// <summary>
		/// RSA - RC4 cipher suite (SSL 2).
		/// </summary>
		RSA_WITH_RC4_128_MD5 = 4,
		/// <summary>
		/// RSA - RC4 cipher suite (SSL 3).
		/// </summary>
		RSA_WITH_RC4_128_SHA = 5,
		/// <summary>
		/// 40-bit RSA - RC2 cipher suite (SSL 2).
		/// </summary>
		RSA_EXPORT_WITH_RC2_CBC_40_MD5 = 6,
		/// <summary>
		/// 40-bit RSA - DES cipher suite.
		/// </summary>
		RSA_EXPORT_WITH_DES40_CBC_SHA = 8,
		/// <summary>
		/// DES cipher suite.
		/// </summary>
		RSA_WITH_DES_CBC_SHA = 9,
		/// <summary>
		/// 3DES cipher suite.
		/// </summary>
		RSA_WITH_3DES_EDE_CBC_SHA = 10,
		/// <summary>
		/// 128-bit AES cipher suite.
		/// </summary>
		RSA_WITH_AES_128_CBC_SHA = 47,
		/// <summary>
		/// 256-bit AES cipher suite.
		/// </summary>
		RSA_WITH_AES_256_CBC_SHA = 53,
		/// <summary>
		/// 56-bit RSA - DES cipher suite (SSL 3).
		/// </summary>
		RSA_EXPORT1024_WITH_DES_CBC_SHA = 98,
		/// <summary>
		/// 56-bit RSA - RC4 cipher suite (SSL 3).
		/// </summary>
		RSA_EXPORT1024_WITH_RC4_56_SHA = 100,
		/// <summary>
		/// RSA - 128-bit AES with SHA256 cipher suite.
		/// </summary>
		RSA_WITH_AES_128_CBC_SHA256 = 60,
		/// <summary>
		/// RSA - 256-bit AES with SHA256 cipher suite.
		/// </summary>
		RSA_WITH_AES_256_CBC_SHA256 = 61,			
		/// <summary>
		/// 40-bit ephemeral Diffie-Hellman - DES cipher suite.
		/// </summary>
		DHE_RSA_EXPORT_WITH_DES40_CBC_SHA = 20,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DES cipher suite.
		/// </summary>
		DHE_RSA_WITH_DES_CBC_SHA = 21,
		/// <summary>
		/// Ephemeral Diffie-Hellman - 3DES cipher suite.
		/// </summary>
		DHE_RSA_WITH_3DES_EDE_CBC_SHA = 22,
		/// <summary>
		/// Ephemeral Diffie-Hellman - 128-bit AES cipher suite.
		/// </summary>
		DHE_RSA_WITH_AES_128_CBC_SHA = 51,
		/// <summary>
		/// Ephemeral Diffie-Hellman - 256-bit AES cipher suite.
		/// </summary>
		DHE_RSA_WITH_AES_256_CBC_SHA = 57,
		/// <summary>
		/// Ephemeral Diffie-Hellman - 128-bit AES with SHA256 cipher suite.
		/// </summary>
		DHE_RSA_WITH_AES_128_CBC_SHA256 = 103,
		/// <summary>
		/// Ephemeral Diffie-Hellman - 256-bit AES with SHA256 cipher suite.
		/// </summary>
		DHE_RSA_WITH_AES_256_CBC_SHA256 = 107,

		/// <summary>
		/// 40-bit ephemeral Diffie-Hellman - DSS - DES cipher suite. (SSL 3).
		/// </summary>
		DHE_DSS_EXPORT_WITH_DES40_CBC_SHA = 17,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - DES cipher suite. (SSL 3).
		/// </summary>
		DHE_DSS_WITH_DES_CBC_SHA = 18,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - 3DES cipher suite. (SSL 3).
		/// </summary>
		DHE_DSS_WITH_3DES_EDE_CBC_SHA = 19,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - 128-bit AES cipher suite. (SSL 3).
		/// </summary>
		DHE_DSS_WITH_AES_128_CBC_SHA = 50,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - 256-bit AES cipher suite. (SSL 3).
		/// </summary>
		DHE_DSS_WITH_AES_256_CBC_SHA = 56,
		/// <summary>
		/// 56-bit ephemeral Diffie-Hellman - DSS - DES cipher suite (SSL 3).
		/// </summary>
		DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA = 99,
		/// <summary>
		/// 56-bit ephemeral Diffie-Hellman - DSS - RC4 cipher suite (SSL 3).
		/// </summary>
		DHE_DSS_EXPORT1024_WITH_RC4_56_SHA = 101,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - RC4 cipher suite (SSL 3).
		/// </summary>
		DHE_DSS_WITH_RC4_128_SHA = 102,

		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - 128-bit AES with SHA256 cipher suite.
		/// </summary>
		DHE_DSS_WITH_AES_128_CBC_SHA256 = 64,
		/// <summary>
		/// Ephemeral Diffie-Hellman - DSS - 256-bit AES with SHA256 cipher suite.
		/// </summary>
		DHE_DSS_WITH_AES_256_CBC_SHA256 = 106,

		/// <summary>
		/// Unauthenticated 40-bit Diffie-Hellman - RC4 cipher suite.
		/// </summary>
		DH_anon_EXPORT_WITH_RC4_40_MD5 = 23,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - RC4 cipher suite (SSL 2).
		/// </summary>
		DH_anon_WITH_RC4_128_MD5 = 24,
		/// <summary>
		/// Unauthenticated 40-bit Diffie-Hellman - DES cipher suite.
		/// </summary>
		DH_anon_EXPORT_WITH_DES40_CBC_SHA = 25,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - DES cipher suite.
		/// </summary>
		DH_anon_WITH_DES_CBC_SHA = 26,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - 3DES cipher suite.
		/// </summary>
		DH_anon_WITH_3DES_EDE_CBC_SHA = 27,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - 128-bit AES cipher suite.
		/// </summary>
		DH_anon_WITH_AES_128_CBC_SHA = 52,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - 256-bit AES cipher suite.
		/// </summary>
		DH_anon_WITH_AES_256_CBC_SHA = 58,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - 128-bit AES with SHA256 cipher suite.
		/// </summary>
		DH_anon_WITH_AES_128_CBC_SHA256 = 108,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - 256-bit AES with SHA256 cipher suite.
		/// </summary>            
		DH_anon_WITH_AES_256_CBC_SHA256 = 109,
		/// <summary>
		/// Unauthenticated Diffie-Hellman - 256-bit Twofish with SHA256 cipher suite.
		/// </summary>
		DH_anon_WITH_TWOFISH_CBC_SHA256 = 0xf362,
	}
}
