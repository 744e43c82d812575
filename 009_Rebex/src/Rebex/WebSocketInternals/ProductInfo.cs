/*
 * Reports fixed product data for the WebSocket component: each call to GetProduct builds a new
 * product object from constant identifiers, name, number, version string and platform text.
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
	internal static class ProductInfo
	{
		/// <summary>
		/// The integer 9709 equals the last component of the version string "8.0.9709".
		/// </summary>
		public static product GetProduct ()
			{ return new product (pid_product.WebSocket, "WebSocket", 9709, "8.0.9709", ".NET Compact Framework 3.9", pid_platform.Any); }
	}
}
