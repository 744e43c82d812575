/*
 * InitialAndMiddle is Initial | 0x2 and InitialAndFinal is Initial | 0x4.
 */
using System;

namespace tjfzh
{
	[Flags]
	internal enum TransformFlags
	{
		None = 0x0000,
		Initial = 0x0001,
		InitialAndMiddle = 0x0003,
		InitialAndFinal = 0x0005,
	}
}
