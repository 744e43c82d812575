#if XPLAT_TLS
using System;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	internal interface IPskSessionTicketService : IDisposable
	{
		PskSessionTicket CreatePskSessionTicket(NewSessionTicketSnapshot newSessionTicket, KeyScheduleResultBase keySchedule, TlsOriginalSessionData originalSessionData);
		OneItemOrArray<PskTicketWithKeySchedule> GenerateEarlySecretsForPskTickets(OneItemOrArray<PskSessionTicket> pskSessionTickets, ArrayView<byte> transcriptRawData, RecordCounter initialRecordCounter);
	}

	internal interface IServerPskSessionTicketService : IPskSessionTicketService
	{
		PskSessionTicket GenerateNewPskSessionTicket(TlsOriginalSessionData tlsOriginalSessionData, KeyScheduleResultBase keySchedule);
		PskSessionTicket GenerateNewPskSessionTicket(TlsOriginalSessionData tlsOriginalSessionData, KeyScheduleResultBase keySchedule, PskSessionTicketServiceBehavior pskSessionTicketServiceBehavior);
		Optional<PskSessionTicket> TryRemoveSessionTicket(ArrayView<byte> ticketIdentity);
		Optional<PskSessionTicket> TryGetSessionTicket(ArrayView<byte> ticketIdentity);
	}
}
#endif
