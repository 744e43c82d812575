/*
 * Event kinds for commands, data transfers, connections, SSL negotiation, authentication,
 * failures, virtual directory mapping and data listener activity.
 */
using System.Security.Permissions;
using Rebex;
using Rebex.Net;

namespace wvwnv
{
	internal enum vwajm
	{
		/// <summary>
		/// Numbering starts at 1, so an unassigned vwajm (value 0) matches no named member.
		/// </summary>
		unknown = 0x1,
		ftpCommand = 0x2,
		dataTransferStarted = 0x3,
		dataTransferFinished = 0x4,
		clientConnected = 0x5,
		sslNegotiationStarted = 0x6,
		sslNegotiationCompleted = 0x7,
		clientAuthenticated = 0x8,
		clientDisconnected = 0x9,
		serverFailure = 0xA,
		virtualDirMapTranslate = 0xB,
		virtualDirMapReverseTranslate = 0xC,
		dataConnectionListenerListening = 0xD,
		dataConnectionListenerAccept = 0xE,
		dataConnectionListenerAcceptSocket = 0xF
	}
}
