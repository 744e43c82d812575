/*
 * Bit flags for an attachment that combine with bitwise OR; None means no bit is set.
 */
using System;

namespace Rebex.OutlookMessages
{
	[Flags]
	internal enum AttachmentFlags
	{
		None = 0,
		InvisibleInHtml = 1,
		InvisibleInRtf = 2,
		RenderedInBody = 4
	}
}
