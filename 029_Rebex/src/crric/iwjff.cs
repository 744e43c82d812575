/*
 * Adapts a thzev socket to the icntf interface by forwarding the timeout, close, poll, receive and
 * send calls unchanged to the wrapped instance, which vuyxl hands back.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace crric
{
	internal class iwjff : icntf
	{
		/// <summary>
		/// Set once in the constructor; every member delegates to it.
		/// </summary>
		private readonly thzev socket;

		public iwjff(thzev innerSocket)
		{
			socket = innerSocket;
		}

		public int Timeout
		{
			get { return socket.Timeout; }
			set { socket.Timeout = value; }
		}

		public void Close()
		{
			socket.Close();
		}

		public bool wjzcb(int microSeconds)
		{
			return socket.Poll(microSeconds, vlmtm.gjtlo);
		}

		public int rokzm(byte[] buffer, int offset, int count)
		{
			// Returns the socket's byte count without checks.
			return socket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
		}

		public int durad(byte[] buffer, int offset, int count)
		{
			return socket.Send(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
		}

		public thzev vuyxl()
		{
			return socket;
		}
	}

}
