// Written from its callers (the authorizing file systems and event arguments of Rebex.Net.Servers
// and the server program's access rules in 058): no file declares this enum in Rebex.Net.Servers.
// gejbz.FileSystemOperation in 038 is another enum (numbered file system calls, not flags).
using System;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// File system operations to authorize; the values are flags and can be combined.
	/// </summary>
	[Flags]
	public enum FileSystemOperation
	{
		Read = 0x1,
		Write = 0x2,
		Create = 0x4,
		Delete = 0x8,
		List = 0x10,
		Overwrite = 0x20,
		Truncate = 0x40,
		Append = 0x80,
	}
}
