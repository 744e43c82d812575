/*
 * Combinable paint flags, one bit each from 1 to 64; ForegroundColor with Inverse gives 6.
 */
using System;

namespace idwzl
{
	[Flags]
	internal enum PaintOptions : int
	{
		DefaultStroke = (1 << 0),
		ForegroundColor = (1 << 1),
		Inverse = (1 << 2),

		BrightColor = (1 << 3),
		BrightBackgroundColor = (1 << 4),
		BackgroundColor = (1 << 5),

		DefaultBrush = (1 << 6),
	}
}
