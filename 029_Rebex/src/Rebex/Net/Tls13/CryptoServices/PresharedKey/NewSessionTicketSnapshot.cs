/*
 * Holds the lifetime, age-add value, nonce and ticket bytes of a TLS 1.3 session ticket as values
 * that are fixed at construction.
 */
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	class NewSessionTicketSnapshot
	{
		public NewSessionTicketSnapshot(uint ticketLifeTime, uint ticketAgeAdd, ArrayView<byte> ticketNonce,
			ArrayView<byte> ticket)
		{
			// Only the ticket is checked; an empty nonce is stored as it is.
			if (ticket.IsEmpty) throw new System.ArgumentException("ticket");
			
			TicketLifeTime = ticketLifeTime;
			TicketAgeAdd = ticketAgeAdd;
			TicketNonce = ticketNonce;
			Ticket = ticket;
		}

		public uint TicketLifeTime { get; private set; }
		public uint TicketAgeAdd { get; private set; }
		public ArrayView<byte> TicketNonce { get; private set; }
		public ArrayView<byte> Ticket { get; private set; }
	}
}
