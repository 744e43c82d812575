namespace ipksn
{
	/// <summary>
	/// Indicates focused TLS endpoint.
	/// </summary>
	internal enum qdjac
	{
		/// <summary>
		/// Represents both enpoints
		/// </summary>
		mkdlv,
		xyqxo,
		orhnb
	}
}
