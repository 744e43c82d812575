/*
 * Integer codes for SSH message types, disconnect reasons and channel-open failure reasons;
 * members without an explicit value count up from the one before.
 */
using System.Diagnostics;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal enum SshMessage : int
	{
		Disconnect = 1,
		Ignore,
		Unimplemented,
		Debug,
		ServiceRequest,
		ServiceAccept,
		KexInit = 20,
		NewKeys,
		KexDhInit = 30,
		KexDhReply,
		/// <summary>
		/// Restarting at 30 makes KexDhGexGroup 31, the same as KexDhReply and KexGssContinue, so a
		/// number alone does not identify one member.
		/// </summary>
		KexDhGexRequestOld = 30,
		KexDhGexGroup,
		KexDhGexInit,
		KexDhGexReply,
		KexDhGexRequest,
		KexGssInit = 30,
		KexGssContinue,
		KexGssComplete,
		KexGssHostKey,
		KexGssError,
		KexGssGroupRequest = 40,
		KexGssGroup,
		UserAuthRequest = 50,
		UserAuthFailure,
		UserAuthSuccess,
		UserAuthBanner,
		UserAuthPublicKeyOk = 60,
		/// <summary>
		/// All three members equal 60, so UserAuthInfoResponse becomes 61.
		/// </summary>
		UserAuthPasswordChangeRequest = 60,
		UserAuthInfoRequest = 60,
		UserAuthInfoResponse,
		GlobalRequest = 80,
		RequestSuccess,
		RequestFailure,
		ChannelOpen = 90,
		ChannelOpenConfirmation,
		ChannelOpenFailure,
		ChannelWindowAdjust,
		ChannelData,
		ChannelExtendedData,
		ChannelEof,
		ChannelClose,
		ChannelRequest,
		ChannelSuccess,
		/// <summary>
		/// ChannelSuccess is 99, so the explicit 100 matches what auto-increment would give.
		/// </summary>
		ChannelFailure = 100,
	}


	internal enum SshDisconnectReason : int 
	{
		/// <summary>
		/// Values run 1 to 15, ending with IllegalUserName.
		/// </summary>
		HostNotAllowedToConnect = 1,
		ProtocolError,
		KeyExchangeFailed,
		Reserved,
		MacError,
		CompressionError,
		ServiceNotAvailable,
		ProtocolVersionNotSupported,
		HostKeyNotVerifiable,
		ConnectionLost,
		ByApplication,
		TooManyConnections,
		AuthCancelledByUser,
		NoMoreAuthMethodsAvailable,
		IllegalUserName,
	}


	internal enum SshChannelOpenFailureReason : int
	{
		AdministrativelyProhibited = 1,
		ConnectFailed,
		UnknownChannelType,
		ResourceShortage,
	}
}
