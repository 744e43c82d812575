namespace ipksn
{
	/// <summary>
	/// Represents TLS protocol version.
	/// </summary>
	internal enum TlsProtocolVersion : ushort
	{
		vkewl = 0,
		/// <summary>
		/// Values are the TLS wire versions: 769 is 0x0301 (TLS 1.0) up to 772, which is 0x0304
		/// (TLS 1.3); zero means unset.
		/// </summary>
		rtmcc = 769,
		wolow = 770,
		mmlss = 771,
		hkpef = 772
	}
}
