/*
 * Names the unsigned states a WebSocket connection can be in; the values jump from 2 to 8, which
 * keeps the three close outcomes apart from the receive and upgrade states.
 */
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.Progress;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Security.Certificates;
using Rebex.Security.Credentials;
using Rebex.Security.Cryptography;
using Rebex.Diagnostics;
using Rebex.Net.Tls;
namespace Rebex.WebSocketInternals
{
	internal enum ConnectionState : uint
	{
		/// <summary>
		/// As the zero value, this is also what an unassigned ConnectionState field holds.
		/// </summary>
		ReceiveFinComplete = 0,
		UpgradedToWebSocket = 1,
		UpgradedToHttp2 = 2,
		CloseSentGood = 8,
		CloseSentTimeout = 9,
		CloseSentAborted = 10,
	}
}
