// Written from its callers and its copies: the dialect folders hold this socket contract only under other
// names (ojdnq.ncwrv, qgyzs.wmxjd, tvxml.utbsj, zalbenor.somxt), with the poll mode under other names too;
// the callers in Rebex.Net and the other parts name it ISocket.
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// Minimal synchronous socket contract mirroring the System.Net.Sockets.Socket member names.
	/// </summary>
	public interface ISocket
	{
		int Timeout { get; set; }

		bool Connected { get; }

		EndPoint LocalEndPoint { get; }

		EndPoint RemoteEndPoint { get; }

		/// <summary>
		/// microSeconds is in microseconds, not milliseconds.
		/// </summary>
		bool Poll(int microSeconds, SocketSelectMode mode);

		void Connect(EndPoint remoteEP);

		void Connect(string serverName, int serverPort);

		/// <summary>
		/// Returns the number of bytes actually sent, which can be less than count.
		/// </summary>
		int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags);

		int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags);

		void Shutdown(SocketShutdown how);

		void Close();
	}
}
