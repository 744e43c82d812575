/*
 * Flags for the three reserved bits of a frame, placed at 0x40, 0x20 and 0x10 as in the first
 * header byte, so ANDing that byte with one isolates its bit; Rsv1 | Rsv3 gives 0x50.
 */
using System;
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
	[Flags]
	internal enum FrameReservedBits : uint
	{
		Rsv1 = 0x00000040,
		Rsv2 = 0x00000020,
		Rsv3 = 0x00000010
	}
}
