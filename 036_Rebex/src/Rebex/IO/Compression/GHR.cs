/*
 * Flag set in which OriginalArchiveItem combines bits 1 and 2, Completed adds 4, and Command adds
 * 8.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum GHR
	{
		OriginalLocalHeader = 1,
		OriginalCentralHeader = 2,
		OriginalArchiveItem = 1 | 2,
		Completed = 7,

		Command = 15,

		DeleteArchiveItem = 256,
		WriteCentralHeader = 16384
	}
}
