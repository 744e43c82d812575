#if XPLAT_TLS

using System;
using System.Collections.Concurrent;


namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	internal interface IServerPskSessionTicketServiceEx : IServerPskSessionTicketService
	{
		ConcurrentDictionary<Guid, PskSessionTicket> SessionTickets { get; }
	}
}

#endif
