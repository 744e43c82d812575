/*
 * Bit flags for socket readiness; for example, Read | Write | Error is 7.
 */
using System;

namespace idwzl
{

	[Flags]
	internal enum SocketEvents
	{
		None = 0,

		Read	=	1,

		Write	=	2,

		Error	=	4,
	}
}
