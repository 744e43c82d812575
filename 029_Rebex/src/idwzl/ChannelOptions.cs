/*
 * Bit flags for channel options, where None (0) means that no option is set.
 */
using System;

namespace idwzl
{

	[Flags]
	internal enum ChannelOptions
	{

		None =	0,

		KeepAlive	=	1,
	}
}
