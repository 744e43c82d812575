/*
 * Persisting a PSK ticket is allowed unless DisablePersistenceOfPskSessionTicket is set, whatever
 * the other flags are.
 */
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	internal static class PskSessionTicketServiceBehaviorExtensions
	{
		public static bool IsPersistenceOfPskTicketAllowed(this PskSessionTicketServiceBehavior pskSessionTicketServiceBehavior)
		{
			return !pskSessionTicketServiceBehavior.HasFlag(PskSessionTicketServiceBehavior.DisablePersistenceOfPskSessionTicket);
		}
	}
}
