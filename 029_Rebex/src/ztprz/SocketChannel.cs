/*
 * Wraps the socket given to the constructor and forwards timeout, close, poll, receive and send
 * calls to it, with send and receive passing no socket flags.
 */
using System.Net.Sockets;

namespace ztprz
{
	internal class SocketChannel :
		ozsoo
	{
		private readonly dzoma socket;

		public SocketChannel ( dzoma socket )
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

		public void Close (  )
		{
			this.socket.Close (  );
		}

		public bool Poll ( int microSeconds )
		{
			return this.socket.Poll ( microSeconds, tccgk.scjob );
		}

		public int Receive ( byte[] buffer, int offset, int count )
		{
			return this.socket.Receive ( buffer, offset, count, SocketFlags.None );
		}

		public int Send ( byte[] buffer, int offset, int count )
		{
			return this.socket.Send ( buffer, offset, count, SocketFlags.None );
		}

		/// <summary>
		/// Returns the same wrapped instance, so closing or reconfiguring it also affects this
		/// channel.
		/// </summary>
		public dzoma GetSocket (  )
		{
			return this.socket;
		}
	}
}
