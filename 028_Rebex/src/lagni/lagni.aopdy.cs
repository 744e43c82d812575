/*
 * Seven single-bit unsigned flags, and mivef is all seven combined.
 */
namespace lagni
{
	using System;

	[Flags]
	internal enum aopdy : uint
	{
		ekome = 1,
		nzsqr = 2,
		dwlbp = 4,
		nkezt = 8,
		ceqar = 0x10,
		lrqgj = 0x20,
		iggxy = 0x40,
		mivef = 0x7F
	}
}
