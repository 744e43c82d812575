namespace ipksn
{
	/// <summary>
	/// Digital signature algorithms defined in RFC 8446.
	/// </summary>
	internal enum TlsSignatureScheme : ushort
	{
		/// <summary>
		/// Represents no encapsulated signature.
		/// </summary>
		wtshg,
		/// <summary>
		/// For these legacy codes the high byte names the hash and the low byte the signature; 1025
		/// is 0x0401.
		/// </summary>
		migal = 1025,
		syold = 1281,
		iyyih = 1537,
		umfjd = 1027,
		zvayw = 1283,
		jycwt = 1539,
		/// <summary>
		/// Codes from 2052 (0x0804) share the 0x08 high byte and name a whole scheme.
		/// </summary>
		zwfdy = 2052,
		audqt = 2053,
		zpabl = 2054,
		/// <summary>
		/// EdDSA algorithm with Ed25519 CURVE.
		/// </summary>
		juwvm = 2055,
		/// <summary>
		/// EdDSA algorithm with Ed448.
		/// </summary>
		iooaw = 2056,
		/// <summary>
		/// RSA-PSS-PSS signatures with SHA256.
		/// </summary>
		wvnsf = 2057,
		/// <summary>
		/// RSA-PSS-PSS signatures with SHA384.
		/// </summary>
		yzhin = 2058,
		/// <summary>
		/// RSA-PSS-PSS signatures with SHA512.
		/// </summary>
		exmsv = 2059,
		vzzfh = 2308,
		dzpdc = 2309,
		iuhot = 2310,
		/// <summary>
		/// 513 and 515 are 0x0201 and 0x0203, codes with SHA-1 in the high byte.
		/// </summary>
		fymhj = 513,
		ntszw = 515,
		/// <summary>
		/// Brainpool: brainpoolP256r1tls13 with SHA-256.
		/// </summary>
		ikboj = 2074,
		/// <summary>
		/// Brainpool: brainpoolP384r1tls13 with SHA-384.
		/// </summary>
		kcwmn = 2075,
		/// <summary>
		/// Brainpool: brainpoolP512r1tls13 with SHA-512.
		/// </summary>
		mbwxm = 2076
	}
}
