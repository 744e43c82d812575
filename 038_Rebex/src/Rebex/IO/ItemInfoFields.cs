/*
 * Bits marking ItemInfo fields; All equals 111, which leaves out Created (16).
 */
using System;

namespace Rebex.IO
{
	[Flags]
	internal enum ItemInfoFields
	{
		Type = 1,
		Flags = 2,
		Name = 4,
		Length = 8,
		Created = 16,
		Modified = 32,
		Accessed = 64,
		All = Type | Flags | Name | Length | Modified | Accessed,
	}
}
