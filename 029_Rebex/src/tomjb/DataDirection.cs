/*
 * Int enum naming a transfer direction; Inbound is 0 and so is the default.
 */
namespace tomjb;

internal enum DataDirection : int
{
    Inbound = 0,
    Outbound = 1
}
