/*
 * Negotiation steps in order, from None (0) through Established (6).
 */
namespace snsrg
{
internal enum NegotiationStep
{
None = 0,

ProtocolVersion,

KeyExchange,

ServerAuthentication,

ClientAuthentication,

Finished,

Established
}
}
