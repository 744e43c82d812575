namespace ipksn
{
	/// <summary>
	/// Type of TLS extension.
	/// </summary>
	internal enum sexhr
	{
		/// <summary>
		/// Members follow wlsek consecutively, 24 through 29.
		/// </summary>
		wlsek = 23,
		furlz,
		yeucx,
		jvdnf,
		hjzwm,
		tvyqj,
		zonnm
	}
}
