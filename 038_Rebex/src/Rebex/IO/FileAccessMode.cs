/*
 * Read and write flags; ReadWrite combines both as the value 3.
 */
using System;

namespace Rebex.IO
{
	[Flags]
	internal enum FileAccessMode
	{
		Read = 1,
		Write = 2,
		ReadWrite = Read | Write,
	}
}
