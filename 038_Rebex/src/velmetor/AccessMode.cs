/*
 * Bit flags for requested file access; ReadWrite is 3, the union of Read and Write.
 */
using System;

namespace velmetor
{
	[Flags]
	internal enum AccessMode
	{
		Read = 1,
		Write = 2,
		ReadWrite = 3
	}
}
