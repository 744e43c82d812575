/*
 * Flags for storage operations; Default (111) is 1+2+4+8+32+64, which is every flag except Rename.
 */
using System;

namespace Rebex.IO
{
	[Flags]
	internal enum StorageCapabilities
	{
		Read = 1,
		Write = 2,
		Create = 4,
		Delete = 8,
		Rename = 16,
		SetAttributes = 32,
		SetTimes = 64,
		Default = 111
	}
}
