/*
 * Single-bit options that can be combined; zero sets none of them.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum ZipArchiveOpenFlags
	{
		CaseSensitive = 1 << 0,
		ResolveRelativePaths = 1 << 1,
		RenameInvalidFileNames = 1 << 2,
		BackslashIsSeparator = 1 << 3,
	}
}
