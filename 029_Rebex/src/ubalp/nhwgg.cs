/*
 * Gives code that expects a socket a socket-style interface over a session object and one of its
 * channels, so it can connect, poll, send and receive without a real socket. The session supplies
 * the address family and timeout and opens the channels, and the channel carries the data and the
 * connection state. Send and Receive throw until a channel exists, which comes from the channel
 * constructor or from either Connect overload.
 */
using System;
using System.Net.Sockets;

namespace ubalp
{
	internal class nhwgg : izaow, IDisposable
	{
		private readonly dwwsc session;
		/// <summary>
		/// Stays null until the channel constructor or a Connect call sets it; while it is null,
		/// Shutdown and Close do nothing and Connected reports false.
		/// </summary>
		private lrlom channel;

		internal nhwgg(dwwsc iwtmg)
		{
			session = iwtmg;
		}

		/// <summary>
		/// The session is taken from the channel itself, so the two cannot belong to different
		/// sessions.
		/// </summary>
		internal nhwgg(lrlom ssl)
		{
			session = ssl.fmlia;
			channel = ssl;
		}

		#region ISocket Members

		public nnjxu AddressFamily
		{
			get { return session.athjo(); }
		}

		public int Timeout
		{
			get { return session.sxtwa; }
			// ReSharper disable once ValueParameterNotUsed
			set { }
		}

		public int Available
		{
			get
			{
				int iAvailable = channel.njxas;
				// Uses the buffered count when it is positive; otherwise asks the channel through
				// mekig(0) and clamps a negative answer to 0, so callers never see a value below
				// zero.
				return (iAvailable > 0 ? iAvailable : Math.Max(0, channel.mekig(0)));
			}
		}

		public bool Connected
		{
			get
			{
				// Must stay before the Available check, because Available reads the channel
				// without testing it for null.
				if (channel == null) return false;
				// Data that is still waiting counts as connected even when the channel state is no
				// longer fiuma.
				if (Available > 0) return true;
				return (channel.wjdhk == oiwcj.fiuma);
			}
		}
		#endregion

		public System.Net.EndPoint LocalEndPoint
		{
			get { return null;  }
		}

		public System.Net.EndPoint RemoteEndPoint
		{
			get { return null; }
		}

		public bool Poll(int microSeconds, esecm mode)
		{
			return channel.wqjyb(microSeconds, mode);
		}

		public void Connect(System.Net.EndPoint remoteEP)
		{
			if (!(remoteEP is System.Net.IPEndPoint iPEndPoint))
				throw new ArgumentException("Endpoint must be System.Net.IPEndPoint.");

			// The address goes on as text with its port, so both Connect overloads reach the
			// session the same way and each replaces any earlier channel.
			channel = session.xkgnl(iPEndPoint.Address.ToString(), iPEndPoint.Port);
		}

		public void Connect(string serverName, int serverPort)
		{
			channel = session.xkgnl(serverName, serverPort);
		}

		public int Send(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags socketFlags)
		{
			if (channel == null)
				throw new InvalidOperationException();

			return channel.acdzh(buffer, offset, count);
		}

		public int Receive(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags socketFlags)
		{
			if (channel == null)
				throw new InvalidOperationException();

			return channel.xergb(buffer, offset, count);
		}

		public void Shutdown(System.Net.Sockets.SocketShutdown how)
		{
			if (channel != null)
				channel.odmnm();
		}

		public void Close()
		{
			if (channel != null)
				channel.csghp();
		}

		// IDisposable implementation
		#region IDisposable Members
		public void Dispose()
		{
			Close();
		}

		#endregion
	}
}
