using System;

namespace Rebex.IO
{
	// Specifies how the operating system should open a file.
	[Flags]
	internal enum StorageAccess
	{
		/// <summary>
		/// ReadWrite equals Read | Write, so a flag test for Read also matches it.
		/// </summary>
		Read = 1,
		Write = 2,
		ReadWrite = 3
	}
}
