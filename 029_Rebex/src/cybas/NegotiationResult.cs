/*
 * Outcome of a negotiation; Pending is zero, so it is the default value.
 */
namespace cybas;

internal enum NegotiationResult : int
{
    Pending = 0,
    Accepted = 1,
    Rejected = 2,
}
