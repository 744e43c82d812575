/*
 * Connection lifecycle, running from connecting to closed, with a separate Failed value.
 */
namespace swhhl {
internal enum DrateriorState {
	None = 0,
	Connecting = 1,
	Negotiating = 2,
	Connected = 3,
	Closing = 4,
	Closed = 5,
	Failed = 6,
}
}
