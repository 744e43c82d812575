/*
 * Direction values: Unknown is -1, Inbound 1, and Outbound implicitly 2.
 */
namespace nfynz;

internal enum Direction
{
	Unknown = -1,
	Inbound = 1,
	Outbound
}
