/*
 * Byte-typed SSH message numbers that also cover RSA key exchange and GSSAPI authentication. Names
 * in the method-specific ranges 30 to 49 and 60 to 79 reuse values, so a switch can hold only one
 * case per value.
 */
using System.Net.Sockets;
using Rebex.Net;
using Rebex;

namespace idwzl
{
	internal enum SshPacketType : byte
	{

		Disconnect = 1,

		Ignore = 2,

		Unimplemented = 3,

		Debug = 4,

		ServiceRequest = 5,

		ServiceAccept = 6,

		ExtInfo = 7,

		KexInit	=	20,

		NewKeys	=	21,


		KexDhInit	=	30,

		KexDhReply	=	31,

		KexDhGexRequestOld	=	30,

		KexDhGexGroup	=	31,

		KexDhGexInit	=	32,

		KexDhGexReply	=	33,

		KexDhGexRequest	=	34,


		KexEcdhInit	=	30,

		KexEcdhReply	=	31,


		/// <summary>
		/// KexRsaPubKey and KexRsaSecret reuse 30 and 31, the same values as the Diffie-Hellman and
		/// ECDH init and reply codes.
		/// </summary>
		KexRsaPubKey	=	30,

		KexRsaSecret	=	31,



		UserAuthRequest	=	50,

		UserAuthFailure	=	51,

		UserAuthSuccess	=	52,

		UserAuthBanner	=	53,

		UserAuthPkOk	=	60,

		UserAuthPasswordChangeRequest	=	60,

		UserAuthInfoRequest	=	60,

		UserAuthInfoResponse	=	61,

		/// <summary>
		/// GssapiResponse and GssapiToken reuse 60 and 61; no member takes 62.
		/// </summary>
		GssapiResponse	=	60,

		GssapiToken	=	61,

		GssapiExchangeComplete	=	63,

		GssapiError	=	64,

		GssapiErrorToken	=	65,

		GssapiMic	=	66,

		GlobalRequest  =	80,

		RequestSuccess	=	81,

		RequestFailure	=	82,

		ChannelOpen	=	90,

		ChannelOpenConfirmation	=	91,

		ChannelOpenFailure	=	92,

		ChannelWindowAdjust	=	93,

		ChannelData	=	94,

		ChannelExtendedData	=	95,

		ChannelEof	=	96,

		ChannelClose	=	97,

		ChannelRequest	=	98,

		ChannelSuccess	=	99,

		ChannelFailure	=	100,
	}
}
