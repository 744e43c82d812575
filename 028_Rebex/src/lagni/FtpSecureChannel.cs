using System;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
using Rebex.Security.Certificates;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace lagni
{
	internal class FtpSecureChannel
	{
		// Shared channel counter.
		// Currently a hack for use within log writers.
		static long channelCounter;

		//FIELDS BEGIN

		// Logical channel handling the Read/Write methods.
		readonly xvjbg channel;

		// TLS-capable socket. Null if unsecured.
		readonly TlsSocket tlsSocket;

		// Marks data (true) vs. command (false) channel.
		readonly bool isDataChannel;

		// Local endpoint.
		readonly IPEndPoint localEndPoint;

		// Remote endpoint (client).
		readonly IPEndPoint remoteEndPoint;

		readonly FileServerSettings settings;

		readonly nrwmq activity;

		readonly smszp disposeGuard;

		//PROPERTIES BEGIN

		// Gets the local endpoint.
		public IPEndPoint LocalEndPoint => localEndPoint;

		// Gets the remote endpoint (client).
		public IPEndPoint RemoteEndPoint => remoteEndPoint;

		// Token used to cancel the channel operations.
		public CancellationToken CancellationToken { get; set; }

		gdrio logWriter;
		// Log writer.
		public gdrio LogWriter => logWriter;

		long bytesSent;
		// Gets the total number of bytes sent over this channel.
		public long BytesSent => bytesSent;

		long bytesReceived;
		// Gets the total number of bytes received over this channel.
		public long BytesReceived => bytesReceived;

		bool isNegotiating;
		// Gets value indicating whether the channel is negotiating TLS.
		public bool IsNegotiating => isNegotiating;

		bool isSecured;
		// Gets value inidcating whether the channel is secured with TLS.
		public bool IsSecured => isSecured;

		// Gets value indicating if the channel is using secure socket (SSL/TLS).
		public bool IsUsingSecureSocket => Cipher != null;

		TlsCipher cipher;
		// Cipher used by the channel. Available only if IsSecured == true.
		public TlsCipher Cipher => cipher;

		TlsSession session;
		// Session of the secured channel. Available only if IsSecured == true.
		public TlsSession Session => session;

		// Gets a unique identifier for the native socket handle.
		public int SocketId => tlsSocket.awiud;

		CertificateChain clientCertificate;
		// Gets the chain of certificates supplied by the client for
		// TLS client certificate authentication. Only available when the
		// secured channel has been established.
		public CertificateChain ClientCertificate => clientCertificate;

		// CONSTRUCTORS BEGIN

		public FtpSecureChannel(Socket socket, bool useTls, bool isData, FileServerSettings settings, TlsParameters parameters, nrwmq activity, gdrio parentLog, CancellationToken cancellationToken)
		{
			localEndPoint = (IPEndPoint)socket.LocalEndPoint;
			remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;

			isDataChannel = isData;
			this.activity = activity;
			this.settings = settings;
			disposeGuard = new smszp();

			CancellationToken = cancellationToken;

			// Only data channels get their own numbered log; the control channel writes to the
			// parent log.
			var logName = isData ? $"Data({NextChannelId()})" : null;

			logWriter = isData ? omicm.wlwuh(parentLog, logName, 0) : parentLog;

			// Zero turns off the socket's own timeouts; cancellation and the shutdown timeouts
			// control waiting instead.
			socket.ReceiveTimeout = 0;
			socket.SendTimeout = 0;

			if (useTls)
			{
				tlsSocket = TlsSocket.puscb(socket, true);

				// Copy to make sure it will not be updated by anybody else.
				if (parameters is not null) tlsSocket.Parameters = parameters.Clone();
				else if (tlsSocket.Parameters is null) tlsSocket.Parameters = new TlsParameters();

				// Data channel should prefer no ALPN.
				tlsSocket.Parameters.eirdf = !isData;

				// Order of these is crucial. On some version of .NET Framework setting
				// the writer also resets the timeout.
				tlsSocket.LogWriter = (ILogWriter)omicm.wlwuh(parentLog, isData ? logName : "TLS", 10);
				tlsSocket.uetav = 0;
				tlsSocket.wujmd = 0;
				tlsSocket.Timeout = 0;

				channel = tlsSocket;
			}
			else channel = new zoxlp(socket);
		}

		long NextChannelId()
		{
			long id = Interlocked.Increment(ref channelCounter) % 10000;
			// Zero is skipped so log names never read "Data(0)"; the modulo keeps ids in 1..9999,
			// so they repeat once the counter wraps past 10000.
			if (id == 0) id = Interlocked.Increment(ref channelCounter) % 10000;
			return id;
		}

		//FUNCTIONS BEGIN

		public async Task SecureAsync(CertificateChain[] certificates)
		{
			if (tlsSocket == null) throw new FtpSessionException("Channel was not configured for TLS.", isDataChannel);
			if (IsSecured) throw new FtpSessionException("Channel is already secured with TLS.", isDataChannel);

			// Certificates must be non-empty; null throws before the negotiation starts.
			if (certificates.Length == 0) throw new FtpSessionException("No certificate specified.", isDataChannel);
			tlsSocket.Parameters.dxgbw = certificates;
			// isNegotiating stays true if negotiation throws, and isSecured stays false.
			isNegotiating = true;
			await cyzwn.eeyga(tlsSocket.NegotiateAsync(), CancellationToken).ConfigureAwait(false);
			isNegotiating = false;
			isSecured = true;
			cipher = tlsSocket.Cipher;
			session = tlsSocket.Session;
			clientCertificate = tlsSocket.ClientCertificate;
			ReportActivity();
		}

		public async Task FinalizeSecureAsync()
		{
			if (isDataChannel) throw new FtpSessionException("Method call not intended for data channel.", true);
			if (tlsSocket == null) throw new FtpSessionException("Channel was not configured for TLS.", isDataChannel);
			if (!IsSecured) throw new FtpSessionException("Channel is not secured with TLS yet.", isDataChannel);

			// This extra step runs only for TLS 1.3 and does nothing for older protocols.
			if (Cipher.Protocol == TlsProtocol.Tls13)
			{
				await cyzwn.eeyga(tlsSocket.oilfh(), CancellationToken).ConfigureAwait(false);
				ReportActivity();
			}
		}

		public async Task<int> ReadAsync(ArraySegment<byte> buffer)
		{
			int count = await kdkxh.lxzqv(channel, buffer, CancellationToken).ConfigureAwait(false);

			// Plain data is logged only while unsecured, so data sent after TLS is set up never
			// reaches the verbose log.
			if (!IsSecured && (count > 0) && dahha.wrhms(LogWriter, LogLevel.Verbose)) omicm.kusrl(LogWriter, "Received data:", piipq.mrltt(buffer, 0, count));

			// The counters are plain additions, so a read and a write running at the same time on
			// one channel may race.
			bytesReceived += count;

			ReportActivity();

			return count;
		}

		public async Task WriteAsync(ArraySegment<byte> buffer)
		{
			while (buffer.Count > 0)
			{
				int count = await kdkxh.dtnhd(channel, buffer, CancellationToken).ConfigureAwait(false);
				// A zero-length write means nothing more can be sent, so the loop stops and the
				// unsent rest of the buffer is dropped silently.
				if (count == 0) break;

				if (!IsSecured && (count > 0) && dahha.wrhms(LogWriter, LogLevel.Verbose)) omicm.kusrl(LogWriter, "Sent data:", piipq.mrltt(buffer, 0, count));

				bytesSent += count;

				buffer = piipq.bxvjc(buffer, count);

				ReportActivity();
			}
		}

		public async Task<ctzno> ShutdownAsync(bool graceful = true, CancellationToken? cancellationToken = default)
		{
			omicm.akopr(LogWriter, "Shutting down {0} connection.", isDataChannel ? "data" : "control");

			var token = cancellationToken ?? CancellationToken;

			var timeout = isDataChannel ? settings.dbtjh : settings.lncns;

			var awaitConfirmation = isDataChannel ? settings.wipdr : settings.demig;

			var remaining = timeout;

			try
			{
				// The first phase only sends our shutdown. On timeout, cancellation or error it
				// reports uamgs and never waits for the peer.
				await cyzwn.bfgjm(channel.ShutdownAsync(), remaining, token).ConfigureAwait(false);
			}
			catch(Exception ex)
			{
				if (IsTimeout(ex)) omicm.mahaj(LogWriter, "Unable to shutdown connection. Timed out.");
				else if (omicm.sjfcw(ex)) omicm.mahaj(LogWriter, "Unable to shutdown connection. Canceled.");
				else omicm.lycck(LogWriter, LogLevel.Error, "Unable to shutdown connection. Failed: {0}", ex, true);
				return ctzno.uamgs;
			}

			// fwutq is returned when our side closed cleanly but no confirmation was requested,
			// either by the caller or by the settings for this channel type.
			if (!graceful || !awaitConfirmation) return ctzno.fwutq;

			omicm.mahaj(LogWriter, "Awaiting shutdown confirmation from remote end.");

			try
			{
				var start = rcruk.agovv;

				// The control channel may still deliver stray bytes before the peer closes. They
				// are read into discardBuffer and dropped, at most 64 times, so a peer that keeps
				// sending cannot hold the loop open forever.
				for (var attempt = 0; attempt < 64; attempt++)
				{
					var received = await kdkxh.sooap(channel, discardBuffer, remaining, token).ConfigureAwait(false);

					// A read of zero or less means the remote end closed its side, which counts as
					// confirmation.
					if (received <= 0)
					{
						omicm.mahaj(LogWriter, "Shutdown confirmed by remote end.");
						return ctzno.fwutq;
					}

					// A data channel has nothing legitimate left to send at this point, so any
					// byte ends the wait with jovok.
					if (isDataChannel)
					{
						omicm.mahaj(LogWriter, "Received unexpected data while waiting for shutdown confirmation.");
						return ctzno.jovok;
					}

					// The wait shares one overall timeout across every read. For example, with a
					// 5000 ms timeout and 1200 ms elapsed, the next read gets 3800 ms.
					var elapsed = rcruk.agovv - start;
					var left = timeout.TotalMilliseconds - elapsed;

					// At 1 ms or less left, another read would add no real wait, so this counts as
					// a timeout.
					if (left <= 1)
					{
						omicm.mahaj(LogWriter, "Shutdown not confirmed. Timed out.");
						return ctzno.uamgs;
					}

					remaining = TimeSpan.FromMilliseconds(left);
				}

				omicm.mahaj(LogWriter, "Shutdown not confirmed. Received too much data. Giving up.");
				return ctzno.uamgs;
			}
			catch(Exception ex)
			{
				if (IsTimeout(ex)) omicm.mahaj(LogWriter, "Shutdown not confirmed. Timed out.");
				else if (omicm.sjfcw(ex)) omicm.mahaj(LogWriter, "Shutdown not confirmed. Canceled.");
				else
				{
					omicm.lycck(LogWriter, LogLevel.Error, "Shutdown not confirmed. Failed: {0}", ex, true);

					var socketError = omicm.pczpd<SocketException>(ex);
					if (socketError is not null) omicm.equhp(LogWriter, LogLevel.Error, "Shutdown confirmation socket error code: 0x{0:X8} ({0}).", wabda.qaxhq(socketError));
				}
				return ctzno.uamgs;
			}
		}

		public async Task DisposeAsync()
		{
			// zijzf lets only the first call dispose; later calls return at once. The dispose wait
			// is limited by settings.czmbf.
			if (disposeGuard.zijzf())
			{
				await cyzwn.ofnzh(ltlue.dxmry(channel.DisposeAsync()), settings.czmbf).ConfigureAwait(false);
			}
		}

		void ReportActivity()
		{
			// No activity is reported after disposal starts. This covers reads or writes that
			// finish late.
			if (disposeGuard.kkhin) return;

			activity.rziko(isDataChannel ? zmtqs.Data : zmtqs.Control);
		}

		bool IsTimeout(Exception error)
		{
			// When the activity flag for this channel type is set, a cancellation is logged as a
			// timeout instead of as a cancel.
			var cancellationIsTimeout = isDataChannel ? activity.tonfi : activity.tpoof;
			return (cancellationIsTimeout && omicm.sjfcw(error)) || omicm.fswcd(error);
		}

		/// <summary>
		/// One shared static buffer is used for all channels; its contents are discarded and never
		/// read.
		/// </summary>
		static ArraySegment<byte> discardBuffer = new ArraySegment<byte>(new byte[1024]);
	}
}
