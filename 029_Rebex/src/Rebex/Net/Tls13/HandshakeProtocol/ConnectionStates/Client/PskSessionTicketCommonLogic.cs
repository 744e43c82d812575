using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
// ReSharper disable ConvertClosureToMethodGroup

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	internal static class PskSessionTicketCommonLogic
	{
		/// <summary>
		/// Creates a client hello containing a Psk extension created from the cached psk session tickets based on the provided settings (<see cref="HandshakeSettings"/>) and returns it along with the PskTickets that were used to create it.
		/// </summary>
		/// <param name="truncatedClientHello"> A client hello to add a psk extension to.</param>
		/// <param name="handshakeSettings">Settings used to create the record counter for the early secrets.</param>
		/// <param name="pskSessionTickets">Tickets that the client hello will offer to reuse to create a psk extension.</param>
		/// <param name="pskIdentities">Identities offered in the psk extension.</param>
		/// <param name="pskTicketService">A service that derives the early secret for a provided PSK ticket.</param>
		/// <param name="pskBinderService">Service for creating binder entries.</param>
		/// <returns>Result that can hold a pair of a client hello with the added psk extension (<see cref="ClientHelloMessagePskTicketsPair"/>) or an alert that states why the hello couldn't be constructed.</returns>
		public static Tls13Result<ClientHelloMessagePskTicketsPair>
			CreateClientHelloWithFullPskExtension(ClientHelloMessage truncatedClientHello, HandshakeSettings handshakeSettings,
			OneItemOrArray<PskSessionTicket> pskSessionTickets, OneItemOrArray<PskIdentity> pskIdentities, IPskSessionTicketService pskTicketService, IPskBinderEntryService pskBinderService)
		{
			// The early secrets are derived with an empty context buffer, since this path builds
			// the first hello with no earlier transcript.
			OneItemOrArray<PskTicketWithKeySchedule> ticketsWithEarlySecrets =
				pskTicketService.GenerateEarlySecretsForPskTickets(
					pskSessionTickets, ArrayView<byte>.Empty, handshakeSettings.CreateRecordCounter());

			Tls13Result<ClientHelloMessage> clientHelloResult =
				CreateClientHelloWithFullPskExtension(truncatedClientHello, ticketsWithEarlySecrets, pskIdentities, ArrayView<byte>.Empty, pskBinderService);

			// The pair is returned only on success; otherwise the alert is passed through
			// unchanged.
			if (clientHelloResult.HasValue)
			{
				return new ClientHelloMessagePskTicketsPair(clientHelloResult.Value, ticketsWithEarlySecrets);
			}

			return clientHelloResult.Error;
		}

		/// <summary>
		/// Each binder is computed over the prior transcript followed by the hello serialized with
		/// placeholder binders, so TruncatedRawData must be set before this call.
		/// </summary>
		public static Tls13Result<ClientHelloMessage> CreateClientHelloWithFullPskExtension(ClientHelloMessage truncatedClientHello,
			OneItemOrArray<PskTicketWithKeySchedule> pskTicketsWithKeySchedule, OneItemOrArray<PskIdentity> pskIdentities, ArrayView<byte> currentTranscriptData, IPskBinderEntryService pskBinderService)
		{
			ArrayView<byte> transcriptData = currentTranscriptData.Merge(truncatedClientHello.TruncatedRawData);

			// Binder entries keep the same order as the tickets, so they line up with the
			// identities offered for them.
			var binderEntries = pskTicketsWithKeySchedule.HasOneItem
				? pskBinderService.CreatePskBinderEntry(
					pskTicketsWithKeySchedule.OneItem.KeyScheduleResult.Secrets.BinderSecret, transcriptData,
					pskTicketsWithKeySchedule.OneItem.RequiredHashAlgorithmId)
				: (OneItemOrArray<PskBinderEntry>)pskTicketsWithKeySchedule.Items
					.Select(ticket => pskBinderService.CreatePskBinderEntry(
						ticket.KeyScheduleResult.Secrets.BinderSecret, transcriptData, ticket.RequiredHashAlgorithmId))
					.ToArray();

			var presharedKeyExtension = new PresharedKeyExtension(new OfferedPsks(pskIdentities, binderEntries), HandshakeMessageType.ClientHello);

			return truncatedClientHello.WithFullPskExtension(presharedKeyExtension);
		}

		/// <summary>
		/// Builds the extension with binders sized for each ticket's hash but not yet computed; the
		/// true flag marks it as truncated, to be serialized before binders are filled in.
		/// </summary>
		public static PresharedKeyExtension CreateTruncatedPskExtension(OneItemOrArray<PskSessionTicket> validPskSessionTickets)
		{
			OneItemOrArray<PskIdentity> pskIdentities;
			OneItemOrArray<PskBinderEntry> pskBinderEntries;
			if (validPskSessionTickets.HasOneItem)
			{
				PskSessionTicket validPskSessionTicket = validPskSessionTickets.OneItem;
				pskIdentities = new PskIdentity(validPskSessionTicket.NewSessionTicket.Ticket, validPskSessionTicket.ObfuscatedTicketAge);
				pskBinderEntries = new PskBinderEntry(validPskSessionTicket.TlsOriginalSessionData.HashingAlgorithmId.GetHashSizePlaceholder());
			}
			else
			{
				pskIdentities =
					validPskSessionTickets.Items.Select(
						ticket => new PskIdentity(ticket.NewSessionTicket.Ticket, ticket.ObfuscatedTicketAge)).ToArray();
				pskBinderEntries =
					validPskSessionTickets.Items.Select(
						ticket => new PskBinderEntry(ticket.TlsOriginalSessionData.HashingAlgorithmId.GetHashSizePlaceholder())).ToArray();
			}
			var offeredPsks = new OfferedPsks(pskIdentities, pskBinderEntries);
			return new PresharedKeyExtension(offeredPsks, HandshakeMessageType.ClientHello, true);
		}
	}
}
