#if XPLAT_TLS

using Rebex.Utils;
using System.Threading.Tasks;
using Rebex.Security.Certificates;
using Rebex.Net;
using Rebex.Net.Channels;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Utils.Functional;


namespace Rebex.Net.Tls13
{
	internal interface ITlsChannel : IChannel, ITlsReceiveChannel
	{
		int Id { get; }
		IChannel LowerLayer { get; }

		Task<HandshakeState> TlsHandshakeState { get; }
		
		Task HandshakeCompleted { get; }

		Task<Tls13Result<TlsVersion>> StartHandshakeAsync(HandshakeSettings handshakeSettings);
		Task SendNewSessionTicketAsync();
	}
}
#endif
