/*
 * Adapts a SocketWrapper to ISocketProvider by forwarding each call to it, always passing
 * SelectRead and SocketFlags.None.
 */
using System.Net.Sockets;

namespace Rebex.Net.Internal
{
	internal class SocketProviderAdapter : ISocketProvider
	{
		private readonly SocketWrapper inner;

		public SocketProviderAdapter(SocketWrapper socket)
		{
			inner = socket;
		}

		public int Timeout
		{
			get => inner.Timeout;
			set => inner.Timeout = value;
		}

		public void Close()
		{
			inner.Close();
		}

		public bool Poll(int microSeconds)
		{
			// Select mode is fixed to SelectRead, so callers cannot poll for other conditions.
			return inner.Poll(microSeconds, SocketSelectMode.SelectRead);
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			return inner.Receive(buffer, offset, count, SocketFlags.None);
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			return inner.Send(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>
		/// Returns the wrapped instance itself.
		/// </summary>
		public SocketWrapper GetSocket()
		{
			return inner;
		}
	}
}
