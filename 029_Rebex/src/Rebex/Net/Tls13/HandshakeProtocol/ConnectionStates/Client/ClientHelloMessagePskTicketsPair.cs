/*
 * Keeps a ClientHello that already holds its PSK extension together with the tickets and
 * early-secret key schedules used to build it. The constructor rejects a null hello and an empty
 * ticket collection, so both properties are always set.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	internal class ClientHelloMessagePskTicketsPair
	{
		[ReadOnlyField]
		private OneItemOrArray<PskTicketWithKeySchedule> _ticketsWithEarlySecrets;

		public ClientHelloMessagePskTicketsPair(ClientHelloMessage newClientHelloMessage, OneItemOrArray<PskTicketWithKeySchedule> ticketsWithEarlySecrets)
		{
			if (newClientHelloMessage == null)
			{
				throw new ArgumentNullException("newClientHelloMessage");
			}
			// An empty collection is rejected with ArgumentNullException as well, not only a
			// missing one.
			if (ticketsWithEarlySecrets.IsEmpty)
			{
				throw new ArgumentNullException("ticketsWithEarlySecrets");
			}
			NewClientHelloMessage = newClientHelloMessage;
			_ticketsWithEarlySecrets = ticketsWithEarlySecrets;
		}

		public ClientHelloMessage NewClientHelloMessage { get; private set; }

		public OneItemOrArray<PskTicketWithKeySchedule> TicketsWithEarlySecrets
		{
			get { return _ticketsWithEarlySecrets; }
		}
	}
}
