/*
 * A flags enum of five single bits; cqepm (0x1F) combines all of them.
 */
using System;

namespace egurq
{
	[Flags]
	internal enum hpphu
	{
		mnhky = 0,
		upatl = 1,
		rktko = 2,
		auwzc = 4,
		oogjc = 8,
		xfifw = 0x10,
		cqepm = 0x1F
	}
}
