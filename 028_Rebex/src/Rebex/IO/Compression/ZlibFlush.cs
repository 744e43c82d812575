/*
 * Flush modes given to IInflater.SetInput with each input chunk.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum ZlibFlush
	{
		NoFlush = 0,
		PartialFlush = 1,
		FullFlush = 3,
		Block = 5
	}
}
