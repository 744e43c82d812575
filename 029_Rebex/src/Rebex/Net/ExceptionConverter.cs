// Written from its callers (PortRange, which compares the code with WSAEADDRINUSE).
using System.Net.Sockets;

namespace Rebex.Net
{
	internal static class ExceptionConverter
	{
		/// <summary>
		/// Reads SocketErrorCode rather than ErrorCode so the value is the portable (Winsock-numbered)
		/// SocketError on every platform.
		/// </summary>
		public static int GetErrorCode(SocketException ex)
		{
			return (int)ex.SocketErrorCode;
		}
	}
}
