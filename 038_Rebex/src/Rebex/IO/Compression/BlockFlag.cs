/*
 * Flag values where FinalBlock (3) and FlushAll (5) both include FlushBlock (1).
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum BlockFlag
	{
		None = 0,
		FlushBlock = 1,
		FinalBlock = 3,
		FlushAll = 5,
	}
}
