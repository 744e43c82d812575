/*
 * SSH message numbers as sent on the wire. Numbers 30 to 49 belong to whichever key exchange
 * method was negotiated, and 60 to 79 to the current user authentication method. Several names
 * therefore share one value, such as 30 for KexDhInit, KexDhGexRequestOld, KexEcdhInit and
 * KexGssInit.
 */
namespace Rebex.Net.Internal
{
	internal enum SshMessageType : int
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
		/// Because values repeat, a received number cast to this enum cannot tell these names
		/// apart, and Enum.ToString returns only one of them; meaning comes from the negotiated
		/// method, not the name.
		/// </summary>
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
}
