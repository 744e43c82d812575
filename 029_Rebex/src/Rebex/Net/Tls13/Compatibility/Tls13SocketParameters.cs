/*
 * Groups what a TLS 1.3 socket is built from: the lower-layer channel, the socket, the older
 * TlsSocket and the data-flow entry node factory. The constructor rejects any null argument. The
 * setters are private, so all four values are non-null and are set only at construction.
 */
using System;
using Rebex.Net.Channels;
using Rebex.Net.Tls13.DataFlow;
namespace Rebex.Net.Tls13.Compatibility
{
	internal class Tls13SocketParameters
	{
		public IChannel LowerLayerChannel
		{
			get;
			private set;
		}

		public ISocket Socket
		{
			get;
			private set;
		}

		public TlsSocket OldTlsSocket
		{
			get;
			private set;
		}

		public ITlsDataFlowEntryNodesFactory EntryNodesFactory
		{
			get;
			private set;
		}

		public Tls13SocketParameters(IChannel lowerLayerChannel, ISocket socket, TlsSocket oldTlsSocket, ITlsDataFlowEntryNodesFactory entryNodesFactory)
		{
			if (lowerLayerChannel == null)
			{
				throw new ArgumentNullException("lowerLayerChannel");
			}
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (oldTlsSocket == null)
			{
				throw new ArgumentNullException("oldTlsSocket");
			}
			if (entryNodesFactory == null)
			{
				throw new ArgumentNullException("entryNodesFactory");
			}
			LowerLayerChannel = lowerLayerChannel;
			Socket = socket;
			OldTlsSocket = oldTlsSocket;
			EntryNodesFactory = entryNodesFactory;
		}
	}
}
