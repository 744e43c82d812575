/*
 * Flags enum for stream access. In the stream class, D means readable, A means writable and O
 * means not seekable.
 */
using System;

namespace Rebex.Net
{
	[Flags]
	internal enum TOA
	{
		T = 0x0,
		D = 0x1,
		A = 0x2,
		O = 0x4,
		Z = 0x8,
		Q = 0x10,
		J = 0x20,
		U = 0x40
	}
}
