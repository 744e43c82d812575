/*
 * Channel stream with a description, creation time, byte counters and handler.
 */
namespace swhhl {
internal interface ITunnelChannel : IChannelStream {
	string Description { get; }
	System.DateTime CreatedAt { get; }
	long BytesSent { get; }
	long BytesReceived { get; }
	IChannelHandler Handler { get; }
}
}
