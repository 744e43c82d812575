using Rebex.Net;
using Rebex.Net.Servers.Ftp;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
#pragma warning disable CS0169, CS1574, CS8019, IDE1006, IDE0059, CA1416

namespace trzvf
{
    /// <summary>
    /// Represents a single FTP data connection.
    /// </summary>
	internal class mfczy 
	{
		private const int BufferSize = 4096;

		private readonly jfjul channel;

		private readonly tebmp tlsSocket;

		private readonly bool isActive;

		private readonly IPEndPoint localEndPoint;

		private readonly IPEndPoint remoteEndPoint;

		private readonly xnqhv ftpSession;

		private readonly jgggp hostOperations;

		private readonly kkjqy closeGuard;

		private CancellationToken connectionCancellation;

		private nhnfj traceWriter;

		private long bytesSent;

		private long bytesReceived;

		private bool established;

		private wdxrx tlsState;

		private yynag tlsProtocol;

		private hmeuu certificate;

		private static long connectionCounter;

		/// <summary>
		/// Gets connection's local endpoint.
		/// </summary>
		public IPEndPoint fqjwz => localEndPoint;

		/// <summary>
		/// Gets connection's remote endpoint.
		/// </summary>
		public IPEndPoint wkfuf => remoteEndPoint;

		/// <summary>
		/// Gets or sets the connection cancellation token.
		/// </summary>
		public CancellationToken yueei
		{
			get
			{
				return connectionCancellation;
			}
			set
			{
				connectionCancellation = value;
			}
		}

		/// <summary>
		/// Gets the connection trace interface.
		/// </summary>
		public nhnfj yuxki
		{
			get
			{
				return traceWriter;
			}
			private set
			{
				traceWriter = value;
			}
		}

		/// <summary>
		/// Gets a number of transferred bytes to the data connection.
		/// </summary>
		public long spfxu
		{
			get
			{
				return bytesSent;
			}
			private set
			{
				bytesSent = value;
			}
		}

