#if XPLAT_TLS

using System;
using System.Threading.Tasks;

using Rebex.Net.DataFlow;
using Rebex.Utils.Functional;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.DataFlow
{
	internal interface IHandshakeController : IAsyncDisposable
	{
		Task HandshakeTask { get; }
		Task<Tls13Result<TlsVersion>> StartHandshakeAsync(HandshakeSettings handshakeSettings);
		Task                          HandleDirectChannelMessage(Tls13Result<IChannelDataReceivedMessage> message, IDataFlowContext context);
		Task                          SendNewSessionTicketAsync();
		Task<HandshakeState>          GetHandshakeStateAsync();
	}
}

#endif
