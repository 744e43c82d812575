/*
 * All equals 15, the four single bits combined, since None adds 0.
 */
using System;

namespace ollck;

[Flags]
public enum ShutdownFlags
{
	None,

	Send,

	Receive = 2,

	Flush = 4,

	Dispose = 8,

	All = None | Send | Receive | Flush | Dispose
}
