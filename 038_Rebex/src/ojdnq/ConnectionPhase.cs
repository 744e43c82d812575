/*
 * Connection states Idle, Opening, Open and Closed, valued 0 to 3, with Idle as the default.
 */
namespace ojdnq;
internal enum ConnectionPhase
{
	Idle = 0,
	Opening,
	Open,
	Closed
}
