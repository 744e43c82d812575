/*
 * Bit flags for shutdown that can be combined; for example, Graceful | NotifyPeer is 3.
 */
using System;
using Rebex;

namespace idwzl
{

	[Flags]
	internal enum ShutdownOptions
	{

		None = 0,

		Graceful	=	1,

		NotifyPeer =	2,

		KeepSocket	=	4,
	}
}
