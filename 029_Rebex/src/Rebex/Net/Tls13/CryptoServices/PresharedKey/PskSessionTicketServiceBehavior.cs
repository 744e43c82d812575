using System;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	/// <summary>
	/// Allowed value combinations:
	/// <para>
	/// PskSessionTicketServiceBehavior.None (default)
	/// PskSessionTicketServiceBehavior.DisablePersistenceOfPskSessionTicket
	/// PskSessionTicketServiceBehavior.CanReuseTicket
	/// PskSessionTicketServiceBehavior.DisablePersistenceOfPskSessionTicket | PskSessionTicketServiceBehavior.CanReuseTicket
	/// </para>
	/// </summary>
	[Flags]
	enum PskSessionTicketServiceBehavior
	{
		/// <summary>
		/// No flags are set (<see cref="CanReuseTicket"/> = <see cref="DisablePersistenceOfPskSessionTicket"/>=0).
		/// </summary>
		None = 0,
		/// <summary>
		/// The new PSK session ticket cannot be saved to the <see cref="ITlsTicketStorage">ticket storage</see>,
		/// and the ticket can only be used one time.
		/// </summary>
		DisablePersistenceOfPskSessionTicket = 1,
		/// <summary>
		/// The PSK session ticket can be reused, needed for use in a PSK session ticket storage.
		/// </summary>
		CanReuseTicket = 2,
	}
}
