using System;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	[Flags]
	internal enum StorageAccess
	{
		Read = 1,
		Write = 2,
		/// <summary>
		/// ReadWrite is Read | Write (1|2 = 3).
		/// </summary>
		ReadWrite = 3,
	}
}
