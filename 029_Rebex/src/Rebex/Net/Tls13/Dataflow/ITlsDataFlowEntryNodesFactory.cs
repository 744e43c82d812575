#if XPLAT_TLS

using System;
using Rebex.Net.Tls13.DataFlow.Nodes;
using Rebex.Net.Channels;

namespace Rebex.Net.Tls13.DataFlow
{
	internal interface ITlsDataFlowEntryNodesFactory : IAsyncDisposable
	{
		TlsDataFlowEntryNodes CreateTlsDataFlow(IChannel lowerLayerChannel, int tlsConnectionId, ILog log, Tls13ChannelSettings channelSettings);
	}
}

#endif
