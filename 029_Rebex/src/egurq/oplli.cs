/*
 * A flags enum of four bits; jelfd (0xF) combines all of them.
 */
using System;

namespace egurq
{
	[Flags]
	public enum oplli
	{
		rpweh = 0,
		lhwrh = 1,
		jnnzx = 2,
		yocvt = 4,
		nowud = 8,
		jelfd = 0xF
	}
}
