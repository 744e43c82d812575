/*
 * Talks to the agent over the Unix domain socket whose path is in SSH_AUTH_SOCK. ecvvd connects,
 * pabrr and hgacl each make a single Send or Receive, and wwkfp closes the socket.
 */
using System;
using System.Net.Sockets;

namespace tvxml
{
	/// <summary>
	/// Agent draterior over the Unix domain socket named by SSH_AUTH_SOCK.
	/// </summary>
	internal struct rsulg : jeddj, IDisposable
	{
		public const string llwcp = "SSH_AUTH_SOCK";
		public const string brkqg = "Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";

		private Socket socket_;

		public void ecvvd(adwzr _, int rxbuffsize)
		{
			string path = Environment.GetEnvironmentVariable(llwcp);

			if (string.IsNullOrEmpty(path) == true)
				throw new svfwb(brkqg);

			var endpoint = new UnixDomainSocketEndPoint(path);
			this.socket_ = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
			socket_.Connect(endpoint);
		}

		public void wwkfp()
		{
			var tmp = socket_;
			socket_ = null;
			if (tmp is not null)
			{
				// Shutdown throws on a socket that is not connected, so the send side is closed
				// only while connected, telling the agent that no more requests follow.
				if (tmp.Connected)
				{
					tmp.Shutdown(SocketShutdown.Send);
				}
				tmp.Close();
			}
		}

		public int pabrr(mepqk<byte> span)
		{
			return socket_.Send(span.whulm, span.fqmna, span.nmlyf, SocketFlags.None);
		}

		public int hgacl(mepqk<byte> span)
		{
			return socket_.Receive(span.whulm, span.fqmna, span.nmlyf, SocketFlags.None);
		}

		public void Dispose()
		{
			wwkfp();
		}
	}
}
