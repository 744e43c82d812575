/*
 * Flag set for ticket options; None is 0 and EarlyData is 1.
 */
using System;

using xaaom;

namespace xaaom
{
	[Flags]
	internal enum TicketFlags : int
	{
		None = 0,
		EarlyData = 1,
	}
}
