/*
 * Int enum of connection phases numbered 0 to 5, from None to Closed.
 */
namespace tomjb;

internal enum ConnectionPhase : int
{
    None = 0,
    Connecting = 1,
    Connected = 2,
    Negotiating = 3,
    Established = 4,
    Closed = 5
}
