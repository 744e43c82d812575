/*
 * Defines SSH packet type codes, two extra option bits, and a set of small enums that name modes
 * and lifecycle states for the SSH and networking internals.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Several names share a number (30 to 34 and 60 to 61 are reused) because the meaning of these
	/// codes depends on the key exchange or authentication method in use. Equal enum values cannot
	/// be told apart at run time, so ToString or a switch cannot separate KexDhInit from
	/// KexEcdhInit, and the surrounding context must decide which name applies.
	/// </summary>
	internal enum SshPacketType : int
	{
		Disconnect = 1,
		Ignore = 2,
		Unimplemented = 3,
		Debug = 4,
		ServiceRequest = 5,
		ServiceAccept = 6,
		ExtInfo = 7,
		KexInit = 20,
		NewKeys = 21,
		KexDhInit = 30,
		KexDhReply = 31,
		KexDhGexRequestOld = 30,
		KexDhGexGroup = 31,
		KexDhGexInit = 32,
		KexDhGexReply = 33,
		KexDhGexRequest = 34,
		KexEcdhInit = 30,
		KexEcdhReply = 31,
		KexGssInit = 30,
		KexGssContinue = 31,
		KexGssComplete = 32,
		KexGssHostKey = 33,
		KexGssError = 34,
		KexGssGroupRequest = 40,
		KexGssGroup = 41,
		UserAuthRequest = 50,
		UserAuthFailure = 51,
		UserAuthSuccess = 52,
		UserAuthBanner = 53,
		UserAuthPkOk = 60,
		UserAuthPasswordChangeRequest = 60,
		UserAuthInfoRequest = 60,
		UserAuthInfoResponse = 61,
		UserAuthGssapiResponse = 60,
		UserAuthGssapiToken = 61,
		UserAuthGssapiExchangeComplete = 63,
		UserAuthGssapiError = 64,
		UserAuthGssapiErrorToken = 65,
		UserAuthGssapiMic = 66,
		GlobalRequest = 80,
		RequestSuccess = 81,
		RequestFailure = 82,
		ChannelOpen = 90,
		ChannelOpenConfirmation = 91,
		ChannelOpenFailure = 92,
		ChannelWindowAdjust = 93,
		ChannelData = 94,
		ChannelExtendedData = 95,
		ChannelEof = 96,
		ChannelClose = 97,
		ChannelRequest = 98,
		ChannelSuccess = 99,
		ChannelFailure = 100,
	}

	/// <summary>
	/// Each value is a single bit, 2097152 = 2^21 and 4194304 = 2^22, cast into SshOptions so it
	/// can be set or tested with bitwise operators.
	/// </summary>
	internal static class ExtendedSshOptions
	{
		public const Rebex.Net.SshOptions ExtendedOption1 = (Rebex.Net.SshOptions)2097152;
		public const Rebex.Net.SshOptions ExtendedOption2 = (Rebex.Net.SshOptions)4194304;
	}

	internal enum CompletionMode : int
	{
		Synchronous = 0,
		Asynchronous = 1,
		Deferred = 2,
	}

	/// <summary>
	/// The values are powers of two, so Flush | Final = 5 keeps both bits and each one can still be
	/// tested on its own.
	/// </summary>
	[Flags]
	internal enum TransferOptions : int
	{
		None = 0,
		Flush = 1,
		Urgent = 2,
		Final = 4,
	}

	/// <summary>
	/// The values skip 1 and 3, so Partial = 2 and Full = 4. Comparing by value orders them None
	/// &lt; Partial &lt; Full.
	/// </summary>
	internal enum ShutdownLevel : int
	{
		None = 0,
		Partial = 2,
		Full = 4,
	}

	internal enum AuthenticationState : int
	{
		Pending = 0,
		Accepted = 1,
		Rejected = 2,
	}

	internal enum ForwardingKind : int
	{
		Local = 0,
		Remote = 1,
		Dynamic = 2,
	}

	internal enum OperationStatus : int
	{
		None = 0,
		Pending = 1,
		Running = 2,
		Completed = 3,
		Failed = 4,
		Canceled = 5,
		TimedOut = 6,
	}

	internal enum LogDetail : int
	{
		None = 0,
		Basic = 1,
		Verbose = 2,
		Full = 3,
	}

	internal enum TunnelState : int
	{
		Created = 0,
		Connecting = 1,
		Connected = 2,
		Forwarding = 3,
		Closing = 4,
		Closed = 5,
		Failed = 6,
	}

	internal enum SessionState : int
	{
		Created = 0,
		Negotiating = 1,
		Authenticating = 2,
		Active = 3,
		Closing = 4,
		Closed = 5,
	}

	/// <summary>
	/// This enum is not marked [Flags], yet Both = 3 equals Inbound | Outbound (1 | 2), so a
	/// bitwise test on Both still finds each direction.
	/// </summary>
	internal enum DataDirection : int
	{
		None = 0,
		Inbound = 1,
		Outbound = 2,
		Both = 3,
	}

	internal enum ProxyMode : int
	{
		Direct = 0,
		Socks = 1,
		Http = 2,
	}

	internal enum WaitMode : int
	{
		Read = 0,
		Write = 1,
		Any = 2,
	}
}
