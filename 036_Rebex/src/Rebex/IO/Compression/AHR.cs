/*
 * Flag bits marking an item as a directory, a file, imported or deleted.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum AHR
	{
		Directory = 1,
		File = 2,
		Imported = 4,
		Deleted = 8
	}
}
