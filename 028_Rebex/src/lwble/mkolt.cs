/*
 * Defines public flags in which uiqja combines the three low bits, 1 | 2 | 4 = 7, while llkwi and
 * jqcjm add 8 and 16.
 */
using System;

namespace lwble
{
	[Flags]
	public enum mkolt : int {
		nyruz = 0,
		
		codhq = 1 << 0,

		pafnj = 1 << 1,

		kxccp = 1 << 2,
		
		uiqja = codhq | pafnj | kxccp,
		
		llkwi = 1 << 3,
		
		jqcjm = 1 << 4,
	}
}
