/*
 * Style bits are Bold 1, LightColor 2 and Italic 4, and AllStyles masks all three.
 */
using System;

namespace idwzl
{
	[Flags]
	internal enum TextStyle : int
	{
		None        = 0,
		Bold        = (1 << 0),
		LightColor = (1 << 1),
		Italic      = (1 << 2),

		AllStyles   = (1 << 0) | (1 << 1) | (1 << 2), // 7
	}
}
