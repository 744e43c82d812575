/*
 * Marks data as inbound (0) or outbound (1).
 */
namespace snsrg
{
internal enum DataDirection
{
Inbound = 0,

Outbound = 1
}
}
