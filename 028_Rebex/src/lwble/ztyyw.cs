/*
 * Defines flags where tmdiv (0x30) contains ipiba (0x10) and acgxu (0x300) contains jxlfu (0x100),
 * alongside bits 1 and 2.
 */
using System;

namespace lwble {
	[Flags]
	internal enum ztyyw : int {
		iwcsj = 0b0000_0001,
		iglbi = 0b0000_0010,
		ipiba = 0b0001_0000,
		tmdiv = 0b0011_0000,
		jxlfu = 0b0001_0000__0000,
		acgxu = 0b0011_0000__0000,
	}
}
