/*
 * Declares the enums for append options and for channel, connection, shutdown, proxy and
 * record-layer states. Most have an explicit zero member, which is their default value.
 */
using System;

namespace ojdnq
{
	public enum AppendOption : int
	{
		Replace,

		StoreOnly,

		ReturnUid,

		Extended,

		Standalone,

		ExtendedRestart,

		ExtendedResume,

		ExtendedSkip,

		EchoResponse,
	}

	internal enum ExchangeState
	{
		None = 0,
		Pending = 1,
		Completed = 2,
	}

	internal enum PaddingPolicy
	{
		None = 0,
		Minimal = 2,
		Full = 4,
	}

	internal enum ConnectionState
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
		Closing = 3,
	}

	internal enum ShutdownState
	{
		None = 0,
		Requested = 1,
		Sending = 2,
		Sent = 3,
		Completed = 4,
	}

	internal enum ProxyKind
	{
		None = 0,
		Socks4 = 1,
		Socks4a = 2,
		/// <summary>
		/// Socks5 is 4, so 3 matches no member.
		/// </summary>
		Socks5 = 4,
		HttpConnect = 5,
		Tunnel = 6,
	}

	internal enum CloseInitiator
	{
		None = 0,
		Local = 1,
		Remote = 2,
	}

	/// <summary>
	/// There is no zero member, so default(SocksAddressType) holds 0, which matches no name.
	/// </summary>
	internal enum SocksAddressType : byte
	{
		IPv4 = 1,
		DomainName = 3,
		IPv6 = 4,
	}

	internal enum ChannelStatus
	{
		Created = 0,
		Connecting = 1,
		Connected = 2,
		Closing = 3,
		Closed = 4,
		Failed = 5,
		Disposed = 6,
	}

	internal enum ValidationOutcome
	{
		Unknown = 0,
		Accepted = 1,
		Rejected = 2,
	}

	internal enum TransferDirection
	{
		None = 0,
		Send = 1,
		Receive = 2,
		Both = 3,
	}

	internal enum RecordLayerState
	{
		Plaintext = 0,
		Handshake = 1,
		ApplicationData = 2,
		Closed = 3,
	}

	/// <summary>
	/// Each flag is a distinct power of two, so flags combine with |. All = 31 is 1+2+4+8+16, every
	/// flag at once.
	/// </summary>
	[Flags]
	internal enum ChannelEvents
	{
		None = 0,
		Opened = 1,
		DataReceived = 2,
		DataSent = 4,
		Closed = 8,
		Error = 16,
		All = 31,
	}
}
