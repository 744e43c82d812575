/*
 * Names the phases of a negotiation, from initial through key exchange and authentication to
 * completed.
 */
using Rebex;

namespace idwzl
{
	internal enum NegotiationPhase
	{

		Initial,

		KeyExchange,

		Authentication,

		Completed,
	}
}
