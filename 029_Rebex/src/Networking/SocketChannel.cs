/*
 * Wraps an ISocket as an ISocketChannel, passing timeout, close, read polling, receive and send
 * straight to that socket with no buffering or state of its own.
 */
using System.Net.Sockets;

namespace Networking
{
	internal class SocketChannel : ISocketChannel
	{
		readonly ISocket socket;

		public SocketChannel(ISocket socket)
		{
			this.socket = socket;
		}

		public int Timeout
		{
			get
			{
				return this.socket.Timeout;
			}

			set
			{
				this.socket.Timeout = value;
			}
		}

		public void Close()
		{
			this.socket.Close();
		}

		public bool Poll(int microSeconds)
		{
			// Asks only about readability (SelectRead), never writability.
			return this.socket.Poll(microSeconds, SocketSelectMode.SelectRead);
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			// The byte count is returned unchanged, so the caller must handle any partial read.
			int num = this.socket.Receive(buffer, offset, count, SocketFlags.None);
			return num;
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			int num = this.socket.Send(buffer, offset, count, SocketFlags.None);
			return num;
		}

		/// <summary>
		/// Hands out the wrapped socket itself, so callers can use it outside this channel.
		/// </summary>
		public ISocket GetSocket()
		{
			return this.socket;
		}
	}
}
