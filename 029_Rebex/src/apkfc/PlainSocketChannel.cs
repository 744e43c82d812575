/*
 * Implements jyrty over a plain sqlty socket by passing each call straight to it, adding no
 * buffering or transformation of the bytes that pass through.
 */
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using lxuyr;

namespace apkfc
{
	internal class PlainSocketChannel : jyrty
	{
		public PlainSocketChannel(sqlty socket)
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

		public bool qtdas(int microSeconds)
		{
			// The microsecond wait is forwarded unchanged, with the fixed mode ceazq.tonxp.
			return this.socket.Poll(microSeconds, ceazq.tonxp);
		}

		public int zmsnn(byte[] buffer, int offset, int count)
		{
			return this.socket.Receive(buffer, offset, count, SocketFlags.None);
		}

		public int zfgft(byte[] buffer, int offset, int count)
		{
			return this.socket.Send(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>
		/// Returns the same instance given to the constructor.
		/// </summary>
		public sqlty eeedl()
		{
			return this.socket;
		}

		private readonly sqlty socket;
	}
}
