namespace ipksn
{
	/// <summary>
	/// Status flags.
	/// </summary>
	internal enum fyhmq
	{
		jjdpr,
		ujaqu,
		ewekv,
		xcrfg
	}
}
