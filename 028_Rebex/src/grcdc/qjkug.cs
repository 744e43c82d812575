/*
 * Uint flags with seven single bits, from zqmik at 0x1 to pcqwu at 0x40.
 */
using System;

namespace grcdc
{
	[Flags]
	internal enum qjkug : uint
	{
		zqmik = 0x0001,
		rcjui = 0x0002,
		dzryw = 0x0004,
		kswqu = 0x0008,
		vldbj = 0x0010,
		ivkdv = 0x0020,
		pcqwu = 0x0040,
		/// <summary>
		/// Addition equals OR here because the bits don't overlap: 1+2+4+8+16+32+64 = 127, or 0x7F.
		/// </summary>
		wzihx = zqmik + rcjui + dzryw + kswqu + vldbj + ivkdv + pcqwu
	}
}
