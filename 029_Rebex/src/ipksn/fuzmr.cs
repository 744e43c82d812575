namespace ipksn
{
	/// <summary>
	/// List resource modes.
	/// </summary>
	internal enum fuzmr
	{
		/// <summary>
		/// List only file names.
		/// </summary>
		gricz,
		xmukh,
		lugdp,
		cflfm,
		uijxf
	}
}
