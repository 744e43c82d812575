namespace sjqkt
{
	/// <summary>
	/// Identifiers of encryption algorithms used by strong encryption.
	/// </summary>
	/// <remarks>
	/// http://www.pkware.com/documents/casestudies/APPNOTE.TXT
	/// </remarks>
	internal enum lwyoj : int
	{
		/// <summary>
		/// DES.
		/// </summary>
		kkooj	= 0x6601,
		/// <summary>
		/// RC2 (version needed to extract &lt; 5.2).
		/// </summary>
		iocyw	= 0x6602,
		/// <summary>
		/// 3DES 168.
		/// </summary>
		pqeyh	= 0x6603,
		/// <summary>
		/// 3DES 112.
		/// </summary>
		eevcb	= 0x6609,
		/// <summary>
		/// AES 128.
		/// </summary>
		ifddu	= 0x660E,
		/// <summary>
		/// AES 192.
		/// </summary>
		bwcci	= 0x660F,
		/// <summary>
		/// AES 256.
		/// </summary>
		zxpqh	= 0x6610,
		/// <summary>
		/// RC2 (version needed to extract &gt;= 5.2).
		/// </summary>
		ugyey	= 0x6702,
		/// <summary>
		/// Blowfish.
		/// </summary>
		ywvgs	= 0x6720,
		/// <summary>
		/// Twofish.
		/// </summary>
		cyjck	= 0x6721,
		/// <summary>
		/// RC4.
		/// </summary>
		jnsbi	= 0x6801
	}
}