		/// <summary>
		/// Gets a number of transferred bytes from the data connection.
		/// </summary>
		public long xchql
		{
			get
			{
				return bytesReceived;
			}
			private set
			{
				bytesReceived = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the data connection is established.
		/// </summary>
		public bool sxqvz
		{
			get
			{
				return established;
			}
			private set
			{
				established = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the data connection is encrypted.
		/// </summary>
		public bool mqypj => tlsState != null;

		/// <summary>
		/// Gets the data connection state.
		/// </summary>
		public wdxrx oedhe
		{
			get
			{
				return tlsState;
			}
			private set
			{
				tlsState = value;
			}
		}

		/// <summary>
		/// Gets the TLS protocol used by the connection.
		/// </summary>
		public yynag mkbwp
		{
			get
			{
				return tlsProtocol;
			}
			private set
			{
				tlsProtocol = value;
			}
		}

		/// <summary>
		/// Gets the negotiated cipher algorithm.
		/// </summary>
		public int cymix => tlsSocket.tereb;

		/// <summary>
		/// Gets the endpoint certificate used by the data connection.
		/// </summary>
		public hmeuu rsvqi
		{
			get
			{
				return certificate;
			}
			private set
			{
				certificate = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="mfczy"/>
		/// </summary>
		/// <param name="socket">A connecting socket.</param>
		/// <param name="encrypted">Determines whether the data channel should be encrypted.</param>
		/// <param name="active">Determines whether the connection is active.</param>
		/// <param name="session">Parent session object.</param>
		/// <param name="settings">Per-session settings.</param>
		/// <param name="homo">Host operations.</param>
		/// <param name="trace">Trace interface.</param>
		/// <param name="cancellationToken">Session cancellation token.</param>
		public mfczy(Socket socket, bool encrypted, bool active, xnqhv session, wzpfc settings, jgggp homo, nhnfj trace, CancellationToken cancellationToken)
		{
			localEndPoint = (IPEndPoint)socket.LocalEndPoint;
			remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
			isActive = active;
			hostOperations = homo;
			ftpSession = session;
			closeGuard = new kkjqy();
			yueei = cancellationToken;
			string obj = null;
			// Only active connections get a numbered trace prefix; passive ones log through the
			// session trace as it is.
			if (active)
			{
				obj = $"{ca.cp(581)}{NextConnectionId()}{ca.cp(639)}";
			}

			string text = obj;
			yuxki = (active ? kglpe.mhzzf(trace, text, 0) : trace);
			// Zero timeouts on the socket and TLS layers remove any blocking limit. Time limits
			// come only from the cancellation token and the explicit timeouts given to the waits
			// and reads below.
			socket.ReceiveTimeout = 0;
			socket.SendTimeout = 0;
			if (encrypted)
			{
				tlsSocket = new tebmp(socket, true);
				// Session settings are copied through uwssz, so the changes made below (role,
				// certificates) apply only to this connection. A new default is used only when
				// there are no settings and the socket has none yet.
				if (settings != null)
				{
					tlsSocket.kayvt = settings.uwssz();
				}
				else if (tlsSocket.kayvt == null)
				{
					tlsSocket.kayvt = new wzpfc();
				}

				// The TLS role is the reverse of the connection direction: a passive connection
				// (accepted by the server) is set to true here and an active one to false.
				tlsSocket.kayvt.zxwow = !active;
				tlsSocket.hmqnp = (ebphk)kglpe.mhzzf(trace, active ? text : ca.cp(637), 10);
				tlsSocket.fvfbc = 0;
				tlsSocket.gakud = 0;
				tlsSocket.Timeout = 0;
				channel = tlsSocket;
			}
			else
			{
				channel = new iubjo(socket);
			}
		}

		/// <summary>
		/// Returns a per-process id in 1..9999 that wraps around; the loop skips 0 because every
		/// 10000th increment lands there. For example, counter 19999 gives 9999, and 20000 gives 0,
		/// so that pass retries and 20001 gives 1. Interlocked keeps ids distinct across threads
		/// until the counter wraps.
		/// </summary>
		private long NextConnectionId()
		{
			long num;
			do
			{
				num = Interlocked.Increment(ref connectionCounter) % 10000;
			}
			while (num == 0);
			return num;
		}

		/// <summary>
		/// Negotiates TLS on the data connection.
		/// </summary>
		/// <param name="certificates">The server certificates to use.</param>
		/// <returns>Returns a <see cref="Task"/>.</returns>
		/// <exception cref="T:Rebex.Net.Servers.Ftp.FtpSessionException">Exception thrown during connection establishment.</exception>
		public async Task diruw(hmeuu[] certificates)
		{
			if (tlsSocket == null)
			{
				throw new FtpSessionException(ca.cp(625), isActive);
			}

			// TLS can be negotiated only once for each connection.
			if (sxqvz)
			{
				throw new FtpSessionException(ca.cp(405), isActive);
			}

			if (certificates.Length == 0)
			{
				throw new FtpSessionException(ca.cp(430), isActive);
			}

			// Certificates must be assigned before the handshake starts. An empty array is
			// rejected above, and a null array throws on the Length check.
			tlsSocket.kayvt.tjgvy = certificates;
			await tlsSocket.ynfju().WaitAsync(yueei).ConfigureAwait(false);
			// The state, protocol and certificate are read only after the handshake has finished.
			sxqvz = true;
			oedhe = tlsSocket.jufsn;
			mkbwp = tlsSocket.qsrnx;
			rsvqi = tlsSocket.nhqzk;
			hostOperations.pxmmb((eyfmx)(isActive ? 1 : 0));
		}

		/// <summary>
		/// Terminates a server data connection.
		/// </summary>
		/// <returns>Returns a <see cref="Task"/>.</returns>
		public async Task cornx()
		{
			// The guard lets only the first caller dispose the channel; later calls do nothing.
			if (closeGuard.weiuu())
			{
				await ((IAsyncDisposable)channel).DisposeAsync().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Receives data from the data connection.
		/// </summary>
		/// <param name="buffer">A data segment to receive the data.</param>
		/// <returns>Returns a <see cref="Task{TResult}"/> representing the number of bytes transfered.</returns>
		public async Task<int> wgila(ArraySegment<byte> buffer)
		{
			int count = await bjvmk.xgecb((mivjs)channel, buffer, yueei).ConfigureAwait(false);
			// Payload bytes are logged only while the link is not established, that is not
			// encrypted, and only when that trace level is enabled.
			if (!sxqvz && count > 0 && bzadh.xagpq(yuxki, (cjgit)0))
			{
				kglpe.zbvai(yuxki, ca.cp(468), (snxdu<byte>)buffer.Slice(0, count));
			}

			// Every receive, a zero-byte one included, refreshes host activity (pxmmb) so the
			// connection is not treated as idle.
			xchql += count;
			hostOperations.pxmmb((eyfmx)(isActive ? 1 : 0));
			return count;
		}

		/// <summary>
		/// Sends data to the data connection.
		/// </summary>
		/// <param name="buffer">A data segment with a data to transfer.</param>
		/// <returns>Returns a <see cref="Task"/>.</returns>
		/// <exception cref="T:System.IO.IOException">Error transfering data.</exception>
		public async Task gohgy(ArraySegment<byte> buffer)
		{
			while (buffer.Count > 0)
			{
				int sent = await bjvmk.jdqrs((qukvl)channel, buffer, yueei).ConfigureAwait(false);
				// A zero-byte send ends the loop early, and the bytes left in the buffer are not
				// sent.
				if (sent == 0)
				{
					return;
				}

				if (!sxqvz && sent > 0 && bzadh.xagpq(yuxki, (cjgit)0))
				{
					kglpe.zbvai(yuxki, ca.cp(455), (snxdu<byte>)buffer.Slice(0, sent));
				}

				spfxu += sent;
				// The buffer advances by the bytes actually sent, so partial writes are retried
				// with the rest of the data.
				buffer = buffer.Slice(sent);
				hostOperations.pxmmb((eyfmx)(isActive ? 1 : 0));
			}
		}

		/// <summary>
		/// Transfers data from a sender to a receiver using a single connection.
		/// </summary>
		/// <returns>Returns a <see cref="Task{TResult}"/> representing the status of the transfer.</returns>
		public async Task<hinjv> vftrq()
		{
			kglpe.aunyr(yuxki, ca.cp(290), isActive ? ca.cp(324) : ca.cp(332));
			int startTicks = Environment.TickCount;
			try
			{
				await ((qukvl)channel).cxpbv().WaitAsync(ftpSession.itfjc, yueei).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				if (kglpe.eyhuv(ex))
				{
					kglpe.vctzm(yuxki, ca.cp(377));
					return hinjv.cbiut;
				}

				if (kglpe.ggtfa(ex))
				{
					kglpe.vctzm(yuxki, ca.cp(364));
					return hinjv.hhycn;
				}

				kglpe.tojsd(yuxki, (cjgit)20, ca.cp(144), ex, true);
				return hinjv.cbiut;
			}

			// When the session flag is not set, the method returns before the idle loop and never
			// reads from the channel.
			if (!ftpSession.qxbiz)
			{
				return hinjv.lsded;
			}

			ArraySegment<byte> buffer = new ArraySegment<byte>(new byte[BufferSize]);
			bool lastAttempt = false;
			// The keep-alive deadline runs from the start of the method, so time spent waiting on
			// the first await counts against the same session timeout. For example, a start of
			// 1000 ticks and a 30 s timeout give a deadline of 31000; a wait that ends at 6000
			// leaves 25000 ms.
			int deadline = startTicks + (int)ftpSession.itfjc.TotalMilliseconds;
			while (true)
			{
				// Subtraction of tick counts stays correct when Environment.TickCount wraps past
				// int.MaxValue, because both values wrap the same way.
				int timeout = deadline - Environment.TickCount;
				// Once the deadline has passed, one last read with a 1 ms timeout is still made,
				// so data that is already queued is drained. Only the next expiry reports a
				// timeout.
				if (timeout <= 1)
				{
					if (lastAttempt)
					{
						kglpe.vctzm(yuxki, ca.cp(364));
						return hinjv.hhycn;
					}

					timeout = 1;
					lastAttempt = true;
				}

				kglpe.vctzm(yuxki, ca.cp(133));
				int count;
				try
				{
					count = await bjvmk.pnwcr((mivjs)channel, buffer, timeout, yueei).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					if (kglpe.eyhuv(ex))
					{
						kglpe.vctzm(yuxki, ca.cp(377));
						return hinjv.cbiut;
					}

					if (kglpe.ggtfa(ex))
					{
						kglpe.vctzm(yuxki, ca.cp(364));
						return hinjv.hhycn;
					}

					kglpe.tojsd(yuxki, (cjgit)20, ca.cp(144), ex, true);
					return hinjv.cbiut;
				}

				// A zero or negative count means the peer closed the connection, so the transfer
				// counts as finished and not as failed.
				if (count <= 0)
				{
					kglpe.vctzm(yuxki, ca.cp(213));
					return hinjv.lsded;
				}

				hostOperations.pxmmb((eyfmx)(isActive ? 1 : 0));
			}
		}

		/// <summary>
		/// Sets up the data connection.
		/// </summary>
		/// <returns>Returns a <see cref="Task"/>.</returns>
		/// <exception cref="T:Rebex.Net.Servers.Ftp.FtpSessionException">The connection attempt failed or any parameter of the connection was not set properly.</exception>
		public async Task hjqch()
		{
			// This applies only to passive connections that are already encrypted and established;
			// each failed precondition throws FtpSessionException.
			if (isActive)
			{
				throw new FtpSessionException(ca.cp(498), true);
			}

			if (tlsSocket == null)
			{
				throw new FtpSessionException(ca.cp(625), isActive);
			}

			if (!sxqvz)
			{
				throw new FtpSessionException(ca.cp(265), isActive);
			}

			// The extra step runs only when pjeal on the negotiated state equals 772; any other
			// value skips it.
			if ((int)oedhe.pjeal == 772)
			{
				await tlsSocket.kirxb().WaitAsync(yueei).ConfigureAwait(false);
				hostOperations.pxmmb((eyfmx)(isActive ? 1 : 0));
			}
		}
	}
}
