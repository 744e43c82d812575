/*
 * Implements a client for the SSH file transfer protocol on top of an SSH session. Connect opens a
 * socket and negotiates the session. Login or Bind then authenticates and opens an "sftp"
 * subsystem channel, and the file, directory and listing methods forward requests to the protocol
 * session object held in _ftp. Connection state (session, channel, socket, current path, flags) is
 * guarded by _sync; each operation copies _ftp and resolves its paths under that lock, then does
 * its network work outside it. Transfers and listings register an AbortSignal in _transfers, which
 * AbortTransfer flags and the workers poll between blocks or items. A brand guessed from the
 * server identification string selects per-server workarounds, and the Begin/End pairs run the
 * synchronous methods as background operations.
 */
namespace Rebex.Net
{
	using System;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	using System.IO;
	using System.Text;
	using System.Threading;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Text.RegularExpressions;

	/// <include file='CS/Sftp.cs.xml' path='doc/class[@name="Sftp"]/*' />
	public class Sftp :
		NetworkSession,
		IDisposable
	{
		/// <summary>
		/// Default port of the protocol.
		/// </summary>
		public const int DefaultPort = 22;

		/// <summary>
		/// Protocol name used in exceptions.
		/// </summary>
		internal const string Name = "Sftp";

		/// <summary>
		/// Upload pipeline depth: once more than this many write requests are unanswered, the
		/// oldest reply is awaited before the next block is sent.
		/// </summary>
		private const int UploadQueueLength = 4;
		/// <summary>
		/// Bytes read from the source per write request in normal mode. The upload buffer is
		/// allocated one byte larger for a carriage return carried over from the previous block.
		/// </summary>
		private const int UploadBufferSize = 28672;
		/// <summary>
		/// Download pipeline depth: read requests are issued until this many are in flight, and
		/// then each new request is paired with one collected reply.
		/// </summary>
		private const int DownloadQueueLength = 4;
		private const int DownloadBufferSize = 28672;
		/// <summary>
		/// Read size used instead of DownloadBufferSize when SftpOptions.UseLargeBuffers is set; it
		/// is re-read on every loop pass of a download.
		/// </summary>
		private const int DownloadBufferSizeLarge = 32768;

		/// <summary>
		/// Status code given to the SftpException raised locally when a directory or link cannot be
		/// resolved.
		/// </summary>
		private const uint NoSuchFileStatus = 2;

		/// <summary>
		/// Filled from Path.GetInvalidPathChars by the first constructor call and used to reject
		/// local paths before any file is opened.
		/// </summary>
		internal static char[] InvalidLocalPathChars;

		/// <summary>
		/// Any remote path containing one of these characters is rejected with ArgumentException
		/// before a request is sent. Every public remote-path entry point, and the matching Begin
		/// method, checks against this set.
		/// </summary>
		internal static readonly char[] InvalidRemotePathChars =
		{
			'\0', '\u0008', '\u0010', '\u0011', '\u0012', '\u0014', '\u0015', '\u0016', '\u0017', '\u0018', '\u0019'
		};

		/// <summary>
		/// File-name encoding. The Encoding setter pushes a new value to the live protocol session
		/// and SSH session, so it may be changed while connected.
		/// </summary>
		private Encoding _encoding = Encoding.Default;
		private SftpOptions _options;
		/// <summary>
		/// Ascii combined with a Unix server type turns on line-ending conversion in uploads and
		/// downloads; Binary sends bytes unchanged.
		/// </summary>
		private SftpTransferType _transferType;

		/// <summary>
		/// Socket factory used by Connect. When it is null, Connect creates a fresh Proxy for that
		/// connection, and the Proxy getter lazily stores a new one.
		/// </summary>
		private ISocketFactory _factory;
		/// <summary>
		/// Speed limits handed to the throttled channel; zero means unlimited. Values from 1 to
		/// 1023 also cap each transfer block at value × 256 bytes.
		/// </summary>
		private int _maxUploadSpeed;
		private int _maxDownloadSpeed;

		/// <summary>
		/// Milliseconds. int.MaxValue stands for no timeout and is reported as -1 by the Timeout
		/// property.
		/// </summary>
		private int _timeout = 60000;

		/// <summary>
		/// Stays Unknown until OpenSftpChannel or Bind(ISocket) fills it from the protocol session.
		/// If the caller already set ServerType to something else, that value is kept.
		/// </summary>
		private SftpServerType _serverType;
		/// <summary>
		/// Public lifecycle state. It is changed through SetState, which raises StateChanged,
		/// except in Dispose, where the change is made under _sync and raised afterwards.
		/// </summary>
		private SftpState _state;

		/// <summary>
		/// _connecting is true only while Connect runs and makes a second Connect or a Login fail.
		/// _connected becomes true after a successful negotiation or Bind.
		/// </summary>
		private bool _connecting;
		private bool _connected;

		/// <summary>
		/// The SSH session this client runs over. Disconnect_s closes it only when _ownsSession is
		/// true, which happens only after Connect created it, so a session passed to
		/// Bind(SshSession) stays open.
		/// </summary>
		private SshSession _session;
		private bool _ownsSession;
		/// <summary>
		/// Session channel carrying the sftp subsystem, plus its throttling wrapper that enforces
		/// the speed limits. Both are null until Login or Bind(SshSession), and both stay null
		/// after Bind(ISocket).
		/// </summary>
		private SshChannel _channel;
		private wWGvS.ThrottledChannel _channelThrottle;
		/// <summary>
		/// Set only by Bind(ISocket), where the protocol runs straight over a socket without an SSH
		/// session.
		/// </summary>
		private ISocket _socket;

		/// <summary>
		/// AbortSignal objects of running operations, searched by AbortTransfer. Synchronous calls
		/// add their own signal and remove it in finally; asynchronous calls add it in
		/// BeginOperation and remove it in EndOperation.
		/// </summary>
		private readonly ArrayList _transfers = new ArrayList();

		/// <summary>
		/// Protocol session created after authentication. EnsureAuthenticated treats a non-null
		/// value as proof of a completed login or Bind.
		/// </summary>
		private wWGvS.SftpSession _ftp;
		/// <summary>
		/// Absolute remote working directory, kept without a trailing slash except for the root
		/// "/". GetAbsolutePath resolves relative paths against it, and it is null while not logged
		/// in.
		/// </summary>
		private string _currentPath;
		/// <summary>
		/// Brand guessed from the server identification string. It selects the per-server handling
		/// throughout the class; Unknown gets no brand-specific handling.
		/// </summary>
		private Rebex.Net.SftpServerBrand _serverBrand;

		/// <summary>
		/// Guards connection fields, the _authenticationRequest list, abort flags and path
		/// resolution.
		/// </summary>
		private object _sync = new object();

		private SshMessageEventHandler _bannerReceived;
		private SshFingerprintEventHandler _fingerprintCheck;
		private SshAuthenticationRequestEventHandler _authenticationRequest;
		private SftpResponseReadEventHandler _responseRead;
		private SftpCommandSentEventHandler _commandSent;
		private SftpStateChangedEventHandler _stateChanged;
		private SftpTransferProgressEventHandler _transferProgress;
		private SftpListItemReceivedEventHandler _listItemReceived;
		private SftpBatchTransferProblemDetectedEventHandler _batchTransferProblemDetected;
		private SftpBatchTransferProgressEventHandler _batchTransferProgress;

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="BannerReceived"]/*' />
		public event SshMessageEventHandler BannerReceived
		{
			// Synchronized accessors lock this instance rather than _sync, so handler lists change
			// atomically among themselves but are not coordinated with the connection lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _bannerReceived += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _bannerReceived -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="FingerprintCheck"]/*' />
		public event SshFingerprintEventHandler FingerprintCheck
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _fingerprintCheck += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _fingerprintCheck -= value; }
		}

		private event SshAuthenticationRequestEventHandler AuthenticationRequestInternal
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _authenticationRequest += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _authenticationRequest -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="AuthenticationRequest"]/*' />
		public event SshAuthenticationRequestEventHandler AuthenticationRequest
		{
			add
			{
				bool empty;
				bool nonempty;
				// The forwarding handler is attached to the session only on the change from no
				// handlers to at least one, so the session never holds two subscriptions to
				// OnSessionAuthenticationRequest. Without a session yet, Connect attaches it when
				// it creates one.
				lock (_sync)
				{
					empty = _authenticationRequest == null;
					_authenticationRequest += value;
					nonempty = _authenticationRequest != null;
					if (empty && nonempty && _session != null)
					{
						_session.AuthenticationRequest += OnSessionAuthenticationRequest;
					}
				}
			}
			remove
			{
				bool empty;
				bool nonempty;
				// The session subscription is dropped only when the last handler leaves. If the
				// list was already empty, removal changes nothing and the session is left alone.
				lock (_sync)
				{
					empty = _authenticationRequest == null;
					_authenticationRequest -= value;
					nonempty = _authenticationRequest != null;
					if (!empty)
					{
						if (!nonempty && _session != null)
						{
							_session.AuthenticationRequest -= OnSessionAuthenticationRequest;
						}
					}
				}
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="ResponseRead"]/*' />
		public event SftpResponseReadEventHandler ResponseRead
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _responseRead += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _responseRead -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="CommandSent"]/*' />
		public event SftpCommandSentEventHandler CommandSent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _commandSent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _commandSent -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="StateChanged"]/*' />
		public event SftpStateChangedEventHandler StateChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _stateChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _stateChanged -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="TransferProgress"]/*' />
		public event SftpTransferProgressEventHandler TransferProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _transferProgress += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _transferProgress -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="ListItemReceived"]/*' />
		public event SftpListItemReceivedEventHandler ListItemReceived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _listItemReceived += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _listItemReceived -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="BatchTransferProblemDetected"]/*' />
		public event SftpBatchTransferProblemDetectedEventHandler BatchTransferProblemDetected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _batchTransferProblemDetected += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _batchTransferProblemDetected -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/event[@name="BatchTransferProgress"]/*' />
		public event SftpBatchTransferProgressEventHandler BatchTransferProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _batchTransferProgress += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _batchTransferProgress -= value; }
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="OnResponseRead"]/*' />
		protected virtual void OnResponseRead(SftpResponseReadEventArgs e)
		{
			// The protected On* methods let a derived class intercept events. ReportCommandSent
			// and ReportResponseRead call the delegates directly and bypass these overridable
			// methods.
			if (_responseRead != null)
			{
				_responseRead(this, e);
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="OnCommandSent"]/*' />
		protected virtual void OnCommandSent(SftpCommandSentEventArgs e)
		{
			if (_commandSent != null)
			{
				_commandSent(this, e);
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="OnStateChanged"]/*' />
		protected virtual void OnStateChanged(SftpStateChangedEventArgs e)
		{
			if (_stateChanged != null)
			{
				_stateChanged(this, e);
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="OnTransferProgress"]/*' />
		protected virtual void OnTransferProgress(SftpTransferProgressEventArgs e)
		{
			if (_transferProgress != null)
			{
				_transferProgress(this, e);
			}
		}

		/// <summary>
		/// Session events are re-raised with this object as sender, so subscribers see the Sftp
		/// instance rather than the SshSession.
		/// </summary>
		private void OnSessionBannerReceived(Object sender, SshMessageEventArgs e)
		{
			if (_bannerReceived != null)
			{
				_bannerReceived(this, e);
			}
		}

		private void OnSessionFingerprintCheck(Object sender, SshFingerprintEventArgs e)
		{
			// With no FingerprintCheck subscriber the server key is accepted automatically. With
			// one, the handler's e.Accept decides.
			if (_fingerprintCheck != null)
			{
				_fingerprintCheck(this, e);
			}
			else
			{
				e.Accept = true;
			}
		}

		private void OnSessionAuthenticationRequest(Object sender, SshAuthenticationRequestEventArgs e)
		{
			if (_authenticationRequest != null)
			{
				_authenticationRequest(this, e);
			}
		}

		/// <summary>
		/// Called by the protocol session for each outgoing request. Read and write data packets
		/// are logged at Debug and every other request at Info, so raising the writer's level hides
		/// bulk transfer traffic. The level test avoids building the message text for entries that
		/// would be filtered.
		/// </summary>
		internal void ReportCommandSent(wWGvS.SftpMessage message)
		{
			if (LogWriter != null)
			{
				var level = (message is wWGvS.SftpReadPacket || message is wWGvS.SftpWritePacket) ? LogLevel.Debug : LogLevel.Info;
				if (LogWriter.Level <= level)
				{
					Log(level, Rebex.Net.LogArea.Command, message.ToString());
				}
			}

			if (_commandSent != null)
			{
				_commandSent(this, new SftpCommandSentEventArgs(message.ToString()));
			}
		}

		/// <summary>
		/// Classifies a response by the type of request that caused it. An Ok status to a write and
		/// a data packet to a read are logged at Debug; every other response, including errors to
		/// reads and writes, is logged at Info. The early return skips formatting when nobody
		/// listens.
		/// </summary>
		internal void ReportResponseRead(Type requestType, wWGvS.SftpMessage response)
		{
			if (LogWriter == null && _responseRead == null)
			{
				return;
			}

			var logLevel = LogLevel.Info;
			if (requestType == typeof(wWGvS.SftpWritePacket))
			{
				var packet = (response as wWGvS.StatusMessage);
				if (packet.Code == (uint)Rebex.Net.Protocols.SftpStatusCode.Ok)
				{
					logLevel = LogLevel.Debug;
				}
			}
			else if (requestType == typeof(wWGvS.SftpReadPacket))
			{
				if (response is wWGvS.SftpDataPacket)
				{
					logLevel = LogLevel.Debug;
				}
			}

			if (LogWriter != null && LogWriter.Level <= logLevel)
			{
				Log(logLevel, Rebex.Net.LogArea.Response, response.ToString());
			}

			if (_responseRead != null)
			{
				_responseRead(this, new SftpResponseReadEventArgs(response.ToString()));
			}
		}

		internal void Log(LogLevel level, Rebex.Net.LogArea area, string message, byte[] buffer, int offset, int length)
		{
			// Entries below the writer's threshold level are dropped before any work is done.
			if (LogWriter != null && LogWriter.Level <= level)
			{
				LogWriter.Write(level, base.GetType(), base.InstanceId, area.ToString(), message, buffer, offset, length);
			}
		}

		internal void Log(LogLevel level, Rebex.Net.LogArea area, string format, params object[] args)
		{
			if (LogWriter != null && LogWriter.Level <= level)
			{
				string s;
				// String.Format runs only when arguments are given, so a message containing braces
				// is logged verbatim when no arguments are passed.
				if (args == null || args.Length == 0)
				{
					s = format;
				}
				else
				{
					s = String.Format(format, args);
				}
				LogWriter.Write(level, base.GetType(), base.InstanceId, area.ToString(), s);
			}
		}

		/// <summary>
		/// Limits progress events to roughly one per 100 ms and keeps a smoothed speed in the
		/// caller's ref variables. bytesPerSecond starts at 0. The first sample stores -1, reported
		/// as 0, and the second sample replaces it outright; later samples are mixed in as (7 × old
		/// + new) / 8. Example: with old 8000, 1200 more bytes after 100 ms give a new sample of
		/// 12000 and an average of (56000 + 12000) / 8 = 8500.
		/// </summary>
		private void RaiseTransferProgress(object id, SftpTransferState state, bool force, long bytesTransferred, long bytesTotal, string remotePath,
			string localPath, ref long lastReportedBytes, ref long bytesPerSecond, ref int lastTick)
		{
			if (_transferProgress == null)
			{
				return;
			}

			// Bytes since the last accepted report, also passed in the event. When no new bytes
			// arrived, the timing logic is skipped and the event is raised anyway.
			int dif = (int)(bytesTransferred - lastReportedBytes);
			if (dif > 0)
			{
				int cur = Environment.TickCount;
				int elapsed = cur - lastTick;

				// skip update if elapsed less then 100ms (unless forced otherwise)
				if (elapsed < 100)
				{
					// A forced event, used when a transfer ends, is raised even inside the 100 ms
					// window, but it does not update the speed or the last reported position.
					if (!force)
					{
						return;
					}
				}
				else
				{
					lastTick = cur;
					lastReportedBytes = bytesTransferred;

					long newSpeed = dif;
					// Sample speed in bytes per second: dif bytes over elapsed milliseconds,
					// multiplied by 1000.
					newSpeed = (newSpeed * 1000) / elapsed;

					// calculate moving average (with 8 last values weighted)
					if (bytesPerSecond <= 0)
					{
						// if no value yet or last was zero, set without average
						if (bytesPerSecond == 0)
						{
							newSpeed = -1; // display as N/A
						}
						bytesPerSecond = newSpeed;
					}
					else
					{
						bytesPerSecond = ((bytesPerSecond * 7) + newSpeed) / 8;
					}
				}
			}

			// Negative speeds, including the -1 placeholder, are reported as 0.
			_transferProgress(this, new SftpTransferProgressEventArgs(id, state, remotePath, localPath, bytesTotal, force, bytesTransferred, dif, (bytesPerSecond > 0) ? bytesPerSecond : 0));
		}

		/// <summary>
		/// Joins a relative path to _currentPath and strips trailing slashes; "." and ".." segments
		/// pass through unchanged. Examples: "a/b/" with current "/home/u" gives "/home/u/a/b"; "x"
		/// with current "/" gives "/x"; "//" trims to empty and becomes "/". An empty input yields
		/// the current directory.
		/// </summary>
		private string GetAbsolutePath(string path)
		{
			if (path.StartsWith("/"))
			{
				if (path.Length == 1) return path;
			}
			else if (_currentPath == "/")
			{
				path = "/" + path;
			}
			else
			{
				path = _currentPath + '/' + path;
			}
			path = path.TrimEnd('/');
			if (path.Length == 0) return "/";
			return path;
		}

		/// <summary>
		/// Fallback for brands whose realpath request gave no answer. The path is expanded as a
		/// local path with Path.GetFullPath, everything up to the volume separator is dropped, and
		/// backslashes become slashes; for example "C:\data\x" becomes "/data/x". Relative inputs
		/// therefore depend on the local process's current directory. Without a volume separator
		/// the argument is returned unchanged.
		/// </summary>
		private string GetRemotePathFromLocal(string path)
		{
			string win = Path.GetFullPath(path);
			int colon = win.IndexOf(System.IO.Path.VolumeSeparatorChar);
			if (colon < 0)
			{
				return path;
			}

			colon++;
			win = win.Substring(colon, win.Length - colon);
			win = win.Replace(@"\", "/");
			if (!win.StartsWith("/"))
			{
				win = "/" + win;
			}

			return win;
		}

		/// <summary>
		/// Asks the server to canonicalise the path. When it gives null, three listed brands fall
		/// back to a locally derived path and every other brand gets a "No such directory" error.
		/// The result loses trailing slashes, and an empty result maps back to "/".
		/// </summary>
		private string GetRealDirectoryPath(string path)
		{
			string full = _ftp.GetRealPath(path);

			if (full == null)
			{
				switch (_serverBrand)
				{
					case Rebex.Net.SftpServerBrand.CoreFTP:
					case Rebex.Net.SftpServerBrand.ModSftp:
					case Rebex.Net.SftpServerBrand.AxwaySecureTransport:
						full = GetRemotePathFromLocal(path);
						break;
					default:
						throw new SftpException(NoSuchFileStatus, "No such directory.");
				}
			}

			full = full.TrimEnd('/');
			if (full.Length == 0) full = "/";
			return full;
		}

		private void SetState(SftpState state)
		{
			// StateChanged fires only on a real change. The method takes no lock; Dispose sets
			// Disposed itself under _sync.
			if (_state == state)
			{
				return;
			}

			SftpState old = _state;
			_state = state;

			OnStateChanged(new SftpStateChangedEventArgs(old, state));
		}

		private void EnsureConnected()
		{
			// Disposal is tested first, so a disposed object always reports
			// ObjectDisposedException rather than "not connected".
			if (_state == SftpState.Disposed)
			{
				throw new ObjectDisposedException(Name);
			}

			if (!_connected)
			{
				throw new InvalidOperationException("Not connected to the server.");
			}
		}

		private void EnsureAuthenticated()
		{
			// Called under _sync by every remote operation before it copies _ftp.
			if (_state == SftpState.Disposed)
			{
				throw new ObjectDisposedException(Name);
			}

			if (_ftp == null)
			{
				throw new InvalidOperationException("Not authenticated to the server.");
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Sftp"/> class.
		/// </summary>
		public Sftp()
		{
			// Rejects the Compact Framework platform, fills the shared invalid-character table on
			// first use, and starts from the fully reset connection fields that Cleanup sets.
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				throw new NotSupportedException("This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.");
			}

			if (InvalidLocalPathChars == null)
				InvalidLocalPathChars = Path.GetInvalidPathChars();

			Cleanup();
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Dispose"]/*' />
		public void Dispose()
		{
			// SuppressFinalize keeps the finalizer from running Dispose(false) a second time after
			// an explicit dispose.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Dispose"]/*' />
		protected virtual void Dispose(bool disposing)
		{
			SftpState old;
			// The switch to Disposed is made under _sync, so only the first Dispose call raises
			// StateChanged.
			lock (_sync)
			{
				old = _state;
				if (old != SftpState.Disposed)
				{
					_state = SftpState.Disposed;
				}
			}
			if (old != SftpState.Disposed)
			{
				OnStateChanged(new SftpStateChangedEventArgs(old, SftpState.Disposed));
			}
			// When disposing explicitly, Disconnect_s closes the channel, session and socket;
			// because the state is already Disposed, it skips Cleanup and the Disconnected state.
			// From the finalizer only the fields are cleared, and no other managed object is
			// touched.
			if (disposing)
			{
				// Dispose managed resources.
				Disconnect_s();
			}
			else
			{
				Cleanup();
			}
		}

		private void Disconnect_s()
		{
			// Shuts down in order: the sftp channel (skipped for three listed brands), the SSH
			// session if this object created it, then any socket from Bind(ISocket). Errors in the
			// first two steps are only logged, so the socket close and the state reset always run.
			try
			{
				// These brands get no explicit channel close request.
				switch (_serverBrand)
				{
					case Rebex.Net.SftpServerBrand.WeOnlyDo1:
					case Rebex.Net.SftpServerBrand.WeOnlyDo2:
					case Rebex.Net.SftpServerBrand.ShellFtp:
						break;
					default:
						{
							SshChannel ch = _channel;
							if (ch != null)
							{
								ch.Close();
							}
						}
						break;
				}

				if (_ownsSession)
				{
					SshSession session = _session;
					if (session != null)
					{
						session.Close();
					}
				}
			}
			catch (Exception ex)
			{
				Log(LogLevel.Error, Rebex.Net.LogArea.Info, "Error while shutting down the SSH session: {0}", ex);
			}

			ISocket socket = _socket;
			if (socket != null)
			{
				socket.Close();
			}

			_connected = false;

			// After Dispose the fields are left as they are and no Disconnected event follows the
			// Disposed one.
			if (_state != SftpState.Disposed)
			{
				Cleanup();
				SetState(SftpState.Disconnected);
			}
		}

		#region Exception conversions

		private Exception ConvertException(ProxySocketException ex)
		{
			// Maps proxy socket failures to matching SftpExceptionStatus values, with anything
			// unlisted becoming SocketError. Unlike the other overloads, it leaves the connection
			// state untouched.
			HandleException(ex);

			SftpExceptionStatus code;
			switch (ex.Status)
			{
				case ProxySocketExceptionStatus.ConnectFailure:
					code = SftpExceptionStatus.ConnectFailure;
					break;
				case ProxySocketExceptionStatus.NameResolutionFailure:
					code = SftpExceptionStatus.NameResolutionFailure;
					break;
				case ProxySocketExceptionStatus.ProxyNameResolutionFailure:
					code = SftpExceptionStatus.ProxyNameResolutionFailure;
					break;
				case ProxySocketExceptionStatus.ConnectionClosed:
					code = SftpExceptionStatus.ConnectionClosed;
					break;
				default:
					code = SftpExceptionStatus.SocketError;
					break;
			}
			return new SftpException(ex.Message, ex, code);
		}

		private Exception ConvertException(SshException ex)
		{
			// SSH errors tear the connection down through Disconnect_s before being wrapped, so
			// the caller must Connect again afterwards.
			HandleException(ex);
			Disconnect_s();
			return new SftpException(ex);
		}

		private Exception ConvertException(SocketException ex)
		{
			// Socket errors likewise disconnect before being wrapped as SocketError.
			HandleException(ex);
			Disconnect_s();
			return new SftpException(ex.Message, ex, SftpExceptionStatus.SocketError);
		}

		/// <summary>
		/// Logs the error. If the object was disposed while the operation ran, the error is
		/// replaced by an OperationFailure SftpException that says so, unless it already is an
		/// ObjectDisposedException. Because this method can throw, a caller's following rethrow
		/// runs only for objects that are not disposed.
		/// </summary>
		private void HandleException(Exception ex)
		{
			if (LogWriter != null)
			{
				Log(LogLevel.Error, Rebex.Net.LogArea.Info, ex.ToString());
			}

			if (_state == SftpState.Disposed && !(ex is ObjectDisposedException))
			{
				throw new SftpException("Sftp object was disposed while an operation was in progress.", ex, SftpExceptionStatus.OperationFailure);
			}
		}

		#endregion

		private void Cleanup()
		{
			// Resets every connection field and the base class ServerName, ServerPort and
			// UserName. It closes nothing, so callers close the channel, session and socket before
			// calling it.
			lock (_sync)
			{
				_session = null;
				_ownsSession = false;
				_socket = null;
				_connected = false;
				_channel = null;
				_channelThrottle = null;
				_ftp = null;
				_connecting = false;
				_currentPath = null;
				_serverBrand = Rebex.Net.SftpServerBrand.Unknown;

				ServerName = null;
				ServerPort = 0;
				UserName = null;

				_serverType = SftpServerType.Unknown;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/dtor[@name="Sftp"]/*' />
		~Sftp()
		{
			Dispose(false);
		}

		#region Async framework

		private IAsyncResult BeginOperation(AsyncCallback callback, object state, MethodInfo method, params object[] parameters)
		{
			// Starts the method described by method on this instance as a background operation. A
			// null argument array is replaced by a one-element array.
			if (parameters == null)
			{
				parameters = new object[1];
			}

			var operation = new wWGvS.AsyncMethodResult(this, method, callback, state, parameters);
			operation.Start();
			return operation;
		}

		private object EndOperation(IAsyncResult asyncResult, MethodBase methodBase)
		{
			// Waits through End and turns an exception result into a thrown SftpException: an
			// SftpException is rewrapped, and anything else becomes AsyncError with the original
			// as inner exception.
			var operation = asyncResult as wWGvS.AsyncMethodResult;
			var method = methodBase as MethodInfo;

			object result = operation.End(this, method);

			Exception ex = result as Exception;
			if (ex != null)
			{
				SftpException sex = ex as SftpException;
				if (sex != null)
				{
					throw new SftpException(sex);
				}
				else
				{
					throw new SftpException("Asynchronous call exception.", ex, SftpExceptionStatus.AsyncError);
				}
			}

			return result;
		}

		private IAsyncResult BeginOperation(AsyncCallback callback, object state, string name, Delegate invoke, AbortSignal signal, params object[] parameters)
		{
			if (parameters == null)
			{
				parameters = new object[1];
			}

			// The signal is registered before the operation starts, so AbortTransfer can reach it
			// as soon as Begin returns. If creating or starting the operation throws, the finally
			// block undoes the registration.
			lock (_transfers)
			{
				_transfers.Add(signal);
			}

			bool ok = false;
			try
			{
				var operation = new TransferOperation(signal, name, invoke, callback, state, parameters);
				operation.Start();
				ok = true;
				return operation;
			}
			finally
			{
				if (!ok)
				{
					lock (_transfers)
					{
						_transfers.Remove(signal);
					}
				}
			}
		}

		private object EndOperation(IAsyncResult asyncResult, string name)
		{
			var operation = asyncResult as TransferOperation;
			// Checks that asyncResult came from the Begin method with the same name. For example,
			// a GetFile result passed to EndPutFile throws ArgumentException naming EndPutFile and
			// BeginPutFile.
			if (operation == null || operation.Name != name)
			{
				throw new ArgumentException("The IAsyncResult object supplied to End" + name + " was not returned from the corresponding Begin" + name + " method on this class.", "asyncResult");
			}

			object result = operation.End();

			// The signal is removed only after End returns, so AbortTransfer can still flag the
			// operation while the caller waits.
			lock (_transfers)
			{
				_transfers.Remove(operation.Signal);
			}

			Exception ex = result as Exception;
			if (ex != null)
			{
				SftpException sex = ex as SftpException;
				if (sex != null)
				{
					throw new SftpException(sex);
				}
				else
				{
					throw new SftpException("Asynchronous call exception.", ex, SftpExceptionStatus.AsyncError);
				}
			}

			return result;
		}
		#endregion

		#region Actions

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="AbortTransfer"]/*' />
		public void AbortTransfer(object state)
		{
			// Flags every registered operation whose AbortSignal.State is the same object as
			// state, compared by reference; null flags all of them, including synchronous calls,
			// whose state is null. Workers read the flag only between blocks or list items, so an
			// operation stops at its next check with OperationAborted.
			bool found = false;
			lock (_sync)
			{
				foreach (AbortSignal each in _transfers)
				{
					if (state == null || each.State == state)
					{
						Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Operation [{0}] scheduled to abort.", each.Id);
						each.Aborting = true;
						found = true;
					}
				}
			}
			if (!found)
			{
				Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Not aborting, state not found.");
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="AbortTransfer"]/*' />
		public void AbortTransfer()
		{
			AbortTransfer(null);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Connect"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Connect_Params"]/*' />
		public void Connect(string serverName)
		{
			Connect(serverName, DefaultPort);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Connect"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Connect_Params"]/*' />
		public void Connect(string serverName, int serverPort)
		{
			Connect(serverName, serverPort, null);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Connect"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Connect_Params"]/*' />
		public void Connect(string serverName, int serverPort, SshParameters parameters)
		{
			// Host and port are validated before any lock is taken, so bad arguments never change
			// state.
			if (serverName == null)
			{
				throw new ArgumentNullException("serverName", "Hostname cannot be null.");
			}

			// Surrounding whitespace is dropped, and the trimmed name is what ServerName later
			// holds.
			serverName = serverName.Trim();
			if (serverName.Length == 0)
			{
				throw new ArgumentException("Hostname cannot be empty.", "serverName");
			}

			if (!ProxySocket.IsValidHost(serverName))
			{
				throw new ArgumentException("Hostname is invalid.", "serverName");
			}

			if (serverPort < 1 || serverPort > 65535)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");
			}

			try
			{
				// _connecting is claimed under the lock so two concurrent Connect calls cannot
				// both proceed; the finally block always releases it.
				lock (_sync)
				{
					if (_state == SftpState.Disposed)
					{
						throw new ObjectDisposedException(Name);
					}

					if (_connecting)
					{
						throw new InvalidOperationException("Already connecting to the server.");
					}

					_connecting = true;
				}

				// This check comes after _connecting is claimed, so the finally block still clears
				// the flag when it fails.
				if (_connected)
				{
					throw new InvalidOperationException("Already connected to the server.");
				}

				SetState(SftpState.Connecting);

				// Without a configured factory the connection goes through a fresh Proxy, and the
				// "Using proxy" line is skipped.
				var factory = _factory;
				if (factory == null)
				{
					factory = new Proxy();
				}

				Log(
					LogLevel.Info, Rebex.Net.LogArea.Info, "Connecting to {0}:{1} using {2} {3}.", serverName, serverPort,
					Name, base.GetType().Assembly.GetName().Version);

				if (_factory != null)
				{
					Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Using proxy {0}.", _factory);
				}

				var socket = factory.CreateSocket();

				// Large socket buffers are applied only when the factory produced a ProxySocket.
				if ((_options & SftpOptions.UseLargeBuffers) != 0)
				{
					var ps = socket as ProxySocket;
					if (ps != null)
					{
						ps.SendBufferSize = 262144; // 256k
						ps.ReceiveBufferSize = 4194304; // 4M
					}
				}

				socket.Timeout = _timeout;
				socket.Connect(serverName, serverPort);

				// Banner and fingerprint handlers are attached before Negotiate so events raised
				// during the handshake reach this object's subscribers. The authentication handler
				// is attached only if someone is already subscribed, matching the add and remove
				// logic of AuthenticationRequest.
				var session = new SshSession(socket);
				session.BannerReceived += OnSessionBannerReceived;
				session.FingerprintCheck += OnSessionFingerprintCheck;
				if (_authenticationRequest != null)
				{
					session.AuthenticationRequest += OnSessionAuthenticationRequest;
				}

				if (LogWriter != null)
				{
					session.LogWriter = new cfDEPv.PrefixLogWriter(LogWriter, base.GetType(), base.InstanceId, null);
				}

				session.Timeout = _timeout;
				session.Parameters = parameters;
				session.Encoding = _encoding;

				// Two SftpOptions flags are translated to their SshOptions counterparts before
				// Negotiate runs.
				if ((_options & SftpOptions.WaitForServerWelcomeMessage) != 0)
				{
					session.Options |= SshOptions.WaitForServerIdentification;
				}

				if ((_options & SftpOptions.UseSmallPackets) != 0)
				{
					session.Options |= SshOptions.UsePacketPadding;
				}

				session.Negotiate();

				// The session is published to the fields only after negotiation succeeded.
				_session = session;
				_ownsSession = true;
				_connected = true;

				Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Server: {0}", session.ServerIdentification);
				Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Fingerprint: {0}", session.Fingerprint);
				Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Cipher info: {0}", session.Cipher);

				// Needs the identification string from the finished negotiation, and must run
				// before login, because OpenSftpChannel uses the brand to guess the server type.
				DetectServerBrand();

				ServerName = serverName;
				ServerPort = serverPort;

				SetState(SftpState.Connected);
			}
			catch (ProxySocketException psocEx)
			{
				throw ConvertException(psocEx);
			}
			catch (SocketException sockEx)
			{
				throw ConvertException(sockEx);
			}
			catch (SshException sshEx)
			{
				throw ConvertException(sshEx);
			}
			catch (Exception ex)
			{
				// Any other failure disconnects, lets HandleException log it or replace it after
				// disposal, and rethrows the original exception.
				Disconnect_s();
				HandleException(ex);
				throw;
			}
			finally
			{
				lock (_sync)
				{
					_connecting = false;
				}
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Disconnect"]/*' />
		public void Disconnect()
		{
			// Holding _sync keeps a disconnect from interleaving with the locked sections of
			// Login, Bind and the other operations.
			lock (_sync)
			{
				Disconnect_s();
			}
		}

		private void DetectServerBrand()
		{
			// Substring tests run in a fixed order and the first match wins. Within a family, the
			// versioned patterns come before that family's generic pattern, and in one family the
			// version-1 pattern precedes the general one. The two tests near the end compare the
			// whole string exactly instead of searching in it; anything unmatched becomes Unknown.
			string id = _session.ServerIdentification;

			if (id.IndexOf("sshlib: WinSSHD 4") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.BitVise34;
				return;
			}

			if (id.IndexOf("sshlib: WinSSHD 3") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.BitVise34;
				return;
			}

			if (id.IndexOf("sshlib: WinSSHD") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.BitVise5;
				return;
			}

			if (id.IndexOf("sshlib: GlobalScape") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.GlobalScapeOld;
				return;
			}

			if (id.IndexOf("sshlib GlobalSCAPE") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.GlobalScapeNew;
				return;
			}

			if (id.IndexOf("WeOnlyDo 1") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.WeOnlyDo1;
				return;
			}

			if (id.IndexOf("WeOnlyDo") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.WeOnlyDo2;
				return;
			}

			if (id.IndexOf("FTPshellSSH") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.ShellFtp;
				return;
			}

			if (id.IndexOf("-OpenSSH") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.OpenSsh;
				return;
			}

			if (id.IndexOf("WS_FTP") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.WsFtp;
				return;
			}

			if (id.IndexOf("CoreFTP") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.CoreFTP;
				return;
			}

			if (id.IndexOf("JSCAPE") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.JScape;
				return;
			}

			if (id.IndexOf("mod_sftp") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.ModSftp;
				return;
			}

			if (id.IndexOf("VShell") >= 0)
			{
				_serverBrand = Rebex.Net.SftpServerBrand.VShell;
				return;
			}

			if (id == "SSH-2.0-SSHD")
			{
				_serverBrand = Rebex.Net.SftpServerBrand.AxwaySecureTransport;
				return;
			}

			if (id == "SSH-2.0-0")
			{
				_serverBrand = Rebex.Net.SftpServerBrand.AxwaySecureTransport;
				return;
			}

			_serverBrand = Rebex.Net.SftpServerBrand.Unknown;
		}

		private void InitializeCurrentDirectory()
		{
			// Starts at "/" and, except for two listed brands, asks the server to resolve "." to
			// find the login directory. If the server gives no answer, "/" is kept. A trailing
			// slash is stripped, and an answer made only of slashes also leaves "/".
			_currentPath = "/";
			switch (_serverBrand)
			{
				case Rebex.Net.SftpServerBrand.WeOnlyDo1:
				case Rebex.Net.SftpServerBrand.WeOnlyDo2:
					break;
				default:
					string path = _ftp.GetRealPath(".");
					if (path == null)
					{
						Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Unable to determine current directory.", path);
						break;
					}

					Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Current directory is '{0}'.", path);
					path = path.TrimEnd('/');
					if (path.Length > 0)
					{
						_currentPath = path;
					}
					break;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login_Params"]/*' />
		public void Login(string userName, string password)
		{
			// This overload rejects a null password itself; the combined overload only requires a
			// password or a key.
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}

			Login(userName, password, null);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login_Params"]/*' />
		public void Login(string userName, SshPrivateKey privateKey)
		{
			if (privateKey == null)
			{
				throw new ArgumentNullException("privateKey");
			}

			Login(userName, null, privateKey);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login_Params"]/*' />
		public void Login(string userName, string password, SshPrivateKey privateKey)
		{
			// Shared by the password and key overloads. Either credential may be null, but not
			// both.
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			if (userName.Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "userName");
			}
			if (password == null && privateKey == null)
			{
				throw new ArgumentException("Either private key or password must be specified.");
			}

			// Authentication and channel setup run entirely under _sync. The Ready state is raised
			// only after the lock is released.
			lock (_sync)
			{
				try
				{
					// A Connect still in progress counts as not connected.
					if (_connecting)
					{
						throw new InvalidOperationException("Not connected to the server.");
					}

					// An existing channel or Bind(ISocket) socket means the protocol is already
					// set up.
					if (_channel != null || _socket != null)
					{
						throw new InvalidOperationException("Already authenticated to the server.");
					}

					_session.Authenticate(userName, password, privateKey);
					// UserName is taken from the session after authentication, not from the
					// argument.
					base.UserName = _session.UserName;

					OpenSftpChannel();
				}
				catch (SocketException sockEx)
				{
					throw ConvertException(sockEx);
				}
				catch (SshException sshEx)
				{
					throw ConvertException(sshEx);
				}
				catch (Exception ex)
				{
					// On any other failure the whole connection is closed, so a failed login
					// requires a new Connect.
					Disconnect_s();
					HandleException(ex);
					throw;
				}
			}
			SetState(SftpState.Ready);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Login_GSSAPI"]/*' />
		public void Login(SshGssApiCredentials credentials)
		{
			if (credentials == null)
			{
				throw new ArgumentNullException("credentials");
			}

			lock (_sync)
			{
				try
				{
					if (_state == SftpState.Disposed)
					{
						throw new ObjectDisposedException(Name);
					}
					if (_connecting)
					{
						throw new InvalidOperationException("Not connected to the server.");
					}
					if (_channel != null || _socket != null)
					{
						throw new InvalidOperationException("Already authenticated to the server.");
					}

					// The credentials are cloned, so filling in the target name does not change
					// the caller's object. The default target is the host name given to Connect.
					credentials = credentials.Clone();
					if (credentials.TargetName == null)
					{
						if (ServerName == null)
						{
							throw new InvalidOperationException("Target host name needs to be specified for GSSAPI authentication.");
						}
						credentials.TargetName = ServerName;
					}

					_session.Authenticate(credentials);
					UserName = _session.UserName;

					OpenSftpChannel();
				}
				catch (SocketException sockEx)
				{
					throw ConvertException(sockEx);
				}
				catch (SshException sshEx)
				{
					throw ConvertException(sshEx);
				}
				catch (Exception ex)
				{
					Disconnect_s();
					HandleException(ex);
					throw;
				}
			}
			SetState(SftpState.Ready);
		}

		private void OpenSftpChannel()
		{
			// Opens a session channel with a 128 KiB window, or 2 MiB with UseLargeBuffers. It
			// then starts the sftp subsystem, wraps the channel in a throttle that carries the
			// current speed limits, and creates the protocol session on top.
			int flpair = 0x20000; // channel window size
			if ((_options & SftpOptions.UseLargeBuffers) != 0)
				flpair = 0x200000;

			_channel = _session.OpenChannel(SshChannelType.Session, flpair);
			_channel.RequestSubsystem("sftp");
			_channelThrottle = new wWGvS.ThrottledChannel(_channel);
			_channelThrottle.MaxReadSpeed = _maxDownloadSpeed;
			_channelThrottle.MaxWriteSpeed = _maxUploadSpeed;

			_ftp = new wWGvS.SftpSession(this, _encoding, _serverBrand, _options);
			_ftp.Timeout = _timeout;

			SftpServerType eff;

			// A per-brand starting guess for the server type is handed to Initialize, which
			// returns the effective type. The switch only ever yields Windows or Unknown.
			switch (_serverBrand)
			{
				case Rebex.Net.SftpServerBrand.GlobalScapeOld:
					eff = SftpServerType.Windows;
					break;
				case Rebex.Net.SftpServerBrand.WeOnlyDo1:
				case Rebex.Net.SftpServerBrand.WeOnlyDo2:
				case Rebex.Net.SftpServerBrand.BitVise34:
				case Rebex.Net.SftpServerBrand.CoreFTP:
				case Rebex.Net.SftpServerBrand.GlobalScapeNew:
				case Rebex.Net.SftpServerBrand.BitVise5:
					eff = SftpServerType.Windows;
					break;
				case Rebex.Net.SftpServerBrand.OpenSsh:
					eff = SftpServerType.Unknown;
					break;
				default:
					eff = SftpServerType.Unknown;
					break;
			}

			eff = _ftp.Initialize(_channelThrottle, eff);

			// A ServerType set by the caller before login takes precedence over the detected
			// value.
			if (_serverType == SftpServerType.Unknown)
			{
				_serverType = eff;
			}

			// Must follow Initialize, because it sends a realpath request through _ftp.
			InitializeCurrentDirectory();
		}
		#endregion

		#region Bind/Create

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Bind_Session"]/*' />
		public void Bind(SshSession session)
		{
			// Reuses a session authenticated elsewhere. _ownsSession stays false, so a later
			// disconnect closes only this object's channel and leaves the session running.
			if (session == null)
			{
				throw new ArgumentNullException("session");
			}

			if (!session.Authenticated)
			{
				throw new InvalidOperationException("Not authenticated to the server.");
			}

			lock (_sync)
			{
				try
				{
					if (_state == SftpState.Disposed)
					{
						throw new ObjectDisposedException(Name);
					}

					// Refuses while a connection, a running Connect, a channel or a socket already
					// exists.
					if (_connected || _connecting || _channel != null || _socket != null)
					{
						throw new InvalidOperationException("Already connected to the server.");
					}

					_session = session;
					_ownsSession = false;

					_connected = true;

					ServerName = session.ServerName;
					ServerPort = session.ServerPort;
					UserName = session.UserName;

					// Brand detection runs here because Connect, which normally does it, was
					// skipped.
					DetectServerBrand();
					OpenSftpChannel();
				}
				catch (SocketException sockEx)
				{
					throw ConvertException(sockEx);
				}
				catch (SshException sshEx)
				{
					throw ConvertException(sshEx);
				}
				catch (Exception ex)
				{
					Disconnect_s();
					HandleException(ex);
					throw;
				}
			}
			SetState(SftpState.Ready);
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Bind_Socket"]/*' />
		public void Bind(ISocket socket)
		{
			// Runs the protocol directly over a socket without SSH. The brand stays Unknown, and
			// no throttling channel is created, so the speed limits only shrink block sizes.
			// SshException has no separate catch here and goes through the general one.
			lock (_sync)
			{
				if (_state == SftpState.Disposed)
				{
					throw new ObjectDisposedException(Name);
				}

				if (_connected || _connecting)
				{
					throw new InvalidOperationException("Already connected to the server.");
				}

				try
				{
					_socket = socket;
					_connected = true;

					_ftp = new wWGvS.SftpSession(this, _encoding, Rebex.Net.SftpServerBrand.Unknown, _options);
					_ftp.Timeout = _timeout;

					SftpServerType eff = _ftp.Initialize(_socket);

					if (_serverType == SftpServerType.Unknown)
					{
						_serverType = eff;
					}

					InitializeCurrentDirectory();
				}
				catch (SocketException sockEx)
				{
					throw ConvertException(sockEx);
				}
				catch (Exception ex)
				{
					Disconnect_s();
					HandleException(ex);
					throw;
				}
			}
			SetState(SftpState.Ready);
		}
		#endregion

		#region File transfer (send/receive)

		/// <summary>
		/// Uploads from the stream's current position to remotePath starting at remoteOffset, and
		/// returns the number of bytes written to the remote file. It sends up to length bytes, or
		/// everything until the stream ends when length is -1. Writes are pipelined, and in finally
		/// all replies are collected and the handle is closed, even after an abort or error.
		/// </summary>
		internal long PutFileInternal(Rebex.Net.SftpOpenMode mode, AbortSignal signal, string remotePath, System.IO.Stream sourceStream, long remoteOffset, long length)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (sourceStream == null)
			{
				throw new ArgumentNullException("sourceStream", "Stream cannot be null.");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}
			if (length < -1)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("length", length, "Argument is out of range of valid values.");
			}

			string sourcePathForLogging = null;
			// Only file streams have a name to show in progress events; other streams report a
			// null local path.
			var input = sourceStream as FileStream;
			if (input != null)
			{
				sourcePathForLogging = input.Name;
			}

			bool allowAbort = false;
			wWGvS.SftpSession ftp;

			try
			{
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					// A null signal means a synchronous call. A private signal is registered so
					// AbortTransfer(null) can still stop the upload, and allowAbort records that
					// this method must unregister it.
					if (signal == null)
					{
						allowAbort = true;
						signal = new AbortSignal(null);
						_transfers.Add(signal);
					}
					// Resolved under the lock because it reads _currentPath.
					remotePath = GetAbsolutePath(remotePath);
				}

				// Write access is always added to whatever mode the caller passed.
				mode |= Rebex.Net.SftpOpenMode.Write;

				wWGvS.SftpHandle hndl = null;
				// When resuming at a non-zero offset without truncation, the existing file is
				// first opened without Create so its content is kept; one listed brand always
				// takes this route. If that open yields no handle, the file is opened again with
				// Create added.
				if ((mode & Rebex.Net.SftpOpenMode.Truncate) == 0 && remoteOffset > 0 || _serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeOld)
				{
					hndl = ftp.OpenFile(remotePath, mode, false);
				}

				if (hndl == null)
				{
					mode |= Rebex.Net.SftpOpenMode.Create;
					hndl = ftp.OpenFile(remotePath, mode, true);
				}

				int maxWriteRequests;
				// With DisableTransferQueue the limit is 0, so each write reply is awaited right
				// after its request, before the next block is read.
				if ((_options & SftpOptions.DisableTransferQueue) == 0)
				{
					maxWriteRequests = UploadQueueLength;
				}
				else
				{
					maxWriteRequests = 0;
					Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Request queuing disabled.");
				}

				var queue = new Queue();

				long bytesPerSecond = 0;
				int lastTick = Environment.TickCount;
				long lastReportedBytes = 0;

				// the progress total is based on the local stream, not on the remote file size
				long total;
				// Example: a seekable 10,000-byte stream positioned at 4,000 with length 5,000
				// gives a total of min(6,000, 5,000) = 5,000. Non-seekable streams, or
				// DisableProgressPercentage, report length as the total, which is -1 when unknown.
				if (sourceStream.CanSeek && (_options & SftpOptions.DisableProgressPercentage) == 0)
				{
					total = sourceStream.Length - sourceStream.Position;
					if (length >= 0)
					{
						total = Math.Min(total, length);
					}
				}
				else
				{
					total = length;
				}

				int maxBlockSize = UploadBufferSize;
				// UseSmallPackets caps each write request at 4096 bytes.
				if ((_options & SftpOptions.UseSmallPackets) != 0)
				{
					maxBlockSize = 4096;
				}

				// raise with total, but without time or anything magical
				RaiseTransferProgress(signal.State, SftpTransferState.Uploading, false, 0, total, remotePath, sourcePathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);

				try
				{
					long bytesWritten = 0;

					// one extra byte for the CR held back from the previous block in ASCII mode
					int bufferLength = maxBlockSize + 1;
					byte[] data = new byte[bufferLength];
					int l;
					// True when the previous block ended with a carriage return that was held back
					// to see whether a line feed follows.
					bool tempByte = false;

					while (true)
					{
						// check wanna abort
						lock (_sync)
						{
							if (signal.Aborting)
							{
								Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Aborting operation.");
								throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted, bytesWritten);
							}
						}

						l = maxBlockSize;

						// keep blocks small when the upload speed limit is low
						if (_maxUploadSpeed > 0 && _maxUploadSpeed < 1024)
						{
							// Example: a limit of 10 caps each block at 2,560 bytes.
							l = Math.Min(l, _maxUploadSpeed * 256); // 256 = 1024 / 4
						}

						int toRead = l;

						if (!tempByte)
						{
							if (length >= 0)
							{
								// With a length limit, never read past the requested count. toRead
								// may drop to 0, which ends the upload.
								toRead = (int)Math.Min(length - bytesWritten, toRead);
							}
							if (toRead > 0)
							{
								toRead = sourceStream.Read(data, 0, toRead);
							}
						}
						else
						{
							tempByte = false;
							if (length >= 0)
							{
								toRead = (int)Math.Min(length - bytesWritten, toRead);
							}

							// The held-back CR is placed at data[0] and the rest of the block is
							// read after it, so the CRLF scan below also sees a pair that was
							// split across two reads.
							data[0] = 13;
							if (toRead > 1)
							{
								toRead = 1 + sourceStream.Read(data, 1, toRead - 1);
							}

							// Nothing followed the held-back CR within the stream or the length
							// limit, so the CR is sent alone and toRead is set to 0 to finish.
							if (toRead <= 1)
							{
								// write the held back CR; the end of the data was reached
								uint srs = ftp.BeginWriteData(hndl, remoteOffset, data, 0, 1);
								queue.Enqueue(srs);
								bytesWritten++;
								remoteOffset++;

								RaiseTransferProgress(signal.State, SftpTransferState.Uploading, false, bytesWritten, total, remotePath, sourcePathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);
								toRead = 0;
							}
						}

						// A zero count marks the end of input. A forced progress event reports the
						// final count, and then finally collects the outstanding replies and
						// closes the handle before the count is returned.
						if (toRead == 0)
						{
							RaiseTransferProgress(signal.State, SftpTransferState.Uploading, true, bytesWritten, total, remotePath, sourcePathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);
							return bytesWritten;
						}

						// Line-ending conversion applies only to ASCII transfers to a server typed
						// Unix.
						if (_transferType == SftpTransferType.Ascii && _serverType == SftpServerType.Unix)
						{
							// replace CRLF pairs with LF
							for (int i = 1; i < toRead; i++)
							{
								// Each CRLF is collapsed by shifting the rest of the block left
								// over the CR. Afterwards the next pair tested is data[i] and
								// data[i+1], so no pair is skipped. Example: a, CR, LF, CR, LF, b
								// (6 bytes) becomes a, LF, LF, b (4 bytes).
								if (data[i] == 10 && data[i - 1] == 13)
								{
									Array.Copy(data, i, data, i - 1, toRead - i);
									toRead--;
								}
							}

							// if the last character is CR, check the next one first
							if (data[toRead - 1] == 13)
							{
								// A trailing CR is held back and sent at the start of the next
								// block. If it was the block's only byte, the loop reads again
								// immediately.
								tempByte = true;
								toRead--;

								if (toRead == 0)
								{
									continue;
								}
							}
						}

						// The request is sent without waiting, and its id joins the queue of
						// unanswered writes.
						uint rid = ftp.BeginWriteData(hndl, remoteOffset, data, 0, toRead);
						queue.Enqueue(rid);

						// wait for the oldest reply once the queue is full
						if (queue.Count > maxWriteRequests)
						{
							// With the default limit of 4, up to five requests are sent before the
							// oldest reply is awaited.
							rid = (uint)queue.Dequeue();
							ftp.EndWriteData(rid);
						}

						// Counts bytes sent to the server, which after CRLF conversion can be
						// fewer than the bytes consumed from the source.
						bytesWritten += toRead;
						remoteOffset += toRead;

						RaiseTransferProgress(signal.State, SftpTransferState.Uploading, false, bytesWritten, total, remotePath, sourcePathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);
					}
				}
				finally
				{
					// The private signal is removed first. Then the replies for all pending writes
					// are collected before the handle closes, so no request is left unanswered
					// when the method returns.
					if (allowAbort)
					{
						lock (_sync)
						{
							_transfers.Remove(signal);
						}
					}

					// wait for the remaining replies
					while (queue.Count > 0)
					{
						uint rid = (uint)queue.Dequeue();
						ftp.EndWriteData(rid);
					}

					ftp.CloseHandle(hndl, true);
				}
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Downloads remotePath from remoteOffset into outputStream, up to length bytes or to the
		/// end of the file when length is negative, and returns the number of bytes received. Read
		/// requests are pipelined; each ReadRequest carries the output target. The loop here only
		/// counts lengths and checks errors, and nothing in it writes to outputStream directly.
		/// </summary>
		internal long GetFileInternal(AbortSignal signal, string remotePath, System.IO.Stream outputStream, long remoteOffset, long length)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (outputStream == null)
			{
				throw new ArgumentNullException("outputStream", "Stream cannot be null.");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}

			string targetPathForLogging = null;
			var output = outputStream as FileStream;
			if (output != null)
			{
				targetPathForLogging = output.Name;
			}

			bool allowAbort = false;
			wWGvS.SftpSession ftp;

			try
			{
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					if (signal == null)
					{
						allowAbort = true;
						signal = new AbortSignal(null);
						_transfers.Add(signal);
					}
					remotePath = GetAbsolutePath(remotePath);
				}

				int maxReadRequests;
				if ((_options & SftpOptions.DisableTransferQueue) == 0)
				{
					maxReadRequests = DownloadQueueLength;
				}
				else
				{
					maxReadRequests = 0;
					Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Request queuing disabled.");
				}

				// ASCII transfers from a Unix-typed server enable line-ending conversion in the
				// output target.
				bool textModeConversion = (_transferType == SftpTransferType.Ascii && _serverType == SftpServerType.Unix);
				var target = new wWGvS.TransferOutputInfo(outputStream, textModeConversion);

				var queue = new Queue();

				long bytesPerSecond = 0;
				int lastTick = Environment.TickCount;
				long lastReportedBytes = 0;

				Rebex.Net.SftpOpenMode f = Rebex.Net.SftpOpenMode.Read;
				// UseReadWriteModeForDownloads adds the Exclusive flag to the read open mode.
				if ((_options & SftpOptions.UseReadWriteModeForDownloads) != 0)
				{
					f |= Rebex.Net.SftpOpenMode.Exclusive;
				}

				wWGvS.SftpHandle hndl = ftp.OpenFile(remotePath, f, true);

				long total = -1;
				// The remote size is requested only when someone listens to progress. Example:
				// size 1,000, offset 300 and length 500 give a total of min(700, 500) = 500. An
				// offset past the end gives -1, meaning unknown.
				if (_transferProgress != null && (_options & SftpOptions.DisableProgressPercentage) == 0)
				{
					var att = ftp.GetHandleAttributes(hndl, Rebex.Net.FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE, false);
					if (att != null)
					{
						total = att.Size - remoteOffset;
						if (total < 0)
						{
							total = -1;
						}
						else if (length >= 0)
						{
							total = Math.Min(total, length);
						}
					}
				}

				// raise with total, but without time or anything magical
				RaiseTransferProgress(signal.State, SftpTransferState.Downloading, false, 0, total, remotePath, targetPathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);

				try
				{
					// remoteOffset runs ahead of the received data as requests are sent. The
					// original offset bounds the range when a length is given.
					long remoteOffsetOriginal = remoteOffset;
					long bytesRead = 0;

					while (true)
					{
						int numberOfBytesToRequest = DownloadBufferSize;
						if ((_options & SftpOptions.UseLargeBuffers) != 0)
						{
							numberOfBytesToRequest = DownloadBufferSizeLarge;
						}

						// keep requests small when the download speed limit is low
						if (_maxDownloadSpeed > 0 && _maxDownloadSpeed < 1024)
						{
							numberOfBytesToRequest = Math.Min(numberOfBytesToRequest, _maxDownloadSpeed * 256);
						}

						// check wanna abort
						lock (_sync)
						{
							if (signal.Aborting)
							{
								Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Aborting operation.");
								target.Suspended = true; // don't write completions
								throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted, bytesRead);
							}
						}

						int toRead;
						if (length >= 0)
						{
							// do not request data beyond the requested length
							long remaining = remoteOffsetOriginal + length - remoteOffset;
							// Example: offset 0, length 70,000 and a block of 28,672 give requests
							// of 28,672, 28,672 and 12,656 bytes. After that toRead is 0 and the
							// loop only collects replies.
							toRead = (int)Math.Min(remaining, numberOfBytesToRequest);
						}
						else
						{
							// no length specified, read until the server runs out of data
							toRead = numberOfBytesToRequest;
						}

						// l counts requests in flight, including the one just sent. While it stays
						// below maxReadRequests another request goes out before any reply is read,
						// so the window fills to four. After that, each pass sends one request and
						// collects one reply.
						int l = queue.Count;
						if (toRead > 0)
						{
							wWGvS.ReadRequest rss = new wWGvS.ReadRequest(target, remoteOffset, toRead);
							ftp.BeginReadData(hndl, remoteOffset, toRead, rss);
							queue.Enqueue(rss);

							l++;
							remoteOffset += toRead;

							if (l < maxReadRequests) continue;
						}

						// the request window is full or the last responses are being read
						wWGvS.ReadRequest rri;
						if (l > 0)
						{
							rri = (wWGvS.ReadRequest)queue.Dequeue();
							// The reply length for the oldest request; 0 ends the download.
							toRead = ftp.GetReadLength(rri.RequestId);
						}
						else
						{
							rri = null;
							toRead = 0;
						}

						// Zero comes either from an empty reply or from having nothing in flight.
						// Either way a forced progress event is raised, and finally collects
						// whatever is still outstanding.
						if (toRead == 0)
						{
							RaiseTransferProgress(signal.State, SftpTransferState.Downloading, true, bytesRead, total, remotePath, targetPathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);
							return bytesRead;
						}
						else
						{
							bytesRead += toRead;
						}

						// rri is non-null here, because toRead is non-zero only after a dequeue.
						if (rri.Error != null)
						{
							throw rri.Error;
						}

						RaiseTransferProgress(signal.State, SftpTransferState.Downloading, false, bytesRead, total, remotePath, targetPathForLogging, ref lastReportedBytes, ref bytesPerSecond, ref lastTick);

						// a short read: drain the outstanding requests and continue right after the received data
						if (rri.Count != toRead)
						{
							// From here on each request is answered before the next is sent.
							// Example: with requests at 0, 28,672, 57,344 and 86,016, if the first
							// returns 20,000 bytes, the other three are collected and the next
							// request starts at 20,000.
							maxReadRequests = 0;
							remoteOffset = rri.RemoteOffset + toRead;
							while (queue.Count > 0)
							{
								rri = (wWGvS.ReadRequest)queue.Dequeue();
								ftp.GetReadLength(rri.RequestId);
								if (rri.Error != null)
								{
									throw rri.Error;
								}
							}

							target.Suspended = false;
						}
					}
				}
				finally
				{
					// The handle is closed only after every outstanding read reply has been
					// collected, including after an abort.
					if (allowAbort)
					{
						lock (_sync)
						{
							_transfers.Remove(signal);
						}
					}

					while (queue.Count > 0)
					{
						Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Waiting for {0} outstanding read requests to arrive.", queue.Count);
						wWGvS.ReadRequest rri = (wWGvS.ReadRequest)queue.Dequeue();
						ftp.GetReadLength(rri.RequestId);
					}

					ftp.CloseHandle(hndl, true);
				}
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}
		#endregion

		#region Directory operations
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="Rename"]/*' />
		public void Rename(string fromPath, string toPath)
		{
			if (fromPath == null)
			{
				throw new ArgumentNullException("fromPath", "Path cannot be null.");
			}
			if (fromPath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "fromPath");
			}
			if (fromPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "fromPath");
			}
			if (toPath == null)
			{
				throw new ArgumentNullException("toPath", "Path cannot be null.");
			}
			if (toPath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "toPath");
			}
			if (toPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "toPath");
			}

			// Both paths are resolved against the current directory under the lock, and the rename
			// request itself runs outside it.
			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					fromPath = GetAbsolutePath(fromPath);
					toPath = GetAbsolutePath(toPath);
				}

				ftp.RenameFile(fromPath, toPath);
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		private SftpItem OpenDirectory(wWGvS.SftpSession ftp, string path, Regex mask, out wWGvS.SftpHandle handle)
		{
			// For one brand the path is canonicalised first, and an unresolvable path fails
			// immediately.
			if (_serverBrand == Rebex.Net.SftpServerBrand.WsFtp)
			{
				path = ftp.GetRealPath(path);
				if (path == null) throw new SftpException(NoSuchFileStatus, "No such directory.");
			}

			wWGvS.StatusMessage errRsp;
			// On success the handle is set and null is returned. Otherwise, when no mask is in
			// use, the path is checked as a file, and a file item is returned with a null handle
			// so a listing of one file works. In every other case the server's error from the open
			// is thrown.
			handle = ftp.OpenDirectory(path, false, out errRsp);
			if (handle != null) return null;

			// the path might be a single file
			if (mask == null)
			{
				wWGvS.StatusMessage errItm;
				SftpItem item = ftp.GetAttributes(path, true, false, false, _serverType, Rebex.Net.FxpAttributeFlags.None, out errItm);
				if (item != null && item.IsFile)
				{
					return item;
				}
			}

			throw new SftpException(errRsp);
		}

		private bool ProcessListItem(out bool abort, string name, SftpItem item, string rawLine, SftpListItemReceivedEventHandler handler, AbortSignal signal, Regex mask)
		{
			// Applies the abort check, the mask and the ListItemReceived handler to one entry. The
			// out value abort tells the caller to leave the item out; it is true when the mask
			// does not match or the handler set Ignored. The return value is false only when the
			// handler set Aborted, which stops the listing after this item. A masked-out entry
			// never reaches the handler.
			if (signal != null)
			{
				lock (_sync)
				{
					if (signal.Aborting)
					{
						Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Aborting operation.");
						throw new SftpException("The operation was aborted.", SftpExceptionStatus.OperationAborted);
					}
				}
			}

			if (mask != null && !mask.IsMatch(name))
			{
				abort = true;
				return true;
			}

			if (handler != null)
			{
				SftpListItemReceivedEventArgs ee = new SftpListItemReceivedEventArgs(rawLine, item);
				handler(this, ee);
				abort = ee.Ignored;
				if (ee.Aborted) return false;
			}
			else
			{
				abort = false;
			}
			return true;
		}

		internal SftpItemCollection GetListInternal(string path, Regex mask, AbortSignal signal)
		{
			wWGvS.SftpSession ftp;
			bool allowAbort = false;

			try
			{
				// A null path lists the current directory.
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					if (signal == null)
					{
						allowAbort = true;
						signal = new AbortSignal(null);
						_transfers.Add(signal);
					}

					if (path == null)
					{
						path = _currentPath;
					}
					else
					{
						path = GetAbsolutePath(path);
					}
				}

				SftpItemCollection result = new SftpItemCollection();

				// The handler list is read once, so subscribers added or removed during the
				// listing do not affect it.
				SftpListItemReceivedEventHandler listItemReceived = _listItemReceived;

				wWGvS.SftpHandle hndl;
				SftpItem item = OpenDirectory(ftp, path, mask, out hndl);
				if (hndl == null)
				{
					// With no handle, the path named a single file. It goes through the handler
					// without an abort check or mask and is returned alone, or an empty collection
					// is returned if the handler ignored it.
					if (item != null)
					{
						bool abort;
						ProcessListItem(out abort, item.Name, item, item.LongName, listItemReceived, null, null);
						if (!abort) result.AddIfMissing(item);
					}
					return result;
				}

				bool allowContinue;

				try
				{
					allowContinue = true;
					while (allowContinue)
					{
						// Each call returns one batch of entries, and null marks the end of the
						// directory.
						SftpItem[] itemz = ftp.ReadDirectory(hndl);
						if (itemz == null)
						{
							break;
						}

						for (int i = 0; i < itemz.Length; i++)
						{
							item = itemz[i];
							if (item.Name == ".") continue;
							if (item.Name == "..") continue;

							// Entries from three brands are adjusted before filtering, the same
							// way GetInfo adjusts them.
							if (_serverBrand == Rebex.Net.SftpServerBrand.WeOnlyDo1 || _serverBrand == Rebex.Net.SftpServerBrand.WeOnlyDo2 || _serverBrand == Rebex.Net.SftpServerBrand.CoreFTP)
							{
								item.AdjustForServer(_serverBrand);
							}

							bool abort;
							allowContinue = ProcessListItem(out abort, item.Name, item, item.LongName, listItemReceived, signal, mask);
							// AddIfMissing is used, so an entry already in the collection is not
							// added again.
							if (!abort) result.AddIfMissing(item);

							if (!allowContinue)
							{
								break;
							}
						}
					}
				}
				finally
				{
					if (allowAbort)
					{
						lock (_sync)
						{
							_transfers.Remove(signal);
						}
					}

					// The directory handle is closed even when a handler aborts or throws.
					ftp.CloseHandle(hndl, true);
				}

				return result;
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Like GetListInternal, but returns text lines built by FormatLongName rather than items,
		/// and refuses a path that turns out to be a single file. The handler receives each
		/// formatted line with a null item.
		/// </summary>
		internal string[] GetRawListInternal(string path, Regex mask, AbortSignal signal)
		{
			wWGvS.SftpSession ftp;
			bool allowAbort = false;

			try
			{
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					if (signal == null)
					{
						allowAbort = true;
						signal = new AbortSignal(null);
						_transfers.Add(signal);
					}

					if (path == null)
					{
						path = _currentPath;
					}
					else
					{
						path = GetAbsolutePath(path);
					}
				}

				SftpListItemReceivedEventHandler listItemReceived = _listItemReceived;

				wWGvS.SftpHandle hndl;
				SftpItem item = OpenDirectory(ftp, path, mask, out hndl);
				if (hndl == null)
				{
					throw new SftpException("Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.", SftpExceptionStatus.UnclassifiableError);
				}

				bool allowContinue;
				ArrayList result;

				try
				{
					result = new ArrayList();
					allowContinue = true;

					// One timestamp serves the whole listing, so all lines are formatted against
					// the same current time.
					DateTime currentTime = DateTime.Now;

					while (allowContinue)
					{
						SftpItem[] itemz = ftp.ReadDirectory(hndl);
						if (itemz == null)
						{
							break;
						}

						for (int i = 0; i < itemz.Length; i++)
						{
							item = itemz[i];
							if (item.Name == ".") continue;
							if (item.Name == "..") continue;

							string fete = item.FormatLongName(currentTime);

							bool abort;
							allowContinue = ProcessListItem(out abort, item.Name, null, fete, listItemReceived, signal, mask);
							if (!abort) result.Add(fete);

							if (!allowContinue)
							{
								break;
							}
						}
					}
				}
				finally
				{
					if (allowAbort)
					{
						lock (_sync)
						{
							_transfers.Remove(signal);
						}
					}

					ftp.CloseHandle(hndl, true);
				}
				return (string[])result.ToArray(typeof(string));
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Returns only entry names. The single-file case yields a one-element array, or an empty
		/// one if the handler ignored the item.
		/// </summary>
		internal string[] GetNameListInternal(string path, Regex mask, AbortSignal signal)
		{
			wWGvS.SftpSession ftp;
			bool allowAbort = false;

			try
			{
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					if (signal == null)
					{
						allowAbort = true;
						signal = new AbortSignal(null);
						_transfers.Add(signal);
					}

					if (path == null)
					{
						path = _currentPath;
					}
					else
					{
						path = GetAbsolutePath(path);
					}
				}

				SftpListItemReceivedEventHandler listItemReceived = _listItemReceived;

				wWGvS.SftpHandle hndl;
				SftpItem item = OpenDirectory(ftp, path, mask, out hndl);

				if (hndl == null)
				{
					if (item != null)
					{
						bool abort;
						ProcessListItem(out abort, item.Name, null, item.Name, listItemReceived, null, null);
						if (!abort)
						{
							return new string[] { item.Name };
						}
					}

					return new string[] { };
				}

				bool allowContinue;
				ArrayList result;

				try
				{
					result = new ArrayList();
					allowContinue = true;
					while (allowContinue)
					{
						SftpItem[] itemz = ftp.ReadDirectory(hndl);
						if (itemz == null)
						{
							break;
						}

						for (int i = 0; i < itemz.Length; i++)
						{
							item = itemz[i];
							if (item.Name == ".") continue;
							if (item.Name == "..") continue;

							bool abort;
							allowContinue = ProcessListItem(out abort, item.Name, null, item.Name, listItemReceived, signal, mask);
							if (!abort) result.Add(item.Name);

							if (!allowContinue)
							{
								break;
							}
						}
					}
				}
				finally
				{
					if (allowAbort)
					{
						lock (_sync)
						{
							_transfers.Remove(signal);
						}
					}

					ftp.CloseHandle(hndl, true);
				}

				return (string[])result.ToArray(typeof(string));
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="DeleteFile"]/*' />
		public void DeleteFile(string remotePath)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				ftp.RemoveFile(remotePath);
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="ChangeDirectory"]/*' />
		public void ChangeDirectory(string remotePath)
		{
			// An empty path is allowed: GetAbsolutePath turns it into the current directory.
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}

			try
			{
				wWGvS.StatusMessage statErrRspnse;
				SftpItem item;

				// The whole check, including its server requests, runs under _sync, and
				// _currentPath changes only after the target is confirmed to be a directory.
				lock (_sync)
				{
					EnsureAuthenticated();

					// "." returns before any request, leaving the directory as it is.
					if (remotePath == ".")
					{
						return;
					}

					remotePath = GetAbsolutePath(remotePath);

					// One brand gets the path without a trailing slash and all others get it with
					// one, before the server canonicalises it. GetRealDirectoryPath trims the
					// result again.
					if (_serverBrand == Rebex.Net.SftpServerBrand.WsFtp)
					{
						remotePath = remotePath.TrimEnd('/');
						if (remotePath.Length == 0)
						{
							remotePath = "/";
						}
					}
					else
					{
						if (!remotePath.EndsWith("/"))
						{
							remotePath += "/";
						}
					}

					remotePath = GetRealDirectoryPath(remotePath);

					// The canonical path is stat-ed. A result that is not a directory is reported
					// as "No such directory".
					item = _ftp.GetAttributes(remotePath, true, false, true, _serverType, Rebex.Net.FxpAttributeFlags.None, out statErrRspnse);
					if (item == null)
					{
						// some servers fail to stat directories; try to open the directory instead
						if (_serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeOld || _serverBrand == Rebex.Net.SftpServerBrand.AxwaySecureTransport)
						{
							Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Trying SSH_FXP_STAT problem workaround.");
							wWGvS.StatusMessage statpackerr;
							wWGvS.SftpHandle rootink = _ftp.OpenDirectory(remotePath, false, out statpackerr);
							if (rootink == null)
							{
								throw new SftpException(statErrRspnse);
							}
							else
							{
								_ftp.CloseHandle(rootink, false);
							}
						}
						else
						{
							throw new SftpException(statErrRspnse);
						}
					}
					else if (!item.IsDirectory)
					{
						throw new SftpException(NoSuchFileStatus, "No such directory.");
					}

					_currentPath = remotePath;
				}
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="CreateDirectory"]/*' />
		public string CreateDirectory(string remotePath)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					// Relative paths are joined here instead of through GetAbsolutePath, so
					// trailing slashes are kept when the request is sent. The return value is the
					// server's canonical path of the new directory, without a trailing slash.
					if (!remotePath.StartsWith("/"))
					{
						if (_currentPath.EndsWith("/"))
						{
							remotePath = _currentPath + remotePath;
						}
						else
						{
							remotePath = _currentPath + '/' + remotePath;
						}
					}
				}

				ftp.CreateDirectory(remotePath);

				return GetRealDirectoryPath(remotePath);
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="RemoveDirectory"]/*' />
		public void RemoveDirectory(string remotePath)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				ftp.RemoveDirectory(remotePath);
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="ResolveSymlink"]/*' />
		public string ResolveSymlink(string remotePath)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				// A null answer from the link read becomes a "No such directory" error. Trailing
				// slashes are stripped, so "/" or "//" come back as "/".
				remotePath = ftp.ReadLink(remotePath);
				if (remotePath == null)
				{
					throw new SftpException(NoSuchFileStatus, "No such directory.");
				}

				remotePath = remotePath.TrimEnd('/');
				if (remotePath.Length == 0)
				{
					remotePath = "/";
				}

				return remotePath;
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="GetInfo"]/*' />
		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="GetInfo_Params"]/*' />
		public SftpItem GetInfo(string remotePath, bool failIfNotFound)
		{
			// The public overload always follows symbolic links.
			return GetInfo(remotePath, failIfNotFound, true);
		}

		internal SftpItem GetInfo(string remotePath, bool failIfNotFound, bool followSymlinks)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				wWGvS.StatusMessage error;
				// Whether a missing path throws or yields null follows failIfNotFound. The fourth
				// argument is false only for one brand when failIfNotFound is false. Items from
				// three brands are adjusted before being returned.
				SftpItem item = ftp.GetAttributes(
					remotePath, followSymlinks, failIfNotFound, failIfNotFound || _serverBrand != Rebex.Net.SftpServerBrand.WeOnlyDo1, _serverType, Rebex.Net.FxpAttributeFlags.Supported4, out error);

				if (item != null)
				{
					if (_serverBrand == Rebex.Net.SftpServerBrand.WeOnlyDo1 || _serverBrand == Rebex.Net.SftpServerBrand.WeOnlyDo2 || _serverBrand == Rebex.Net.SftpServerBrand.CoreFTP)
					{
						item.AdjustForServer(_serverBrand);
					}
				}

				return item;
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="SetAttributes"]/*' />
		public void SetAttributes(string remotePath, SftpAttributes attributes)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				// The caller's attribute object is passed on as given.
				ftp.SetAttributes(remotePath, attributes);
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <include file='CS/Sftp.cs.xml' path='doc/method[@name="SetFileDateTime"]/*' />
		public void SetFileDateTime(string remotePath, DateTime newDateTime)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			// Two brands are refused with NotSupportedException before login is even checked.
			if (_serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeOld || _serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeNew)
			{
				throw new NotSupportedException("The requested operation is not supported.");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				// Only the modification time is set in the attributes sent.
				SftpAttributes newAttributes = new SftpAttributes();
				newAttributes.Modified = newDateTime;

				ftp.SetAttributes(remotePath, newAttributes);
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		internal System.IO.Stream GetStreamInternal(string remotePath, Rebex.Net.SftpOpenMode mode)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			try
			{
				wWGvS.SftpSession ftp;
				lock (_sync)
				{
					EnsureAuthenticated();
					ftp = _ftp;

					remotePath = GetAbsolutePath(remotePath);
				}

				// some servers need the append mode emulated by the stream
				bool preOpenWriteBadCallback = false;
				// Append handling by brand: one brand keeps Append; one has Append removed and the
				// stream is positioned at the end; three keep Append and also seek to the end.
				// Unlisted brands keep Append unchanged.
				if ((mode & Rebex.Net.SftpOpenMode.Append) != 0)
				{
					switch (_serverBrand)
					{
						case Rebex.Net.SftpServerBrand.BitVise5:
							break;
						case Rebex.Net.SftpServerBrand.VShell:
							mode &= ~Rebex.Net.SftpOpenMode.Append;
							preOpenWriteBadCallback = true;
							break;
						case Rebex.Net.SftpServerBrand.OpenSsh:
						case Rebex.Net.SftpServerBrand.GlobalScapeOld:
						case Rebex.Net.SftpServerBrand.GlobalScapeNew:
							preOpenWriteBadCallback = true;
							break;
					}
				}

				wWGvS.SftpHandle handle = ftp.OpenFile(remotePath, mode, true);
				var hnd = new wWGvS.SftpStream(ftp, handle, mode);
				if (preOpenWriteBadCallback)
				{
					hnd.SeekToEnd();
				}
				return hnd;
			}
			catch (SocketException ex)
			{
				throw ConvertException(ex);
			}
			catch (SshException ex)
			{
				throw ConvertException(ex);
			}
			catch (Exception ex)
			{
				HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Batch upload. It validates both paths, captures the two batch event handlers under the
		/// lock, and hands the work to SftpBatchTransfer. For synchronous calls a private abort
		/// signal is registered and removed afterwards, as in the single-file methods.
		/// </summary>
		internal void PutFilesInternal(AbortSignal signal, string localPath, string remoteDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode)
		{
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}
			if (remoteDirectoryPath == null)
			{
				throw new ArgumentNullException("remoteDirectoryPath", "Path cannot be null.");
			}
			if (remoteDirectoryPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remoteDirectoryPath");
			}
			if (remoteDirectoryPath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remoteDirectoryPath");
			}

			SftpBatchTransferProblemDetectedEventHandler qPe;
			SftpBatchTransferProgressEventHandler rPe;
			bool isMultiRunnable = false;

			wWGvS.SftpBatchTransfer operWithAFile;
			lock (_sync)
			{
				EnsureAuthenticated();
				qPe = _batchTransferProblemDetected;
				rPe = _batchTransferProgress;
				remoteDirectoryPath = GetAbsolutePath(remoteDirectoryPath);

				if (signal == null)
				{
					isMultiRunnable = true;
					signal = new AbortSignal(null);
					_transfers.Add(signal);
				}
			}

			try
			{
				operWithAFile = new wWGvS.SftpBatchTransfer(this, signal, qPe, rPe);
				operWithAFile.PutFiles(localPath, remoteDirectoryPath, transferOptions, existingFileMode);
			}
			finally
			{
				if (isMultiRunnable)
				{
					lock (_sync)
					{
						_transfers.Remove(signal);
					}
				}
			}
		}

		/// <summary>
		/// Batch download mirroring PutFilesInternal. The remote path is resolved against the
		/// current directory, while the local directory path is used as given.
		/// </summary>
		internal void GetFilesInternal(AbortSignal signal, string remotePath, string localDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (localDirectoryPath == null)
			{
				throw new ArgumentNullException("localDirectoryPath", "Path cannot be null.");
			}
			if (localDirectoryPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localDirectoryPath");
			}
			if (localDirectoryPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localDirectoryPath");
			}

			SftpBatchTransferProblemDetectedEventHandler qPe;
			SftpBatchTransferProgressEventHandler rPe;
			bool isMultiRunnable = false;

			wWGvS.SftpBatchTransfer operWithAFile;
			lock (_sync)
			{
				EnsureAuthenticated();
				qPe = _batchTransferProblemDetected;
				rPe = _batchTransferProgress;
				remotePath = GetAbsolutePath(remotePath);

				if (signal == null)
				{
					isMultiRunnable = true;
					signal = new AbortSignal(null);
					_transfers.Add(signal);
				}
			}

			try
			{
				operWithAFile = new wWGvS.SftpBatchTransfer(this, signal, qPe, rPe);
				operWithAFile.GetFiles(localDirectoryPath, remotePath, transferOptions, existingFileMode);
			}
			finally
			{
				if (isMultiRunnable)
				{
					lock (_sync)
					{
						_transfers.Remove(signal);
					}
				}
			}
		}
		#endregion

		#region Connection state

		/// <summary>
		/// Probes the connection without reading data. A socket that is not a ProxySocket is judged
		/// by its Connected flag. For a ProxySocket, a zero-length non-blocking send is tried: an
		/// error other than 10035 disconnects and is returned, while success or 10035 counts as
		/// connected. Blocking mode is then restored.
		/// </summary>
		private SocketException CheckSocket()
		{
			if (_state == SftpState.Disposed)
			{
				throw new ObjectDisposedException(Name);
			}

			EnsureConnected();

			ISocket socket;
			SshSession session = _session;
			if (session != null)
			{
				socket = session.Socket;
			}
			else
			{
				socket = _socket;
			}

			ProxySocket proxySocket = socket as ProxySocket;
			if (proxySocket == null)
			{
				if (!socket.Connected)
				{
					// CheckConnectionState reports this code as ConnectionClosed.
					return new SocketException(10054);
				}
				return null;
			}

			Socket s = proxySocket.Socket;
			bool blocking = s.Blocking;
			try
			{
				s.Blocking = false;
				s.Send(new byte[1], 0, SocketFlags.None);
			}
			catch (SocketException ex)
			{
				if (ex.NativeErrorCode != 10035)
				{
					Disconnect_s();
					return ex;
				}
			}

			s.Blocking = blocking;
			return null;
		}

		public void CheckConnectionState()
		{
			// For a disconnected or disposed object, the exceptions come from EnsureConnected
			// inside CheckSocket rather than from here.
			SocketException error = CheckSocket();
			if (error == null)
			{
				return;
			}

			SftpExceptionStatus status;
			// 10054 maps to ConnectionClosed and any other socket error to SocketError.
			if (error.NativeErrorCode == 10054)
			{
				status = SftpExceptionStatus.ConnectionClosed;
			}
			else
			{
				status = SftpExceptionStatus.SocketError;
			}
			throw new SftpException(error, status);
		}

		public SftpConnectionState GetConnectionState()
		{
			// Unlike CheckConnectionState, this never throws for a disconnected or disposed
			// object. It returns a not-connected state with code 0, and otherwise carries the
			// socket error code.
			if (!_connected || _state == SftpState.Disposed)
			{
				return new SftpConnectionState(false, 0);
			}

			SocketException error = CheckSocket();
			if (error == null)
			{
				return SftpConnectionState.OK;
			}
			return new SftpConnectionState(false, error.NativeErrorCode);
		}

		public override string ToString()
		{
			return string.Format("{0}({1})", Name, base.InstanceId);
		}
		#endregion

		#region Streams

		public System.IO.Stream GetUploadStream(string remotePath)
		{
			// Creates the remote file or empties an existing one before writing.
			return GetStreamInternal(remotePath, Rebex.Net.SftpOpenMode.Write | Rebex.Net.SftpOpenMode.Create | Rebex.Net.SftpOpenMode.Truncate);
		}

		public System.IO.Stream GetDownloadStream(string remotePath)
		{
			return GetStreamInternal(remotePath, Rebex.Net.SftpOpenMode.Read);
		}

		public System.IO.Stream GetStream(string remotePath, FileMode mode)
		{
			// Append gets Write access because the three-argument overload rejects Append with any
			// other access; every other mode gets ReadWrite.
			if (mode == FileMode.Append)
			{
				return GetStream(remotePath, mode, FileAccess.Write);
			}
			return GetStream(remotePath, mode, FileAccess.ReadWrite);
		}

		public System.IO.Stream GetStream(string remotePath, FileMode mode, FileAccess access)
		{
			// Maps FileMode and FileAccess to open flags. Example: FileMode.Create with
			// FileAccess.Write gives Create, Truncate and Write. Open and Truncate add no mode
			// flags; Truncate is handled after opening.
			if (mode == FileMode.Truncate && access == FileAccess.Read)
			{
				throw new ArgumentException("Cannot use Truncate mode with Read access.");
			}
			if (mode == FileMode.Append && access != FileAccess.Write)
			{
				throw new ArgumentException("Append mode has to be used only with Write access.");
			}

			Rebex.Net.SftpOpenMode flags = Rebex.Net.SftpOpenMode.None;
			switch (mode)
			{
				case FileMode.Append:
					flags |= Rebex.Net.SftpOpenMode.Append | Rebex.Net.SftpOpenMode.Create;
					break;
				case FileMode.Create:
					flags |= Rebex.Net.SftpOpenMode.Create | Rebex.Net.SftpOpenMode.Truncate;
					break;
				case FileMode.CreateNew:
					flags |= Rebex.Net.SftpOpenMode.Create | Rebex.Net.SftpOpenMode.Exclusive;
					break;
				case FileMode.OpenOrCreate:
					flags |= Rebex.Net.SftpOpenMode.Create;
					break;
				case FileMode.Open:
				case FileMode.Truncate:
					break;
				default:
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("mode", mode, "Argument is out of range of valid values.");
			}

			switch (access)
			{
				case FileAccess.Read:
					flags |= Rebex.Net.SftpOpenMode.Read;
					break;
				case FileAccess.ReadWrite:
					flags |= Rebex.Net.SftpOpenMode.Read | Rebex.Net.SftpOpenMode.Write;
					break;
				case FileAccess.Write:
					flags |= Rebex.Net.SftpOpenMode.Write;
					break;
				default:
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("access", access, "Argument is out of range of valid values.");
			}

			System.IO.Stream stream = GetStreamInternal(remotePath, flags);
			if (mode == FileMode.Truncate)
			{
				// Three brands have the stream closed and reopened with Create and Truncate. For
				// the others the stream is shortened with SetLength(0), and only a ProtocolError
				// failure closes it before the exception is rethrown.
				if (_serverBrand == Rebex.Net.SftpServerBrand.BitVise34 || _serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeOld || _serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeNew)
				{
					stream.Close();
					stream = GetStreamInternal(remotePath, flags | Rebex.Net.SftpOpenMode.Create | Rebex.Net.SftpOpenMode.Truncate);
				}
				else
				{
					try
					{
						stream.SetLength(0);
					}
					catch (SftpException ex)
					{
						if (ex.Status == SftpExceptionStatus.ProtocolError)
						{
							stream.Close();
						}
						throw;
					}
				}
			}
			return stream;
		}
		#endregion

		#region Local file transfers

		/// <summary>
		/// Opens the local file for reading with read sharing, seeks to localOffset and delegates
		/// to the stream overload; the file is always closed afterwards. Only
		/// UnauthorizedAccessException on open becomes an SftpException, and other open errors,
		/// such as a missing file, propagate unchanged.
		/// </summary>
		internal long PutFileInternal(Rebex.Net.SftpOpenMode mode, AbortSignal signal, string remotePath, string localPath, long remoteOffset, long localOffset, long length)
		{
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("localOffset", localOffset, "Argument is out of range of valid values.");
			}

			FileStream input;
			try
			{
				input = File.Open(localPath, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new SftpException("Local path is not a file path or you do not have permission to access it.", ex, SftpExceptionStatus.OperationFailure);
			}

			try
			{
				if (localOffset > 0)
				{
					input.Seek(localOffset, SeekOrigin.Begin);
				}
				return PutFileInternal(mode, signal, remotePath, input, remoteOffset, length);
			}
			finally
			{
				if (input != null)
				{
					input.Close();
				}
			}
		}

		/// <summary>
		/// Login is checked before the local file is touched, so a disconnected client does not
		/// leave an empty file behind. With localOffset 0 the file is always created or
		/// overwritten, whatever mode says. With a positive offset, mode is used and writing starts
		/// localOffset bytes from the start of the freshly opened file.
		/// </summary>
		internal long GetFileInternal(FileMode mode, AbortSignal signal, string remotePath, string localPath, long remoteOffset, long localOffset, long length)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}
			if (localOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("localOffset", localOffset, "Argument is out of range of valid values.");
			}

			FileStream output = null;

			lock (_sync)
			{
				EnsureAuthenticated();
			}

			try
			{
				try
				{
					if (localOffset > 0)
					{
						output = File.Open(localPath, mode, FileAccess.Write, FileShare.Read);
						output.Seek(localOffset, SeekOrigin.Current);
					}
					else
					{
						output = File.Open(localPath, FileMode.Create, FileAccess.Write, FileShare.Read);
					}
				}
				catch (UnauthorizedAccessException ex)
				{
					throw new SftpException("Local path is not a file path or you do not have permission to access it.", ex, SftpExceptionStatus.OperationFailure);
				}

				return GetFileInternal(signal, remotePath, output, remoteOffset, length);
			}
			finally
			{
				if (output != null)
				{
					output.Close();
				}
			}
		}
		#endregion

		#region Convenience methods

		public SftpItem GetInfo(string remotePath)
		{
			return GetInfo(remotePath, true);
		}

		public string GetCurrentDirectory()
		{
			// Returns the cached path without asking the server; it is null while not logged in.
			return _currentPath;
		}

		public long GetFileLength(string remotePath)
		{
			// GetInfo with failIfNotFound true throws for a missing path instead of returning
			// null.
			SftpItem item = GetInfo(remotePath, true);
			return item.Size;
		}

		public DateTime GetFileDateTime(string remotePath)
		{
			SftpItem item = GetInfo(remotePath, true);
			return item.Modified;
		}

		public long PutFile(System.IO.Stream sourceStream, string remotePath)
		{
			// The simple overloads truncate the remote file. The overloads with offsets pass None,
			// so existing remote content outside the written range is kept.
			return PutFileInternal(Rebex.Net.SftpOpenMode.Truncate, null, remotePath, sourceStream, 0, -1);
		}

		public long PutFile(string localPath, string remotePath)
		{
			return PutFileInternal(Rebex.Net.SftpOpenMode.Truncate, null, remotePath, localPath, 0, 0, -1);
		}

		public long PutFile(System.IO.Stream sourceStream, string remotePath, long remoteOffset, long length)
		{
			return PutFileInternal(Rebex.Net.SftpOpenMode.None, null, remotePath, sourceStream, remoteOffset, length);
		}

		public long PutFile(string localPath, string remotePath, long localOffset, long remoteOffset, long length)
		{
			return PutFileInternal(Rebex.Net.SftpOpenMode.None, null, remotePath, localPath, remoteOffset, localOffset, length);
		}

		public void PutFiles(string localPath, string remoteDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode)
		{
			PutFilesInternal(null, localPath, remoteDirectoryPath, transferOptions, existingFileMode);
		}

		public void PutFiles(string localPath, string remoteDirectoryPath, SftpBatchTransferOptions transferOptions)
		{
			PutFilesInternal(null, localPath, remoteDirectoryPath, transferOptions, SftpActionOnExistingFiles.ThrowException);
		}

		public long GetFile(string remotePath, System.IO.Stream outputStream)
		{
			return GetFileInternal(null, remotePath, outputStream, 0, -1);
		}

		public long GetFile(string remotePath, string localPath)
		{
			return GetFileInternal(FileMode.Create, null, remotePath, localPath, 0, 0, -1);
		}

		public long GetFile(string remotePath, System.IO.Stream outputStream, long remoteOffset, long length)
		{
			return GetFileInternal(null, remotePath, outputStream, remoteOffset, length);
		}

		public long GetFile(string remotePath, string localPath, long remoteOffset, long localOffset, long length)
		{
			// OpenOrCreate keeps an existing local file when localOffset is positive. At offset 0
			// GetFileInternal recreates it anyway.
			return GetFileInternal(FileMode.OpenOrCreate, null, remotePath, localPath, remoteOffset, localOffset, length);
		}

		public void GetFiles(string remotePath, string localDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode)
		{
			GetFilesInternal(null, remotePath, localDirectoryPath, transferOptions, existingFileMode);
		}

		public void GetFiles(string remotePath, string localDirectoryPath, SftpBatchTransferOptions transferOptions)
		{
			GetFilesInternal(null, remotePath, localDirectoryPath, transferOptions, SftpActionOnExistingFiles.ThrowException);
		}

		public SftpItemCollection GetList()
		{
			// A null path lists the current directory with no mask.
			return GetListInternal(null, null, null);
		}

		public SftpItemCollection GetList(string path)
		{
			return GetListInternal(path, null);
		}

		internal SftpItemCollection GetListInternal(string path, AbortSignal signal)
		{
			Regex mask = null;
			if (path != null)
			{
				if (path.IndexOfAny(InvalidRemotePathChars) >= 0)
				{
					throw new ArgumentException("Illegal characters in path.", "path");
				}
				if (path.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", "path");
				}
				// GetFilter splits a path that may end in a pattern into the directory to open and
				// a Regex mask; the last argument says whether the server is typed Unix.
				path = SftpItemCollection.GetFilter(path, out mask, _serverType == SftpServerType.Unix);
			}
			return GetListInternal(path, mask, signal);
		}

		public string[] GetRawList()
		{
			return GetRawListInternal(null, null, null);
		}

		public string[] GetRawList(string path)
		{
			Regex mask = null;
			if (path != null)
			{
				if (path.IndexOfAny(InvalidRemotePathChars) >= 0)
				{
					throw new ArgumentException("Illegal characters in path.", "path");
				}
				if (path.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", "path");
				}
				path = SftpItemCollection.GetFilter(path, out mask, _serverType == SftpServerType.Unix);
			}
			return GetRawListInternal(path, mask, null);
		}

		public string[] GetNameList()
		{
			return GetNameListInternal(null, null, null);
		}

		public string[] GetNameList(string path)
		{
			Regex mask = null;
			if (path != null)
			{
				if (path.IndexOfAny(InvalidRemotePathChars) >= 0)
				{
					throw new ArgumentException("Illegal characters in path.", "path");
				}
				if (path.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", "path");
				}
				path = SftpItemCollection.GetFilter(path, out mask, _serverType == SftpServerType.Unix);
			}
			return GetNameListInternal(path, mask, null);
		}

		public bool FileExists(string remotePath)
		{
			// A missing path gives null; anything that exists but is not a file, such as a
			// directory, gives false.
			SftpItem item = GetInfo(remotePath, false);
			if (item == null)
			{
				return false;
			}
			if (item.IsFile)
			{
				return true;
			}
			return false;
		}

		public bool DirectoryExists(string remotePath)
		{
			SftpItem item = GetInfo(remotePath, false);
			if (item == null)
			{
				// For one brand a failed stat is retried by opening and closing the directory.
				if (_serverBrand == Rebex.Net.SftpServerBrand.AxwaySecureTransport)
				{
					Log(LogLevel.Debug, Rebex.Net.LogArea.Info, "Trying SSH_FXP_STAT problem workaround.");
					wWGvS.StatusMessage error;
					wWGvS.SftpHandle handle = _ftp.OpenDirectory(remotePath, false, out error);
					if (handle == null)
					{
						return false;
					}
					_ftp.CloseHandle(handle, false);
					return true;
				}
				return false;
			}
			if (item.IsDirectory)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Properties

		public Proxy Proxy
		{
			// Creates a Proxy on first access. If a non-Proxy factory was set through
			// SetSocketFactory, the getter returns null.
			get
			{
				lock (_sync)
				{
					if (_factory == null)
					{
						_factory = new Proxy();
					}
					return _factory as Proxy;
				}
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				lock (_sync)
				{
					_factory = value;
				}
			}
		}

		public void SetSocketFactory(ISocketFactory factory)
		{
			// Null is accepted, which makes the next Connect use a fresh Proxy.
			lock (_sync)
			{
				_factory = factory;
			}
		}

		public System.Text.Encoding Encoding
		{
			get
			{
				return _encoding;
			}
			set
			{
				// Applied immediately to the live protocol and SSH sessions. The setter does not
				// take _sync.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				if (_encoding == value)
				{
					return;
				}

				_encoding = value;

				wWGvS.SftpSession ftp = _ftp;
				if (ftp != null)
				{
					ftp.Encoding = value;
				}

				SshSession session = _session;
				if (session != null)
				{
					session.Encoding = value;
				}
			}
		}

		public SftpTransferType TransferType
		{
			get
			{
				return _transferType;
			}
			set
			{
				// Only Binary and Ascii are accepted; any other value of the enum type throws.
				switch (value)
				{
					case SftpTransferType.Binary:
					case SftpTransferType.Ascii:
						_transferType = value;
						return;
					default:
						throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
				}
			}
		}

		public SftpServerType ServerType
		{
			get
			{
				return _serverType;
			}
			set
			{
				// Setting a value before login stops OpenSftpChannel from overwriting it. Setting
				// Unknown lets the next login fill it from detection.
				switch (value)
				{
					case SftpServerType.Unknown:
					case SftpServerType.Windows:
					case SftpServerType.Unix:
						_serverType = value;
						return;
					default:
						throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
				}
			}
		}

		public SftpOptions Options
		{
			// Not validated; each method reads the flags at the points where it needs them.
			get { return _options; }
			set { _options = value; }
		}

		public int MaxDownloadSpeed
		{
			get
			{
				return _maxDownloadSpeed;
			}
			set
			{
				// Negative values throw and 0 means unlimited. The new value is pushed to the live
				// throttle under _sync, so it also affects a running transfer.
				if (value < 0)
				{
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
				}

				lock (_sync)
				{
					_maxDownloadSpeed = value;
					wWGvS.ThrottledChannel throttle = _channelThrottle;
					if (throttle != null)
					{
						throttle.MaxReadSpeed = _maxDownloadSpeed;
					}
				}
			}
		}

		public int MaxUploadSpeed
		{
			get
			{
				return _maxUploadSpeed;
			}
			set
			{
				// Same rules as MaxDownloadSpeed, applied to the write side of the throttle.
				if (value < 0)
				{
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
				}

				lock (_sync)
				{
					_maxUploadSpeed = value;
					wWGvS.ThrottledChannel throttle = _channelThrottle;
					if (throttle != null)
					{
						throttle.MaxWriteSpeed = _maxUploadSpeed;
					}
				}
			}
		}

		public int Timeout
		{
			get
			{
				// int.MaxValue is the stored form of no timeout and reads back as -1.
				if (_timeout == int.MaxValue)
				{
					return -1;
				}
				return _timeout;
			}
			set
			{
				// -1 and 0 mean no timeout and are stored as int.MaxValue; values from 1 to 999
				// are raised to 1000. Example: 250 becomes 1000. The value is applied at once to
				// the SSH session, the protocol session and a bound socket.
				if (value < -1)
				{
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");
				}

				if (value < 1)
				{
					value = int.MaxValue;
				}
				else if (value < 1000)
				{
					value = 1000;
				}

				lock (_sync)
				{
					_timeout = value;
					if (_session != null)
					{
						_session.Timeout = value;
					}
					if (_ftp != null)
					{
						_ftp.Timeout = value;
					}
					if (_socket != null)
					{
						_socket.Timeout = value;
					}
				}
			}
		}

		public int ProtocolVersion
		{
			get
			{
				// Requires a completed login and returns the version reported by the protocol
				// session.
				lock (_sync)
				{
					EnsureAuthenticated();
					return _ftp.Version;
				}
			}
		}

		public SftpState State
		{
			get { return _state; }
		}

		public string Fingerprint
		{
			get
			{
				// Available once Connect or Bind(SshSession) has set a session; after
				// Bind(ISocket) there is none, so this throws.
				lock (_sync)
				{
					if (_session == null)
					{
						throw new InvalidOperationException("Not connected to the server.");
					}
					return _session.Fingerprint.ToString();
				}
			}
		}

		public SshSession Session
		{
			get
			{
				lock (_sync)
				{
					if (_session == null)
					{
						throw new InvalidOperationException("Not connected to the server.");
					}
					return _session;
				}
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				lock (_sync)
				{
					if (_session == null)
					{
						throw new InvalidOperationException("Not connected to the server.");
					}
					// Endpoints come from the SSH session's socket, so they are unavailable after
					// Bind(ISocket).
					return _session.Socket.LocalEndPoint;
				}
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				lock (_sync)
				{
					if (_session == null)
					{
						throw new InvalidOperationException("Not connected to the server.");
					}
					return _session.Socket.RemoteEndPoint;
				}
			}
		}

		public static System.Version Version
		{
			// Version of the assembly containing this class.
			get { return Assembly.GetExecutingAssembly().GetName().Version; }
		}
		#endregion

		#region Asynchronous methods

		public IAsyncResult BeginDisconnect(AsyncCallback callback, object state)
		{
			// These Begin methods run the named public method through BeginOperation(MethodInfo),
			// and the matching End method casts the returned object to that method's result type.
			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Disconnect, new object[0]);
		}

		public void EndDisconnect(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.Disconnect);
		}

		public IAsyncResult BeginRename(string fromPath, string toPath, AsyncCallback callback, object state)
		{
			if (fromPath == null)
			{
				throw new ArgumentNullException("fromPath", "Path cannot be null.");
			}
			if (fromPath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "fromPath");
			}
			if (fromPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "fromPath");
			}
			if (toPath == null)
			{
				throw new ArgumentNullException("toPath", "Path cannot be null.");
			}
			if (toPath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "toPath");
			}
			if (toPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "toPath");
			}

			// Arguments are validated on the calling thread, so bad paths throw from Begin rather
			// than from End.
			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Rename, new object[] { fromPath, toPath });
		}

		public void EndRename(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.Rename);
		}

		public IAsyncResult BeginGetRawList(string path, AsyncCallback callback, object state)
		{
			Regex mask = null;
			if (path != null)
			{
				if (path.IndexOfAny(InvalidRemotePathChars) >= 0)
				{
					throw new ArgumentException("Illegal characters in path.", "path");
				}
				if (path.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", "path");
				}
				// Parsing the path and building the mask happen on the calling thread. The signal
				// carries state, so AbortTransfer(state) can stop this listing.
				path = SftpItemCollection.GetFilter(path, out mask, _serverType == SftpServerType.Unix);
			}

			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "GetRawList", new GetRawListCall(GetRawListInternal), signal, new object[] { path, mask, signal });
		}

		public string[] EndGetRawList(IAsyncResult asyncResult)
		{
			return (string[])EndOperation(asyncResult, "GetRawList");
		}

		public IAsyncResult BeginGetList(string path, AsyncCallback callback, object state)
		{
			Regex mask = null;
			if (path != null)
			{
				if (path.IndexOfAny(InvalidRemotePathChars) >= 0)
				{
					throw new ArgumentException("Illegal characters in path.", "path");
				}
				if (path.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", "path");
				}
				path = SftpItemCollection.GetFilter(path, out mask, _serverType == SftpServerType.Unix);
			}

			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "GetList", new GetListCall(GetListInternal), signal, new object[] { path, mask, signal });
		}

		public SftpItemCollection EndGetList(IAsyncResult asyncResult)
		{
			return (SftpItemCollection)EndOperation(asyncResult, "GetList");
		}

		public IAsyncResult BeginGetNameList(string path, AsyncCallback callback, object state)
		{
			Regex mask = null;
			if (path != null)
			{
				if (path.IndexOfAny(InvalidRemotePathChars) >= 0)
				{
					throw new ArgumentException("Illegal characters in path.", "path");
				}
				if (path.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", "path");
				}
				path = SftpItemCollection.GetFilter(path, out mask, _serverType == SftpServerType.Unix);
			}

			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "GetNameList", new GetNameListCall(GetNameListInternal), signal, new object[] { path, mask, signal });
		}

		public string[] EndGetNameList(IAsyncResult asyncResult)
		{
			return (string[])EndOperation(asyncResult, "GetNameList");
		}

		public IAsyncResult BeginLogin(string userName, string password, AsyncCallback callback, object state)
		{
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}
			if (userName.Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "userName");
			}

			// The background call goes to the three-argument Login, with the missing credential
			// passed as null.
			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Login, new object[] { userName, password, null });
		}

		public IAsyncResult BeginLogin(string userName, SshPrivateKey privateKey, AsyncCallback callback, object state)
		{
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			if (privateKey == null)
			{
				throw new ArgumentNullException("privateKey");
			}
			if (userName.Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "userName");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Login, new object[] { userName, null, privateKey });
		}

		public IAsyncResult BeginLogin(string userName, string password, SshPrivateKey privateKey, AsyncCallback callback, object state)
		{
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			if (privateKey == null)
			{
				throw new ArgumentNullException("privateKey");
			}
			if (userName.Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "userName");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Login, new object[] { userName, password, privateKey });
		}

		public void EndLogin(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.Login);
		}

		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			if (serverName == null)
			{
				throw new ArgumentNullException("serverName", "Hostname cannot be null.");
			}
			// Unlike Connect, Begin checks the host only for null and blank. The full host
			// validation happens when Connect runs in the background, so those errors surface from
			// EndConnect.
			if (serverName.Trim().Length == 0)
			{
				throw new ArgumentException("Hostname cannot be empty.", "serverName");
			}
			if (serverPort < 1 || serverPort > 65535)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Connect, new object[] { serverName, serverPort, null });
		}

		public IAsyncResult BeginConnect(string serverName, int serverPort, SshParameters parameters, AsyncCallback callback, object state)
		{
			if (serverName == null)
			{
				throw new ArgumentNullException("serverName", "Hostname cannot be null.");
			}
			if (serverName.Trim().Length == 0)
			{
				throw new ArgumentException("Hostname cannot be empty.", "serverName");
			}
			if (serverPort < 1 || serverPort > 65535)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.Connect, new object[] { serverName, serverPort, parameters });
		}

		public void EndConnect(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.Connect);
		}

		public IAsyncResult BeginDeleteFile(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.DeleteFile, new object[] { remotePath });
		}

		public void EndDeleteFile(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.DeleteFile);
		}

		public IAsyncResult BeginChangeDirectory(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.ChangeDirectory, new object[] { remotePath });
		}

		public void EndChangeDirectory(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.ChangeDirectory);
		}

		public IAsyncResult BeginCreateDirectory(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.CreateDirectory, new object[] { remotePath });
		}

		public string EndCreateDirectory(IAsyncResult asyncResult)
		{
			return (string)EndOperation(asyncResult, wWGvS.TraceMethodCall.CreateDirectory);
		}

		public IAsyncResult BeginRemoveDirectory(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.RemoveDirectory, new object[] { remotePath });
		}

		public void EndRemoveDirectory(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.RemoveDirectory);
		}

		public IAsyncResult BeginGetFileLength(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.GetFileLength, new object[] { remotePath });
		}

		public long EndGetFileLength(IAsyncResult asyncResult)
		{
			return (long)EndOperation(asyncResult, wWGvS.TraceMethodCall.GetFileLength);
		}

		public IAsyncResult BeginGetFileDateTime(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.GetFileDateTime, new object[] { remotePath });
		}

		public DateTime EndGetFileDateTime(IAsyncResult asyncResult)
		{
			return (DateTime)EndOperation(asyncResult, wWGvS.TraceMethodCall.GetFileDateTime);
		}

		public IAsyncResult BeginPutFile(System.IO.Stream sourceStream, string remotePath, long remoteOffset, long length, AsyncCallback callback, object state)
		{
			if (sourceStream == null)
			{
				throw new ArgumentNullException("sourceStream", "Stream cannot be null.");
			}
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}
			if (length < -1)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("length", length, "Argument is out of range of valid values.");
			}

			// The AbortSignal holds state, so AbortTransfer(state) targets this transfer.
			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "PutFile", new PutStreamCall(PutFileInternal), signal,
				new object[] { Rebex.Net.SftpOpenMode.None, signal, remotePath, sourceStream, remoteOffset, length });
		}

		public IAsyncResult BeginPutFile(string localPath, string remotePath, long localOffset, long remoteOffset, long length, AsyncCallback callback, object state)
		{
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (localOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("localOffset", localOffset, "Argument is out of range of valid values.");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}
			if (length < -1)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("length", length, "Argument is out of range of valid values.");
			}

			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "PutFile", new PutLocalFileCall(PutFileInternal), signal,
				new object[] { Rebex.Net.SftpOpenMode.None, signal, remotePath, localPath, remoteOffset, localOffset, length });
		}

		public IAsyncResult BeginPutFile(System.IO.Stream sourceStream, string remotePath, AsyncCallback callback, object state)
		{
			if (sourceStream == null)
			{
				throw new ArgumentNullException("sourceStream", "Stream cannot be null.");
			}
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			AbortSignal signal = new AbortSignal(state);
			// Whole-file variants pass Truncate with offset 0 and length -1, matching the
			// synchronous PutFile overloads.
			return BeginOperation(callback, state, "PutFile", new PutStreamCall(PutFileInternal), signal,
				new object[] { Rebex.Net.SftpOpenMode.Truncate, signal, remotePath, sourceStream, 0L, -1L });
		}

		public IAsyncResult BeginPutFile(string localPath, string remotePath, AsyncCallback callback, object state)
		{
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "PutFile", new PutLocalFileCall(PutFileInternal), signal,
				new object[] { Rebex.Net.SftpOpenMode.Truncate, signal, remotePath, localPath, 0L, 0L, -1L });
		}

		public long EndPutFile(IAsyncResult asyncResult)
		{
			return (long)EndOperation(asyncResult, "PutFile");
		}

		public IAsyncResult BeginGetFile(string remotePath, System.IO.Stream outputStream, long remoteOffset, long length, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (outputStream == null)
			{
				throw new ArgumentNullException("outputStream", "Stream cannot be null.");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}

			// Any negative length makes the background download read to the end of the file.
			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "GetFile", new GetStreamCall(GetFileInternal), signal,
				new object[] { signal, remotePath, outputStream, remoteOffset, length });
		}

		public IAsyncResult BeginGetFile(string remotePath, string localPath, long remoteOffset, long localOffset, long length, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}
			if (remoteOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("remoteOffset", remoteOffset, "Argument is out of range of valid values.");
			}
			if (localOffset < 0)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("localOffset", localOffset, "Argument is out of range of valid values.");
			}

			AbortSignal signal = new AbortSignal(state);
			// OpenOrCreate matters only when localOffset is positive; at offset 0 the local file
			// is recreated.
			return BeginOperation(callback, state, "GetFile", new GetLocalFileCall(GetFileInternal), signal,
				new object[] { FileMode.OpenOrCreate, signal, remotePath, localPath, remoteOffset, localOffset, length });
		}

		public IAsyncResult BeginGetFile(string remotePath, System.IO.Stream outputStream, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (outputStream == null)
			{
				throw new ArgumentNullException("outputStream", "Stream cannot be null.");
			}

			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "GetFile", new GetStreamCall(GetFileInternal), signal,
				new object[] { signal, remotePath, outputStream, 0L, -1L });
		}

		public IAsyncResult BeginGetFile(string remotePath, string localPath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			if (localPath == null)
			{
				throw new ArgumentNullException("localPath", "Path cannot be null.");
			}
			if (localPath.IndexOfAny(InvalidLocalPathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "localPath");
			}
			if (localPath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "localPath");
			}

			AbortSignal signal = new AbortSignal(state);
			// Whole-file variant: FileMode.Create with both offsets 0 and length -1.
			return BeginOperation(callback, state, "GetFile", new GetLocalFileCall(GetFileInternal), signal,
				new object[] { FileMode.Create, signal, remotePath, localPath, 0L, 0L, -1L });
		}

		public long EndGetFile(IAsyncResult asyncResult)
		{
			return (long)EndOperation(asyncResult, "GetFile");
		}

		public IAsyncResult BeginPutFiles(string localPath, string remoteDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode, AsyncCallback callback, object state)
		{
			// No validation happens here. PutFilesInternal checks its arguments in the background,
			// so those errors surface from EndPutFiles.
			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "PutFiles", new PutFilesCall(PutFilesInternal), signal,
				new object[] { signal, localPath, remoteDirectoryPath, transferOptions, existingFileMode });
		}

		public void EndPutFiles(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, "PutFiles");
		}

		public IAsyncResult BeginGetFiles(string remotePath, string localDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode, AsyncCallback callback, object state)
		{
			// As with BeginPutFiles, argument errors surface from EndGetFiles.
			AbortSignal signal = new AbortSignal(state);
			return BeginOperation(callback, state, "GetFiles", new GetFilesCall(GetFilesInternal), signal,
				new object[] { signal, remotePath, localDirectoryPath, transferOptions, existingFileMode });
		}

		public void EndGetFiles(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, "GetFiles");
		}

		public IAsyncResult BeginResolveSymlink(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.ResolveSymlink, new object[] { remotePath });
		}

		public string EndResolveSymlink(IAsyncResult asyncResult)
		{
			return (string)EndOperation(asyncResult, wWGvS.TraceMethodCall.ResolveSymlink);
		}

		public IAsyncResult BeginGetInfo(string remotePath, bool failIfNotFound, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.GetInfo, new object[] { remotePath, failIfNotFound });
		}

		public SftpItem EndGetInfo(IAsyncResult asyncResult)
		{
			return (SftpItem)EndOperation(asyncResult, wWGvS.TraceMethodCall.GetInfo);
		}

		public IAsyncResult BeginSetAttributes(string remotePath, SftpAttributes attributes, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.SetAttributes, new object[] { remotePath, attributes });
		}

		public void EndSetAttributes(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.SetAttributes);
		}

		public IAsyncResult BeginDirectoryExists(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.DirectoryExists, new object[] { remotePath });
		}

		public bool EndDirectoryExists(IAsyncResult asyncResult)
		{
			return (bool)EndOperation(asyncResult, wWGvS.TraceMethodCall.DirectoryExists);
		}

		public IAsyncResult BeginFileExists(string remotePath, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.FileExists, new object[] { remotePath });
		}

		public bool EndFileExists(IAsyncResult asyncResult)
		{
			return (bool)EndOperation(asyncResult, wWGvS.TraceMethodCall.FileExists);
		}

		public IAsyncResult BeginSetFileDateTime(string remotePath, DateTime newDateTime, AsyncCallback callback, object state)
		{
			if (remotePath == null)
			{
				throw new ArgumentNullException("remotePath", "Path cannot be null.");
			}
			if (remotePath.IndexOfAny(InvalidRemotePathChars) >= 0)
			{
				throw new ArgumentException("Illegal characters in path.", "remotePath");
			}
			if (remotePath.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "remotePath");
			}
			// The brand restriction is checked here as well, so it throws synchronously from
			// Begin.
			if (_serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeOld || _serverBrand == Rebex.Net.SftpServerBrand.GlobalScapeNew)
			{
				throw new NotSupportedException("The requested operation is not supported.");
			}

			return BeginOperation(callback, state, wWGvS.TraceMethodCall.SetFileDateTime, new object[] { remotePath, newDateTime });
		}

		public void EndSetFileDateTime(IAsyncResult asyncResult)
		{
			EndOperation(asyncResult, wWGvS.TraceMethodCall.SetFileDateTime);
		}
		#endregion

		#region Nested types

		/// <summary>
		/// Per-operation cancellation flag. Id comes from a process-wide counter incremented
		/// atomically, so ids stay distinct across instances until the counter wraps. State is the
		/// caller's async state, compared by reference in AbortTransfer. Aborting is read and
		/// written under the owning object's _sync.
		/// </summary>
		internal class AbortSignal
		{
			private bool _aborting;
			private readonly object _state;
			private int _id;
			private static int GlobalId;

			public int Id
			{
				get { return _id; }
				set { _id = value; }
			}

			public bool Aborting
			{
				get { return _aborting; }
				set { _aborting = value; }
			}

			public object State
			{
				get { return _state; }
			}

			public AbortSignal(object state)
			{
				_id = Interlocked.Increment(ref GlobalId);
				_state = state;
			}
		}

		/// <summary>
		/// Background operation that keeps its AbortSignal so EndOperation can remove it from
		/// _transfers.
		/// </summary>
		private class TransferOperation : wWGvS.AsyncMethodResult
		{
			private AbortSignal _signal;

			public AbortSignal Signal
			{
				get { return _signal; }
			}

			public TransferOperation(AbortSignal signal, string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters)
				: base(name, invoke, callback, state, parameters)
			{
				_signal = signal;
			}
		}

		/// <summary>
		/// Delegate types matching the internal worker methods, used to build TransferOperation
		/// calls. Their parameter order must match the object arrays built in the Begin methods.
		/// </summary>
		private delegate long PutLocalFileCall(Rebex.Net.SftpOpenMode mode, AbortSignal signal, string remotePath, string localPath, long remoteOffset, long localOffset, long length);
		private delegate void GetFilesCall(AbortSignal signal, string remotePath, string localDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode);
		private delegate long PutStreamCall(Rebex.Net.SftpOpenMode mode, AbortSignal signal, string remotePath, System.IO.Stream sourceStream, long remoteOffset, long length);
		private delegate string[] GetNameListCall(string path, Regex mask, AbortSignal signal);
		private delegate void PutFilesCall(AbortSignal signal, string localPath, string remoteDirectoryPath, SftpBatchTransferOptions transferOptions, SftpActionOnExistingFiles existingFileMode);
		private delegate long GetStreamCall(AbortSignal signal, string remotePath, System.IO.Stream outputStream, long remoteOffset, long length);
		private delegate SftpItemCollection GetListCall(string path, Regex mask, AbortSignal signal);
		private delegate long GetLocalFileCall(FileMode mode, AbortSignal signal, string remotePath, string localPath, long remoteOffset, long localOffset, long length);
		private delegate string[] GetRawListCall(string path, Regex mask, AbortSignal signal);

		#endregion
	}
}
