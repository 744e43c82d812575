/*
 * Marks the enum with [Flags] and defines eleven single-bit values, so members can be OR-combined
 * into one int.
 */
using System;

namespace gnyis
{
	[Flags]
	internal enum FeatureFlags
	{

		Flag0 = 1 << 0,

		Flag1 = 1 << 1,

		Flag2 = 1 << 2,

		Flag3 = 1 << 3,

		Flag4 = 1 << 4,

		Flag5 = 1 << 5,

		Flag6 = 1 << 6,

		Flag7 = 1 << 7,

		Flag8 = 1 << 8,

		Flag9 = 1 << 9,

		Flag10 = 1 << 10,
	}
}
