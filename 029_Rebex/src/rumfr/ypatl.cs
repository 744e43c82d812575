using System;

namespace rumfr
{
	[Flags]
	internal enum ypatl
	{
		/// <summary>
		/// Zero means no option set; only ovdzi can be combined.
		/// </summary>
		zgkep = 0x0,
		ovdzi = 0x1
		// Flags must be powers of two.
	}
}
