namespace qzkcw
{
	// socket-like access to a single channel of an SSH session
	internal class SshChannelSocket : qbjcr, System.IDisposable
	{
		// session from which channels are created
		private readonly piuzj session;

		// existing or newly created channel used for this connection
		private qrylo channel;

		// constructor: the channel is created later on the given session
		internal SshChannelSocket(piuzj session)
		{
			this.session = session;
		}

		// constructor: use an existing channel
		internal SshChannelSocket(qrylo channel)
		{
			this.session = channel.kmkfk;
			this.channel = channel;
		}

		// current session
		public aqpsb ffovb { get { return this.session.rfoow(); } }

		/// <summary>
		/// The setter ignores the value, so the reported number always comes from the session and
		/// cannot be changed through this socket.
		/// </summary>
		public int artos
		{
			get { return this.session.vetmy; }
			set { }
		}

		// number of bytes available to read
		public int shgen
		{
			get
			{
				// Bytes already buffered in the channel are reported first; only when none are
				// buffered is the channel asked again, and a negative answer is clamped to zero.
				int available = this.channel.lktku;
				return available > 0 ? available : System.Math.Max(0, this.channel.zkutd(0));
			}
		}

		/// <summary>
		/// Readable means data is waiting or the channel is in the opaxz state, so a caller is
		/// woken even when no bytes arrive; with no channel yet it is always false.
		/// </summary>
		public bool vwnhc { get { return this.channel == null ? false : this.shgen > 0 || this.channel.wcada == voxxx.opaxz; } }

		// remote end point is not known
		public System.Net.EndPoint xzcfi { get { return null; } }

		// local end point is not known
		public System.Net.EndPoint otmmc { get { return null; } }

		public bool dmepv(int option, ggnwh level) { return this.channel.iarlc(option, level); }

		// opens a channel to the given end point
		public void xeemo(System.Net.EndPoint endPoint)
		{
			// Only IP end points are accepted, because the channel is opened from an address
			// string and a port number.
			System.Net.IPEndPoint ipEndPoint = endPoint as System.Net.IPEndPoint;

			if (ipEndPoint == null)
			{
				throw new System.ArgumentException(fs.gh(1778));
			}
			else
			{
				// A new channel replaces any channel already held here without closing it.
				this.channel = this.session.wlyjh(ipEndPoint.Address.ToString(), ipEndPoint.Port);
			}
		}

		// opens a channel to the given host and port
		public void bokuq(string host, int port) { this.channel = this.session.wlyjh(host, port); }

		// sends data
		public int tbtjf(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags flags)
		{
			// Sending is only possible after a channel was opened or passed to the constructor.
			if (this.channel == null)
			{
				throw new System.InvalidOperationException(fs.gh(3455));
			}

			return this.channel.cpufl(buffer, offset, size);
		}

		// receives data
		public int ehfsa(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags flags)
		{
			if (this.channel == null)
			{
				throw new System.InvalidOperationException(fs.gh(3455));
			}

			return this.channel.dympf(buffer, offset, size);
		}

		/// <summary>
		/// The shutdown direction is ignored; every shutdown request is passed to the channel in
		/// the same way.
		/// </summary>
		public void hqpkn(System.Net.Sockets.SocketShutdown how) { if (this.channel != null) this.channel.cieum(); }

		// closes the underlying channel
		public void Close() { if (this.channel != null) this.channel.fmvzi(); }

		/// <summary>
		/// Disposing only closes the channel; the session is left open for other channels.
		/// </summary>
		public void Dispose() { this.Close(); }
	}
}
