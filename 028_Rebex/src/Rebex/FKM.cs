// Written from its callers (the SSH session IFM and the SSH server host QZA): no file declares FKM.
// The error number of a socket exception.
using System.Net.Sockets;

namespace Rebex
{
	internal static class FKM
	{
		/// <summary>
		/// Returns the portable SocketError number (10053 for an aborted connection, 10054 for a
		/// reset one), the same on every platform.
		/// </summary>
		public static int I(SocketException error)
		{
			return (int)error.SocketErrorCode;
		}
	}
}
