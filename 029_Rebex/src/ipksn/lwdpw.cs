namespace ipksn
{
	/// <summary>
	/// Represents secure connection set up result.
	/// </summary>
	/// <remarks>
	/// Indicates SSL/TLS operation result.
	/// </remarks>
	internal enum lwdpw
	{
		/// <summary>
		/// Secure session connection successfully established.
		/// </summary>
		ccdix,
		/// <summary>
		/// Connection to the server is not a secure connection.
		/// </summary>
		ixmjt,
		/// <summary>
		/// Connection is secure but not authenticated.
		/// </summary>
		gmdpg
	}
}
