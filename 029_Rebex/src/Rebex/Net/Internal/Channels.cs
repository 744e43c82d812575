/*
 * Declares channel contracts: data channels with a state, an observable window size and close or
 * abort; forwarded channels with a remote id; and flag enums.
 */
namespace Rebex.Net.Internal;

internal interface IDataChannel : IChannel
{
	ChannelState State { get; }

	ObservableValue<int> WindowSize { get; }

	Task CloseAsync();

	void Abort();

	ChannelInfo GetInfo();
}

internal interface IForwardedChannel : IChannel
{
	ForwardingInfo Forwarding { get; }

	int RemoteChannelId { get; }
}

[Flags]
internal enum ChannelFlags
{
	None = 0,
	KeepAlive = 1,
}

internal enum AccessMode
{
	None = 0,
	Read = 2,
	Write = 4,
}
