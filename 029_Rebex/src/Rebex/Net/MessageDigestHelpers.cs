using System.Linq;
using Rebex.Security.Cryptography;

namespace Rebex.Net;

internal static class MessageDigestHelpers
{
	/// <summary>
	/// Computes early secrets for the provided tickets and adds a pre-shared key extension with binders to the ClientHello.
	/// </summary>
	public static Result<ClientHelloWithTickets> CreateClientHelloWithTickets(ClientHelloMessage clientHello, TlsSessionContext sessionContext, IEnumerable<SessionTicket> tickets, ArrayView<PskIdentity> identities, EarlySecretCalculator earlySecretCalculator, BinderCalculator binderCalculator)
	{
		// Early secrets are computed with an empty transcript prefix and the session context's
		// current time, so results depend on when this runs.
		IEnumerable<TicketWithEarlySecret> ticketsWithEarlySecrets = earlySecretCalculator.Compute(tickets, ArrayView<byte>.Empty, sessionContext.GetCurrentTime());
		// The same early-secret sequence is both used for binders and kept in the result, so a
		// lazy sequence is evaluated twice.
		return ResultExtensions.Map<ClientHelloMessage, ClientHelloWithTickets>(
			AddPreSharedKeyExtension(clientHello, ticketsWithEarlySecrets, identities, ArrayView<byte>.Empty, binderCalculator),
			x => new ClientHelloWithTickets(x, ticketsWithEarlySecrets));
	}

	/// <summary>
	/// Computes binders over the truncated ClientHello and adds the pre-shared key extension to it.
	/// </summary>
	public static Result<ClientHelloMessage> AddPreSharedKeyExtension(ClientHelloMessage clientHello, IEnumerable<TicketWithEarlySecret> ticketsWithEarlySecrets, ArrayView<PskIdentity> identities, ArrayView<byte> transcriptPrefix, BinderCalculator binderCalculator)
	{
		// Binders cover the given prefix followed by the truncated ClientHello, so any prefix must
		// be the same bytes on both sides.
		var transcript = BufferHelpers.Concat<byte>(transcriptPrefix, clientHello.TruncatedContent);
		// One binder per ticket, in ticket order; identities must match this count and order or
		// the offered keys pair wrong binders.
		PskBinder[] binders = ticketsWithEarlySecrets
			.Select(x => new Pair<KeyMaterial, HashingAlgorithmId>(x.EarlySecret.BinderKey.Value, x.HashingAlgorithmId))
			.Select(x => binderCalculator.ComputeBinder((BinderKey)x.First, transcript, x.Second))
			.ToArray();
		// Identities come from the caller, not from the tickets, so nothing here checks that their
		// count matches the binders.
		var extension = new PreSharedKeyExtension(new OfferedPsks(identities, (ArrayView<PskBinder>)binders));
		return (Result<ClientHelloMessage>)clientHello.WithExtension(extension);
	}

	/// <summary>
	/// Creates a pre-shared key extension with empty binders for all provided tickets.
	/// </summary>
	public static PreSharedKeyExtension CreatePlaceholderPreSharedKeyExtension(IEnumerable<SessionTicket> tickets)
	{
		// Identities and binders both come from the same ticket sequence, keeping them the same
		// length and order.
		PskIdentity[] identities = tickets.Select(x => new PskIdentity(x.Ticket.Identity, x.ObfuscatedTicketAge)).ToArray();
		// Empty binders are sized by each ticket's hash algorithm, so later real binders can take
		// their place.
		PskBinder[] binders = tickets.Select(x => new PskBinder(BinderHelpers.CreateEmptyBinder(x.CipherSuite.HashingAlgorithm))).ToArray();
		var offeredPsks = new OfferedPsks((ArrayView<PskIdentity>)identities, (ArrayView<PskBinder>)binders);
		// The extra true flag marks this extension as the placeholder, unlike the one built with
		// real binders.
		return new PreSharedKeyExtension(offeredPsks, true);
	}
}
