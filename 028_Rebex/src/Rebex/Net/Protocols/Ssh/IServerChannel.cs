/*
 * Server's view of an open channel: its type, creation time, byte counters, and the handler
 * attached to it with a command.
 */
using System;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface IServerChannel : IChannel
	{
		string ChannelType { get; }

		DateTime CreatedAt { get; }

		long BytesReceived { get; }

		long BytesSent { get; }

		void SetHandler(IChannelCallback handler, string command);

		IChannelCallback Handler { get; }
	}
}
