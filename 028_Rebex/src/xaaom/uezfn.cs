/*
 * Wraps an accepted socket as a server-side FTP control or data channel, either through a TLS
 * socket or through a plain stream wrapper, and sends all reads and writes through that single
 * stream. It counts payload bytes, logs unencrypted traffic at verbose level, and reports each
 * completed operation to the shared activity monitor until the channel is released. A TLS channel
 * must finish rjggt before its traffic is secured. ihxsj applies only to TLS 1.3 control channels.
 * bfbci closes the connection and can then drain the stream while it waits for the peer to close.
 * jekwe disposes the stream at most once.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace xaaom;

/// <summary>
/// An abstraction of a control or data channel with optional TLS.
/// </summary>
internal class uezfn
{
	/// <summary>
	/// This is the TLS protocol version number for TLS 1.3. ihxsj compares it with the negotiated
	/// cipher's protocol cast to int.
	/// </summary>
	private const int Tls13ProtocolVersion = 0x0304;

	/// <summary>
	/// The counter is shared by every instance and only changed through Interlocked, so concurrent
	/// data channels each get their own increment.
	/// </summary>
	private static long s_dataChannelCounter;

	/// <summary>
	/// Shared by all instances. bfbci reads into it only to discard bytes, and only the returned
	/// count is ever checked.
	/// </summary>
	private static ArraySegment<byte> s_discardBuffer = new ArraySegment<byte>(new byte[1024]);

	private readonly wsmhh _stream;

	private readonly TlsSocket _tlsSocket;

	private readonly bool _isDataChannel;

	private readonly IPEndPoint _localEndPoint;

	private readonly IPEndPoint _remoteEndPoint;

	private readonly FileServerSettings _settings;

	private readonly kqppw _activityMonitor;

	/// <summary>
	/// ReportActivity stops reporting once kbyyr is set, and jekwe disposes the stream only when
	/// afeou returns true.
	/// </summary>
	private readonly ldnbr _disposeGuard;

	private CancellationToken _cancellationToken;

	private rrdky _logWriter;

	private long _bytesSent;

	private long _bytesReceived;

	private bool _isNegotiating;

	private bool _isSecured;

	private TlsCipher _cipher;

	private TlsSession _session;

	private Rebex.Security.Certificates.CertificateChain _clientCertificate;

	/// <summary>
	///  Local end point.
	/// </summary>
	public IPEndPoint tveah => _localEndPoint;

	/// <summary>
	///  Remote end point.
	/// </summary>
	public IPEndPoint bjqrx => _remoteEndPoint;

	/// <summary>
	///  Session cancellation token.
	/// </summary>
	public CancellationToken zmoib
	{
		get
		{
			return _cancellationToken;
		}
		set
		{
			_cancellationToken = value;
		}
	}

	/// <summary>
	/// The log writer of the channel.
	/// </summary>
	public rrdky nhlnb
	{
		get
		{
			return _logWriter;
		}
		private set
		{
			_logWriter = value;
		}
	}

	/// <summary>
	/// Unencrypted bytes transferred out through the channel.
	/// </summary>
	public long mbpkd
	{
		get
		{
			return _bytesSent;
		}
		private set
		{
			_bytesSent = value;
		}
	}

	/// <summary>
	/// Unencrypted bytes transferred into the channel.
	/// </summary>
	public long ywcmi
	{
		get
		{
			return _bytesReceived;
		}
		private set
		{
			_bytesReceived = value;
		}
	}

	/// <summary>
	/// Whether TLS handshake is in progress.
	/// </summary>
	public bool zstdc
	{
		get
		{
			return _isNegotiating;
		}
		private set
		{
			_isNegotiating = value;
		}
	}

	/// <summary>
	/// Whether the channel is successfully secured with TLS.
	/// </summary>
	public bool rajiy
	{
		get
		{
			return _isSecured;
		}
		private set
		{
			_isSecured = value;
		}
	}

	/// <summary>
	/// Whether the channel is configured for TLS-security.
	/// </summary>
	public bool joogq => rtvxu != null;

	/// <summary>
	/// Negotiated TLS cipher.
	/// </summary>
	public TlsCipher rtvxu
	{
		get
		{
			return _cipher;
		}
		private set
		{
			_cipher = value;
		}
	}

	/// <summary>
	/// Established secure session between peers.
	/// </summary>
	public TlsSession ryewj
	{
		get
		{
			return _session;
		}
		private set
		{
			_session = value;
		}
	}

	/// <summary>
	/// Identifier of the TLS connection (for comparing).
	/// </summary>
	public int qjdqd => _tlsSocket.ptnku;

	/// <summary>
	/// Client-certificate, if provided.
	/// </summary>
	public Rebex.Security.Certificates.CertificateChain pvaun
	{
		get
		{
			return _clientCertificate;
		}
		private set
		{
			_clientCertificate = value;
		}
	}

	public uezfn(Socket socket, bool useTls, bool isDataChannel, FileServerSettings settings, TlsParameters tlsParameters, kqppw activityMonitor, rrdky logWriter, CancellationToken cancellationToken)
	{
		_localEndPoint = (IPEndPoint)socket.LocalEndPoint;
		_remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
		_isDataChannel = isDataChannel;
		_activityMonitor = activityMonitor;
		_settings = settings;
		_disposeGuard = new ldnbr();
		zmoib = cancellationToken;
		// Data channels get a "Data(n)" label, which becomes the prefix of their log writer and
		// TLS log writer. The control channel keeps the given writer unchanged.
		string text = ((!isDataChannel) ? null : ("Data(" + NextChannelId() + ")"));
		nhlnb = ((!isDataChannel) ? logWriter : cawtw.okgvg(logWriter, text, 0));
		// Socket-level timeouts are disabled. Time limits come from the cancellation token and the
		// WaitAsync timeouts used in the methods below.
		socket.ReceiveTimeout = 0;
		socket.SendTimeout = 0;
		if (useTls)
		{
			_tlsSocket = TlsSocket.xybga(socket, makeClientSocket: false);
			if (tlsParameters != null)
			{
				_tlsSocket.Parameters = tlsParameters.Clone();
			}
			else if (_tlsSocket.Parameters == null)
			{
				_tlsSocket.Parameters = new TlsParameters();
			}
			// This flag is set only for control channels.
			_tlsSocket.Parameters.mtjmz = !isDataChannel;
			// A data channel's TLS log uses its "Data(n)" label, while the control channel's TLS
			// log uses "TLS".
			_tlsSocket.LogWriter = cawtw.okgvg(logWriter, isDataChannel ? text : "TLS", 10);
			_tlsSocket.lornb = 0;
			_tlsSocket.rqmzx = 0;
			_tlsSocket.Timeout = 0;
			_stream = _tlsSocket;
		}
		else
		{
			_stream = new gavpi(socket);
		}
	}

	private long NextChannelId()
	{
		// Ids cycle within 1..9999. For example, when the counter reaches 10000, the remainder is
		// 0, so the counter is incremented again to 10001 and the id becomes 1.
		long num = Interlocked.Increment(ref s_dataChannelCounter) % 10000;
		if (num == 0L)
		{
			num = Interlocked.Increment(ref s_dataChannelCounter) % 10000;
		}
		return num;
	}

	/// <summary>
	/// Begins TLS negotiation.
	/// </summary>
	public async Task rjggt(Rebex.Security.Certificates.CertificateChain[] certificates)
	{
		if (_tlsSocket == null)
		{
			throw new FtpSessionException("Channel was not configured for TLS.", _isDataChannel);
		}
		if (rajiy)
		{
			throw new FtpSessionException("Channel is already secured with TLS.", _isDataChannel);
		}
		// This check runs before the certificates are stored in the TLS parameters. A null array
		// throws NullReferenceException here.
		if (certificates.Length == 0)
		{
			throw new FtpSessionException("No certificate specified.", _isDataChannel);
		}
		_tlsSocket.Parameters.nsgdh = certificates;
		// zstdc stays true only while the awaited handshake runs. The cipher, session and client
		// certificate are copied only after it completes, and joogq turns true once rtvxu is set.
		zstdc = true;
		await _tlsSocket.NegotiateAsync().WaitAsync(zmoib).ConfigureAwait(continueOnCapturedContext: false);
		zstdc = false;
		rajiy = true;
		rtvxu = _tlsSocket.Cipher;
		ryewj = _tlsSocket.Session;
		pvaun = _tlsSocket.ClientCertificate;
		ReportActivity();
	}

	/// <summary>
	/// Reports activity on the channel unless it has been released.
	/// </summary>
	private void ReportActivity()
	{
		if (!_disposeGuard.kbyyr)
		{
			_activityMonitor.bnonz(_isDataChannel ? cawtw.onkpq : cawtw.zfwkn);
		}
	}

	/// <summary>
	/// Checks whether the exception was caused by a timeout.
	/// </summary>
	private bool IsTimeout(Exception error)
	{
		// A cancellation error of the kind dnyls recognizes (bfbci logs it as "Canceled") counts
		// as a timeout only while the monitor flag for this channel kind is set (uglri for data,
		// ygwhn for control). Any error matched by emcnx always counts.
		if (((_isDataChannel ? _activityMonitor.uglri : _activityMonitor.ygwhn) && cawtw.dnyls(error)) || cawtw.emcnx(error))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Receives a block of data.
	/// </summary>
	public async Task<int> fvywn(ArraySegment<byte> buffer)
	{
		int num = await nrrfx.zfsea(_stream, buffer, zmoib).ConfigureAwait(continueOnCapturedContext: false);
		// Payload is logged only before TLS is established. A read of 0 bytes is still counted and
		// still reported as activity.
		if (!rajiy && num > 0 && brpnb.phlww(nhlnb, LogLevel.Verbose))
		{
			cawtw.agbub(nhlnb, "Received data:", buffer.Slice(0, num));
		}
		ywcmi += num;
		ReportActivity();
		return num;
	}

	/// <summary>
	/// Sends a block of data.
	/// </summary>
	public async Task xybvt(ArraySegment<byte> buffer)
	{
		// Writes may be partial. For example, if 600 bytes of a 1000-byte buffer are written, the
		// slice leaves 400 bytes for the next pass. A zero-byte write ends the loop with the rest
		// unsent and no exception.
		while (buffer.Count > 0)
		{
			int num = await nrrfx.edpzg(_stream, buffer, zmoib).ConfigureAwait(continueOnCapturedContext: false);
			if (num == 0)
			{
				break;
			}
			if (!rajiy && num > 0 && brpnb.phlww(nhlnb, LogLevel.Verbose))
			{
				cawtw.agbub(nhlnb, "Sent data:", buffer.Slice(0, num));
			}
			mbpkd += num;
			buffer = buffer.Slice(num);
			ReportActivity();
		}
	}

	/// <summary>
	/// Initializes the secure session within TLS.
	/// </summary>
	public async Task ihxsj()
	{
		// Only a TLS-secured control channel is accepted.
		if (_isDataChannel)
		{
			throw new FtpSessionException("Method call not intended for data channel.", rewrnqs: true);
		}
		if (_tlsSocket == null)
		{
			throw new FtpSessionException("Channel was not configured for TLS.", _isDataChannel);
		}
		if (!rajiy)
		{
			throw new FtpSessionException("Channel is not secured with TLS yet.", _isDataChannel);
		}
		// For protocols other than TLS 1.3, the method returns without doing anything.
		if ((int)rtvxu.Protocol == Tls13ProtocolVersion)
		{
			await _tlsSocket.uadkr().WaitAsync(zmoib).ConfigureAwait(continueOnCapturedContext: false);
			ReportActivity();
		}
	}

	/// <summary>
	/// Shuts down the channel and optionally waits for confirmation from the remote end.
	/// </summary>
	/// <param name="awaitConfirmation">Whether to wait for shutdown confirmation from the remote end.</param>
	/// <param name="cancellationToken">Cancellation token to use instead of the session token.</param>
	public async Task<akzph> bfbci(bool awaitConfirmation = true, CancellationToken? cancellationToken = default(CancellationToken?))
	{
		cawtw.gtfrt(nhlnb, "Shutting down {0} connection.", _isDataChannel ? "data" : "control");
		// An explicit token replaces the session token. The timeout and the confirmation switch
		// are chosen per channel kind from the settings.
		CancellationToken token = cancellationToken ?? zmoib;
		TimeSpan timeSpan = (_isDataChannel ? _settings.unike : _settings.lvfas);
		bool confirmationEnabled = (_isDataChannel ? _settings.eeini : _settings.wemce);
		// remaining starts as the full timeout, and the confirmation loop shrinks it as time
		// passes.
		TimeSpan remaining = timeSpan;
		try
		{
			await _stream.ShutdownAsync().WaitAsync(remaining, token).ConfigureAwait(continueOnCapturedContext: false);
		}
		catch (Exception error)
		{
			if (IsTimeout(error))
			{
				cawtw.sgdyh(nhlnb, "Unable to shutdown connection. Timed out.");
			}
			else if (cawtw.dnyls(error))
			{
				cawtw.sgdyh(nhlnb, "Unable to shutdown connection. Canceled.");
			}
			else
			{
				cawtw.mguso(nhlnb, LogLevel.Error, "Unable to shutdown connection. Failed: {0}", error, true);
			}
			// Every failure of the shutdown call itself yields dlhae, whatever its cause.
			return akzph.dlhae;
		}
		// pjodm is returned both when confirmation is skipped and when the peer confirms the
		// shutdown.
		if (!awaitConfirmation || !confirmationEnabled)
		{
			return akzph.pjodm;
		}
		cawtw.sgdyh(nhlnb, "Awaiting shutdown confirmation from remote end.");
		try
		{
			// Elapsed time is measured from this point, so the time spent in the shutdown call is
			// not deducted from the confirmation budget.
			long startTime = dbbgl.obchi;
			// Each iteration does one bounded read. A result of 0 or less means the peer closed
			// its side. A data channel treats any payload as unexpected, while a control channel
			// drains up to 64 reads before giving up.
			for (int i = 0; i < 64; i++)
			{
				if (await nrrfx.aqajr(_stream, s_discardBuffer, remaining, token).ConfigureAwait(continueOnCapturedContext: false) <= 0)
				{
					cawtw.sgdyh(nhlnb, "Shutdown confirmed by remote end.");
					return akzph.pjodm;
				}
				if (_isDataChannel)
				{
					cawtw.sgdyh(nhlnb, "Received unexpected data while waiting for shutdown confirmation.");
					return akzph.orymu;
				}
				long now = dbbgl.obchi;
				double totalMilliseconds = timeSpan.TotalMilliseconds;
				// dbbgl.obchi is subtracted as milliseconds. For example, with a 5000 ms timeout
				// and 1200 ms elapsed, the next read may wait 3800 ms. At 1 ms or less left, the
				// method stops.
				double num = totalMilliseconds - (double)(now - startTime);
				if (num <= 1.0)
				{
					cawtw.sgdyh(nhlnb, "Shutdown not confirmed. Timed out.");
					return akzph.dlhae;
				}
				remaining = TimeSpan.FromMilliseconds(num);
			}
			cawtw.sgdyh(nhlnb, "Shutdown not confirmed. Received too much data. Giving up.");
			return akzph.dlhae;
		}
		catch (Exception error)
		{
			if (IsTimeout(error))
			{
				cawtw.sgdyh(nhlnb, "Shutdown not confirmed. Timed out.");
			}
			else if (cawtw.dnyls(error))
			{
				cawtw.sgdyh(nhlnb, "Shutdown not confirmed. Canceled.");
			}
			else
			{
				cawtw.mguso(nhlnb, LogLevel.Error, "Shutdown not confirmed. Failed: {0}", error, true);
				// If a SocketException is found in the error, its code is logged in both
				// hexadecimal and decimal.
				SocketException socketError = cawtw.fyxhf<SocketException>(error);
				if (socketError != null)
				{
					cawtw.azfev(nhlnb, LogLevel.Error, "Shutdown confirmation socket error code: 0x{0:X8} ({0}).", wmcqs.yimpq(socketError));
				}
			}
			return akzph.dlhae;
		}
	}

	/// <summary>
	/// Releases the channel.
	/// </summary>
	public async Task jekwe()
	{
		// Only the call that afeou lets through disposes the stream, and that disposal is limited
		// by the vbohf timeout.
		if (_disposeGuard.afeou())
		{
			await ((IAsyncDisposable)_stream).DisposeAsync().AsTask().WaitAsync(_settings.vbohf)
				.ConfigureAwait(continueOnCapturedContext: false);
		}
	}
}
