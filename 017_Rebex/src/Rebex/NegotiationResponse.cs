/*
 * Lists three negotiation answers: accept, reject, or require a secure connection.
 */
namespace Rebex
{
	internal enum NegotiationResponse
	{
		Accept,
		Reject,
		RequireSecure
	}
}
