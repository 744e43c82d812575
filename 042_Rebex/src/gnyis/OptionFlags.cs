/*
 * Marks the enum with [Flags] and defines six single-bit values that can be combined.
 */
using System;

namespace gnyis
{
	[Flags]
	internal enum OptionFlags
	{
		Flag0 = 1 << 0,
		Flag1 = 1 << 1,
		Flag2 = 1 << 2,
		Flag3 = 1 << 3,
		Flag4 = 1 << 4,
		Flag5 = 1 << 5,
	}
}
