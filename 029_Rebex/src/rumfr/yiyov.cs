using System;

namespace rumfr
{
	[Flags]
	internal enum yiyov
	{
		/// <summary>
		/// Zero means no flags set, so test it by equality, not by masking.
		/// </summary>
		nunxq = 0x0,
		agsti = 0x1,
		ndzfn = 0x2,
		jusff = 0x4
		// Flags must be powers of two.
	}
}
