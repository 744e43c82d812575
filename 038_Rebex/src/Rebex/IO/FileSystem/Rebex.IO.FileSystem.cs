/*
 * Declares public file-system enums: a read-only or read-write type, and flag sets for node
 * content access and node type, where NodeContentAccess.ReadWrite is Read | Write (1 | 2 = 3) and
 * NodeType.All, at -1, has every bit set.
 */
using System;
using Rebex.IO;
// ReSharper disable ArrangeThisQualifier


namespace Rebex.IO.FileSystem
{
	public enum FileSystemType : int
	{
		ReadOnly = 1,
		ReadWrite = 2,
	}

	[Flags]
	public enum NodeContentAccess : int
	{
		Read = 1,
		Write = 2,
		ReadWrite = 3,
	}

	[Flags]
	public enum NodeType : int
	{
		None = 0,
		File = 2,
		Directory = 4,
		Link = 8,
		All = -1,
	}
}
