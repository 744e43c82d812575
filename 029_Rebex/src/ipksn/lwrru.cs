namespace ipksn
{
	/// <summary>
	/// Indicates the result of FTP SSL/TLS protection negotiation.
	/// </summary>
	internal enum lwrru : byte
	{
		/// <summary>
		/// The SSL/TLS was not negotiated.
		/// </summary>
		amlpo,
		/// <summary>
		/// The server supports SSL/TLS but not supports the required level of protection.,
		/// The new channels (for command or data) must be negotiated by explicit functions according to the required level of protection.
		/// </summary>
		mkyls,
		/// <summary>
		/// The SSL/TLS was successfully negotiated for the required channels.
		/// </summary>
		rygww
	}
}
