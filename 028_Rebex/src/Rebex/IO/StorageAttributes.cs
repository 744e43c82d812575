using System;
using Rebex.Security.Cryptography;

namespace Rebex.IO
{
	// Attributes of a file system item.
	[Flags]
	internal enum StorageAttributes
	{
		ReadOnly = 1,
		Hidden = 2,
		System = 4,
		Archive = 32,
		Sparse = 512,
		ReparsePoint = 1024,
		/// <summary>
		/// All is 1575, the sum of every flag: 1+2+4+32+512+1024.
		/// </summary>
		All = 1575
	}
}
