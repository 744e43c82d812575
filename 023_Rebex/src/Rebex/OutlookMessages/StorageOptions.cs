/*
 * Storage option flags: None is zero and Unicode is the only defined bit.
 */
using System;

namespace Rebex.OutlookMessages
{
	[Flags]
	internal enum StorageOptions
	{
		None,
		Unicode = 1
	}
}
