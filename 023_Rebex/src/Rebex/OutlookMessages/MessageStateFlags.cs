/*
 * Independent state bits that can be combined; for example, Read | HasAttachments is 17, and zero
 * matches no member.
 */
using System;

namespace Rebex.OutlookMessages
{
	[Flags]
	internal enum MessageStateFlags
	{
		Read = 1,
		Unmodified = 2,
		Submitted = 4,
		Unsent = 8,
		HasAttachments = 16,
		FromMe = 32
	}
}
