/*
 * Combinable bit flags, where rpzrf is zero and means no flag is set.
 */
namespace lagni
{
	using System;

	[Flags]
	internal enum aqwjb
	{
		rpzrf = 0,
		bfvev = 1,
		pzphc = 2,
		ythmh = 4,
		exfpy = 8,
		oysft = 16
	}
}
