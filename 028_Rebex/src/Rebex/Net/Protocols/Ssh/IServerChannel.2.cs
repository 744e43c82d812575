/*
 * Server-side view of a channel that adds its type, opening time, byte counters, a typed Send, and
 * attachment of an IChannelApplication with a command.
 */
using System;

namespace Rebex.Net.Protocols.Ssh
{
	// Extends application-layer interface SSH channel.
	internal interface IServerChannel : IChannelTransport
	{
		string ChannelType { get; }

		DateTime Opened { get; }

		long BytesSent { get; }

		long BytesReceived { get; }

		int Send(int dataType, byte[] buffer, int offset, int count);

		void Attach(IChannelApplication application, string command);

		IChannelApplication Application { get; }
	}
}
