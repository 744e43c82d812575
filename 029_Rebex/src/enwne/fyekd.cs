/*
 * Presents a channel through socket-style members so that socket-oriented code can read and write
 * over the session. It is built either from a session alone, in which case qhjii or epgvw must
 * open the channel before any send or receive, or around an existing channel. Send and receive
 * pass the buffer arguments to the channel and ignore the socket flags. Shutdown and close act
 * only when a channel exists.
 */
using System;
using enwne;

namespace enwne
{
	internal class fyekd : ycfzs, IDisposable
	{
		internal fyekd(kcrqg session)
		{
			this.session = session;
		}

		internal fyekd(cixnp channel)
		{
			this.session = channel.crczo;
			this.channel = channel;
		}

		public mmzvp tihpj
		{
			get
			{
				return this.session.lixuq();
			}
		}

		public int sqhwp
		{
			get
			{
				return this.session.bccrs;
			}
			// Assignments are ignored; the value always comes from the session.
			set
			{
			}
		}

		/// <summary>
		/// Returns the channel's count when it is positive; otherwise asks oeihf(0) and clamps a
		/// negative answer to 0. Reads the channel without a null check.
		/// </summary>
		public int dkcyd
		{
			get
			{
				int num = this.channel.jeyfy;
				int result;
				if (num > 0)
				{
					result = num;
				}
				else
				{
					result = Math.Max(0, this.channel.oeihf(0));
				}
				return result;
			}
		}

		public bool dstev
		{
			get
			{
				// The null check comes first because dkcyd reads the channel without one.
				return this.channel != null && (this.dkcyd > 0 || this.channel.qugny == gjqoe.tuppu);
			}
		}

		public System.Net.EndPoint rmzmj
		{
			get
			{
				return null;
			}
		}

		public System.Net.EndPoint hmmlc
		{
			get
			{
				return null;
			}
		}

		public bool oxxgd(int p0, qqvkw p1)
		{
			return this.channel.qzsuh(p0, p1);
		}

		/// <summary>
		/// Only an IPEndPoint is accepted; its address is passed on as text together with its port.
		/// </summary>
		public void qhjii(System.Net.EndPoint p0)
		{
			System.Net.IPEndPoint ipendPoint = p0 as System.Net.IPEndPoint;
			if (ipendPoint == null)
			{
				throw new ArgumentException(ez.fo(1466));
			}
			this.channel = this.session.wbwnb(ipendPoint.Address.ToString(), ipendPoint.Port);
		}

		public void epgvw(string p0, int p1)
		{
			this.channel = this.session.wbwnb(p0, p1);
		}

		public int lpktb(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3)
		{
			if (this.channel == null)
			{
				throw new System.InvalidOperationException(ez.fo(5408));
			}
			return this.channel.ijpey(p0, p1, p2);
		}

		public int quvdj(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3)
		{
			if (this.channel == null)
			{
				throw new System.InvalidOperationException(ez.fo(5408));
			}
			return this.channel.ztpmc(p0, p1, p2);
		}

		/// <summary>
		/// The shutdown direction argument is not used.
		/// </summary>
		public void meicu(System.Net.Sockets.SocketShutdown p0)
		{
			if (this.channel != null)
			{
				this.channel.hrlgh();
			}
		}

		public void Close()
		{
			if (this.channel != null)
			{
				this.channel.hvyqo();
			}
		}

		public void Dispose()
		{
			this.Close();
		}

		private readonly kcrqg session;

		private cixnp channel;
	}
}
