/*
 * Adapts a NetworkSocket to ISocketChannel by forwarding timeout, close, read polling, receive and
 * send calls straight to the wrapped socket.
 */
namespace Rebex.Net.Http.Internal
{
	internal class SocketAdapter : ISocketChannel
	{
		private readonly NetworkSocket socket;
		public SocketAdapter(NetworkSocket p0)
		{
			this.socket = p0;
		}

		public int Timeout { get => socket.Timeout; set => socket.Timeout = value; }


		public void Close()
		{
			socket.Close();
		}

		/// <summary>
		/// Checks only for readability, passing p0 unchanged as the poll wait.
		/// </summary>
		public bool Poll(int p0)
		{
			return socket.Poll(p0, SocketSelectMode.SelectRead);
		}

		public int Receive(byte[] p0, int p1, int p2)
		{
			return socket.Receive(p0, p1, p2, System.Net.Sockets.SocketFlags.None);
		}

		public int Send(byte[] p0, int p1, int p2)
		{
			return socket.Send(p0, p1, p2, System.Net.Sockets.SocketFlags.None);
		}

		/// <summary>
		/// Returns the wrapped instance itself, so closing it also closes this adapter's channel.
		/// </summary>
		public NetworkSocket GetSocket()
		{
			return this.socket;
		}
	}
}
