/*
 * Byte-backed direction; Inbound is zero, the default value.
 */
namespace ccwsx
{
	internal enum TransferDirection : byte { Inbound = 0, Outbound = 1 }
}
