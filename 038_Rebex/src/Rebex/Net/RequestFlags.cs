/*
 * Bit flags for request access modes; All ORs all six together, giving 0x627.
 */
using System;
using Rebex.IO;

namespace Rebex.Net
{
	// Specifies request flags.
	[Flags()]
	internal enum RequestFlags
	{
		Read = 0x1,
		Write = 0x2,
		Append = 0x4,
		Create = 0x20,
		Truncate = 0x200,
		Exclusive = 0x400,
		All = Read | Write | Append | Create | Truncate | Exclusive
	}
}
