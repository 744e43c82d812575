/*
 * Holds a ClientHello message together with the tickets whose early secrets were computed for it.
 * The constructor rejects null for either, so both properties are set once construction succeeds.
 */
namespace Rebex.Net;

internal class ClientHelloWithTickets
{
	public ClientHelloWithTickets(ClientHelloMessage newClientHelloMessage, IEnumerable<TicketWithEarlySecret> ticketsWithEarlySecrets)
	{
		if (newClientHelloMessage == null)
			throw new ArgumentNullException(nameof(newClientHelloMessage));
		if (ticketsWithEarlySecrets == null)
			throw new ArgumentNullException(nameof(ticketsWithEarlySecrets));

		NewClientHelloMessage = newClientHelloMessage;
		TicketsWithEarlySecrets = ticketsWithEarlySecrets;
	}

	public ClientHelloMessage NewClientHelloMessage { get; private set; }
	public IEnumerable<TicketWithEarlySecret> TicketsWithEarlySecrets { get; private set; }
}
