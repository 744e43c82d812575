/*
 * Server channel stream with a type, creation time, byte counters and info.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IServerChannel : IChannelStream
	{
		string ChannelType { get; }

		DateTime CreatedAt { get; }

		long BytesReceived { get; }

		long BytesSent { get; }

		bqowx Info { get; }
	}
}
