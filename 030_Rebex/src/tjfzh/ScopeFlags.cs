/*
 * Bit flags in which All equals 7, combining Primary, Secondary and Tertiary.
 */
using System;

namespace tjfzh
{
	[Flags]
	internal enum ScopeFlags
	{
		None = 0,
		Primary = 1,
		Secondary = 2,
		Tertiary = 4,
		All = 7
	}
}
