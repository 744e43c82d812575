/*
 * Direction of traffic stored as one byte; Inbound is 0.
 */
using Rebex;

namespace ollck;

internal enum TrafficDirection : byte
{
	Inbound,

	Outbound
}
