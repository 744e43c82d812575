/*
 * Lifecycle states of a connection; Closed is pinned to 4, so the value 3 has no name.
 */
namespace gnyis;

enum ConnectionState
{
	None,
	Opening,
	Open,
	Closed = 4,
}
