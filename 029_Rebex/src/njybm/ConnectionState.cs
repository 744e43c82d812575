/*
 * Lifecycle stages of a connection, running from Created through Connecting and Connected to
 * Closed.
 */
using System;

namespace njybm {
	internal enum ConnectionState : System.Int32 {
		Created = 0,
		Connecting = 1,
		Connected = 2,
		Closed = 3
	}
}
