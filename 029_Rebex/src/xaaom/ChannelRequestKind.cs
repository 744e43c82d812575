/*
 * Kinds of channel request as integers, with None as the zero default.
 */
using System;

using xaaom;

namespace xaaom
{
	internal enum ChannelRequestKind : int
	{
		None = 0,
		Shell = 1,
		Exec = 2,
		Subsystem = 3,
		PtyRequest = 4,
		Environment = 5,
		Signal = 6,
	}
}
