/*
 * Flags enumeration; W (3) and I (5) both include B's bit 0x01.
 */
namespace Rebex.IO.Compression
{
	using System;

	[Flags]
	internal enum TRI
	{
		Q = 0,
		B = 0x00000001,
		W = 0x00000003,
		I = 0x00000005
	}
}
