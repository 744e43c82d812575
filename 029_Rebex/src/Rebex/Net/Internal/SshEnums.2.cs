// Moved from SshEnums.cs: other versions of enums that stand in other files of this namespace under the same names.
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Several names share one value because SSH reuses message numbers per key exchange or
	/// authentication method, e.g. 30 is KexDhInit, KexDhGexRequestOld, KexEcdhInit and KexGssInit.
	/// Converting a value back to a name gives only one of them, so the context must decide the
	/// meaning.
	/// </summary>
	internal enum SshMessageType : byte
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
	/// 5, 12 and 13 have no member, so parsing an arbitrary peer reason code can produce an
	/// undefined value.
	/// </summary>
	internal enum SshDisconnectReason : int
	{
		HostNotAllowedToConnect = 1,
		ProtocolError = 2,
		KeyExchangeFailed = 3,
		Reserved = 4,
		CompressionError = 6,
		ServiceNotAvailable = 7,
		ProtocolVersionNotSupported = 8,
		HostKeyNotVerifiable = 9,
		ConnectionLost = 10,
		ByApplication = 11,
		NoMoreAuthMethodsAvailable = 14,
		IllegalUserName = 15,
		Unknown = 16,
	}

	/// <summary>
	/// The extended values are supersets: DataExtended 48 = Data 16 | 32, and ControlExtended 768 =
	/// Control 256 | 512, so a check for Data also matches DataExtended.
	/// </summary>
	[Flags]
	internal enum ChannelFlags : int
	{
		Read = 1,
		Write = 2,
		Data = 16,
		DataExtended = 48,
		Control = 256,
		ControlExtended = 768,
	}

	internal enum ConnectionPhase : int
	{
		Initial = 0,
		Connecting = 1,
		Connected = 2,
		Closed = 3,
	}

	internal enum ChannelState : int
	{
		Opening = 0,
		Open = 1,
		EofSent = 2,
		Closing = 3,
		Closed = 4,
	}

	internal enum ServerState : int
	{
		Stopped = 0,
		Starting = 1,
		Binding = 2,
		Listening = 3,
		Accepting = 4,
		Stopping = 5,
		Faulted = 6,
	}
}
