namespace lagni
{
	/// <summary>
	/// Specifies TLS extension types.
	/// </summary>
	internal enum wlbey : int
	{
		tiwij = 0,

		uzyip = 5,

		tyvuu = 10,

		yldxp = 11,

		kehrw = 13,

		hbkzb = 16,

		aocma = 43,

		grlmg = 65281,

		khrmo = 23,

	}
}
