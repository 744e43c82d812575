/*
 * Bit flags, so stages combine: Started with Ended gives 3, and None is zero.
 */
using System;

namespace njybm
{
	[Flags]
	internal enum ChangeState
	{
		None = 0,

		Started = 1 << 0,

		Ended = 1 << 1,

		Completed = 1 << 2,
	}
}
