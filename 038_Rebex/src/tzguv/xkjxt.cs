namespace tzguv
{
	/// <summary>
	/// ASN.1 universal tags. The negative members are not tag numbers and are never written to an
	/// encoding.
	/// </summary>
	internal enum xkjxt
	{
		lqfgo = -2,
		rxdxi = -1,
		qmmtb = 1,
		jcewq = 2,
		vpppx = 3,
		igfls = 4,
		xirut = 5,
		vsvhs = 6,
		fcdgo = 16,
		thsgm = 17,
		ejdry = 22,
		hkskl = 23,
		xprgp = 24,
		nqrkc = 12,
	}
}
