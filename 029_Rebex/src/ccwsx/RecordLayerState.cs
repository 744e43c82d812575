/*
 * Record layer states in order, from Idle 0 through Closed 4.
 */
namespace ccwsx
{
	using System.Collections.Concurrent;
	using Rebex.Net.Tls13;

	internal enum RecordLayerState : int { Idle = 0, Reading = 1, Writing = 2, Closing = 3, Closed = 4 }
}
