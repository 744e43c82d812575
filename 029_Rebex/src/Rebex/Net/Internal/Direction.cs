/*
 * Distinguishes inbound from outbound traffic, stored in a single byte.
 */
namespace Rebex.Net.Internal
{
	internal enum Direction : byte
	{
		Inbound = 0,
		Outbound = 1,
	}
}
