/*
 * Adds the close status codes 1004 and 1006 as constants of WebSocketCloseStatus by casting raw
 * numbers, which C# allows whether or not the enum declares a member with that value.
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
	internal static class ExtraCloseStatus
	{
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus) 1004;
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus) 1006;
	}
}
