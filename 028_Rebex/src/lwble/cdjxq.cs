/*
 * Defines a flags enum whose four members take bits 1, 2, 4 and 8, with jwhdm as the empty value
 * 0.
 */
using System;

namespace lwble
{
	[Flags]
	internal enum cdjxq : int {
		jwhdm = 0,
		dfwoy = 1 << 0,
		uafuh = 1 << 1,
		tronw = 1 << 2,
		wcmqd = 1 << 3,
	}
}
