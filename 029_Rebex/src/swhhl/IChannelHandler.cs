/*
 * Handler bound to one channel. It is configured with a name, window size and maximum packet size,
 * opened on an IChannelStream, and fed data, EOF and close events.
 */
namespace swhhl {
internal interface IChannelHandler : kamxo {
	string ChannelType { get; }
	int LocalChannelId { get; }
	void Configure(string name, int windowSize, int maxPacketSize);
	int RemoteChannelId { get; }
	System.Type HandlerType { get; }
	smsua Opened { get; }
	smsua Closed { get; }
	smsua Open(IChannelStream stream, string request);
	smsua HandleEof();
	smsua HandleData(urpyx<byte> data);
	smsua HandleClose();
	smsua Close();
}
}
