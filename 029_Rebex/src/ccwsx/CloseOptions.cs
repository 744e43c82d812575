/*
 * Combinable close options; None is zero, and SendAlert | WaitForAlert gives 3.
 */
using Rebex.Net;
using System;

namespace ccwsx
{
	[Flags]
	internal enum CloseOptions : int { None = 0, SendAlert = 1, WaitForAlert = 2, Abort = 4 }
}
