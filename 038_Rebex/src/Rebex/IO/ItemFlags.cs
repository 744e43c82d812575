/*
 * Item attribute bits with gaps between them; All combines the six defined bits into 1575.
 */
using System;

namespace Rebex.IO
{
	[Flags]
	internal enum ItemFlags
	{
		ReadOnly = 1,
		Hidden = 2,
		System = 4,
		Archive = 32,
		SparseFile = 512,
		ReparsePoint = 1024,
		All = ReadOnly | Hidden | System | Archive | SparseFile | ReparsePoint,
	}
}
