/*
 * Names SSH message numbers in two enums. SshMessageType is byte-sized, matching SSH's one-byte
 * message number. SshMessageNumber is int-based, adds the GSS-API key exchange messages and has no
 * hybrid entries. The SSH protocol reuses the ranges 30–49 for key exchange methods and 60–79 for
 * user authentication methods, so several names share a value, and what that value means depends
 * on the method negotiated.
 */
namespace Rebex.Net.Internal;

/// <summary>
/// SSH message numbers.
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
	/// <summary>
	/// Duplicate values are legal in a C# enum, but a switch cannot have two case labels with the
	/// same value, and ToString of 30 may return any of the names that share it.
	/// </summary>
	KexDhGexRequestOld = 30,
	KexDhGexGroup = 31,
	KexDhGexInit = 32,
	KexDhGexReply = 33,
	KexDhGexRequest = 34,
	KexEcdhInit = 30,
	KexEcdhReply = 31,
	KexHybridInit = 30,
	KexHybridReply = 31,
	UserAuthRequest = 50,
	UserAuthFailure = 51,
	UserAuthSuccess = 52,
	UserAuthBanner = 53,
	UserAuthPkOk = 60,
	UserAuthPasswdChangeReq = 60,
	UserAuthInfoRequest = 60,
	UserAuthInfoResponse = 61,
	UserAuthGssapiResponse = 60,
	UserAuthGssapiToken = 61,
	UserAuthGssapiExchangeComplete = 63,
	UserAuthGssapiError = 64,
	UserAuthGssapiErrTok = 65,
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
/// SSH message numbers including GSS-API key exchange messages.
/// </summary>
internal enum SshMessageNumber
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
	/// <summary>
	/// KexGssInit through KexGssError reuse 30–34, so here 30 also equals KexDhInit and
	/// KexEcdhInit; only 40 and 41 are numbers no other member uses.
	/// </summary>
	KexGssInit = 30,
	KexGssContinue = 31,
	KexGssComplete = 32,
	KexGssHostKey = 33,
	KexGssError = 34,
	KexGssGroupReq = 40,
	KexGssGroup = 41,
	UserAuthRequest = 50,
	UserAuthFailure = 51,
	UserAuthSuccess = 52,
	UserAuthBanner = 53,
	UserAuthPkOk = 60,
	UserAuthPasswdChangeReq = 60,
	UserAuthInfoRequest = 60,
	UserAuthInfoResponse = 61,
	UserAuthGssapiResponse = 60,
	UserAuthGssapiToken = 61,
	UserAuthGssapiExchangeComplete = 63,
	UserAuthGssapiError = 64,
	UserAuthGssapiErrTok = 65,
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
