// Written from its callers (052's Ftp.Internal.FtpControlConnection and the tests; the class stands in no file): the FTP
// client. Each member is one that a caller uses; the commands go through the first commit's control connection
// (Ftp/Internal/FtpControlConnection.cs) and its replies are FtpResponse; TLS goes through 029's TlsSocket.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Ftp.Internal;
using Rebex;

namespace Rebex.Net
{
	using LogCategory = global::Ftp.Internal.LogCategory;

	/// <summary>
	/// Options of the FTP client (the members its connections read).
	/// </summary>
	[Flags]
	internal enum FtpOptions
	{
		None = 0,
		/// <summary>Unsolicited data waiting on the control connection is read (and logged) before each command.</summary>
		EnableControlConnectionFlushing = 1,
		/// <summary>Uploads send asynchronously, checking the time-out while a send waits.</summary>
		SendDataAsynchronously = 2,
		/// <summary>A pause of half a second before an upload's data connection is shut down.</summary>
		PauseBeforeUploadClose = 4,
	}

	/// <summary>
	/// Where the control connection goes first: a proxy of <see cref="FtpProxyType"/> at Host:Port, or none.
	/// </summary>
	public sealed class FtpProxySettings
	{
		public FtpProxyType ProxyType { get; set; }

		public string Host { get; set; }

		public int Port { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		/// <summary>
		/// The socket the control connection opens: a proxy socket (SOCKS4, SOCKS4a, SOCKS5, HTTP CONNECT: the first
		/// values of FtpProxyType are ProxySocketType's), or a plain TCP socket (no proxy, and the FTP proxy types,
		/// which are connected to directly).
		/// </summary>
		internal ISocket createDefaultSocket(ILogWriter logWriter)
		{
			switch (ProxyType)
			{
				case FtpProxyType.Socks4:
				case FtpProxyType.Socks4a:
				case FtpProxyType.Socks5:
				case FtpProxyType.HttpConnect:
					return ProxySocket.Create((ProxySocketType)ProxyType, Host, Port, UserName, Password, -1);
				default:
					return new TransportSocket();
			}
		}
	}

	/// <summary>
	/// An FTP client: connects, logs on, secures the connection with TLS (explicit AUTH TLS or implicit) and runs the
	/// file and folder commands.
	/// </summary>
	public class Ftp : IDisposable
	{
		private static int _instances;

		/// <summary>
		/// Characters that no remote path holds: NUL, and CR and LF, which end a command line (RFC 959).
		/// </summary>
		internal static readonly char[] InvalidRemotePathChars = { '\0', '\r', '\n' };

		private FtpControlConnection _control;
		private int _timeoutStart;
		private Encoding _encoding;

		private bool _dataProtected;
		private FtpTransferType? _serverTransferType;
		private DataConnectionStream _lastData;

		internal FtpProxySettings proxySettings;

		/// <summary>
		/// The proxy that the control connection goes through (none by default); the data connections go direct.
		/// </summary>
		public FtpProxySettings Proxy => proxySettings;
		internal FtpDataSocketFactory DataSocketFactory;
		internal FtpServerType serverType;
		internal int serverVersion;
		internal int logKey;

		/// <summary>
		/// A client; the component's licence is checked first (052's KeyCheck: the key signed into the assembly).
		/// </summary>
		public Ftp()
		{
			if (!KeyCheck.CheckLicense())
				throw new KeyCheckException(KeyCheckExceptionStatus.InvalidKey);
			Initialize();
		}

		/// <summary>
		/// The defaults, set behind the licence check.
		/// </summary>
		private void Initialize()
		{
			_encoding = Encoding.UTF8;
			proxySettings = new FtpProxySettings();
			DataSocketFactory = new FtpDataSocketFactory();
			serverType = FtpServerType.Unknown;
			logKey = System.Threading.Interlocked.Increment(ref _instances);
			Timeout = 60000;
			Passive = true;
			DataPortRange = PortRange.Empty;
			State = FtpState.Disconnected;
			TlsParameters = new TlsParameters();
			TransferType = FtpTransferType.Binary;
		}

		/// <summary>
		/// Time-out of each operation in milliseconds (60 s by default).
		/// </summary>
		public int Timeout { get; set; }

		public ILogWriter LogWriter { get; set; }

		internal FtpOptions Options { get; set; }

		/// <summary>
		/// Passive mode (PASV: the client connects to the server) or active mode (PORT: the server connects to the
		/// client); passive by default.
		/// </summary>
		public bool Passive { get; set; }

		/// <summary>
		/// The local ports that active mode listens on (any free port by default).
		/// </summary>
		public PortRange DataPortRange { get; set; }

		public FtpState State { get; private set; }

		/// <summary>
		/// The TLS parameters of AUTH TLS and implicit TLS.
		/// </summary>
		public TlsParameters TlsParameters { get; set; }

		/// <summary>
		/// The encoding of commands, replies and listings (UTF-8 by default).
		/// </summary>
		public Encoding Encoding
		{
			get { return _encoding; }
			set { _encoding = value ?? Encoding.UTF8; }
		}

		/// <summary>
		/// Whether the control connection is secured with TLS.
		/// </summary>
		public bool IsSecured => _control != null && _control.SecureSocket != null;

		internal Encoding GetEncoding()
		{
			return _encoding;
		}

		#region logging and time-out (as the connections call them)

		internal void Log(LogLevel level, LogCategory category, string message)
		{
			ILogWriter log = LogWriter;
			if (log != null && level >= log.Level)
				log.Write(level, GetType(), logKey, category.ToString(), message);
		}

		internal void Log(LogLevel level, LogCategory category, string message, byte[] data, int offset, int count)
		{
			ILogWriter log = LogWriter;
			if (log != null && level >= log.Level)
				log.Write(level, GetType(), logKey, category.ToString(), message, data, offset, count);
		}

		/// <summary>
		/// A message made from a format and its arguments.
		/// </summary>
		internal void DebugInfo(LogLevel level, LogCategory category, string format, params object[] args)
		{
			ILogWriter log = LogWriter;
			if (log != null && level >= log.Level)
				log.Write(level, GetType(), logKey, category.ToString(), string.Format(CultureInfo.InvariantCulture, format, args));
		}

		/// <summary>
		/// A line of the server's text (a reply line, or data it sent unasked).
		/// </summary>
		internal void LogRichError(string text)
		{
			Log(LogLevel.Verbose, LogCategory.Response, text);
		}

		internal void RestartTimeoutCounter()
		{
			_timeoutStart = Environment.TickCount;
		}

		internal void CheckTimeout()
		{
			if (Timeout > 0 && unchecked(Environment.TickCount - _timeoutStart) > Timeout)
				throw new FtpException("Timeout exceeded.", FtpExceptionStatus.Timeout);
		}

		/// <summary>
		/// Activity on a data connection: the time-out starts again. Returns the tick count.
		/// </summary>
		internal int OnDataActivity()
		{
			RestartTimeoutCounter();
			return _timeoutStart;
		}

		/// <summary>
		/// Called while a data connection waits for data: the time-out is checked.
		/// </summary>
		internal void OnDataWait()
		{
			CheckTimeout();
		}

		/// <summary>
		/// Called while a data connection waits for a socket operation.
		/// </summary>
		internal void DoEveryTick()
		{
			CheckTimeout();
		}

		/// <summary>
		/// A data connection is being opened: the time-out starts again.
		/// </summary>
		internal void ReportIdle()
		{
			RestartTimeoutCounter();
		}

		#endregion

		#region connection

		/// <summary>
		/// Connects to the server at port 21, without TLS.
		/// </summary>
		public string Connect(string serverName)
		{
			return Connect(serverName, 21, FtpSecurity.Unsecure);
		}

		public string Connect(string serverName, int serverPort)
		{
			return Connect(serverName, serverPort, FtpSecurity.Unsecure);
		}

		/// <summary>
		/// Connects to the server; <see cref="FtpSecurity.Implicit"/> negotiates TLS before the greeting,
		/// <see cref="FtpSecurity.Explicit"/> secures the connection with AUTH TLS after it. Returns the greeting.
		/// </summary>
		public string Connect(string serverName, int serverPort, FtpSecurity security)
		{
			if (serverName == null)
				throw new ArgumentNullException("serverName");
			if (_control != null)
				throw new InvalidOperationException("Already connected.");

			State = FtpState.Connecting;
			try
			{
				_control = new FtpControlConnection(this, null, serverName, serverPort);
				if (security == FtpSecurity.Implicit)
					_control.UpgradeToTls(TlsParameters);

				FtpResponse greeting = ReadResponse();
				if (greeting.Group != 2)
					throw new FtpException(greeting);

				State = FtpState.Ready;
				if (security == FtpSecurity.Explicit)
					Secure();
				return greeting.Description;
			}
			catch
			{
				Close();
				throw;
			}
		}

		/// <summary>
		/// Secures the control connection with AUTH TLS (RFC 4217); Login then protects the data connections too
		/// (PBSZ 0, PROT P).
		/// </summary>
		public void Secure()
		{
			CheckConnected();
			FtpResponse response = Command("AUTH TLS");
			if (response.Group != 3 && response.Group != 2)
				throw new FtpException(response);
			_control.UpgradeToTls(TlsParameters);
		}

		/// <summary>
		/// Ends TLS on the control connection (CCC, RFC 4217); the data connections stay protected as PROT set them.
		/// </summary>
		public void ClearCommandChannel()
		{
			CheckConnected();
			Check(Command("CCC"));
			_control.DowngradeFromTls();
		}

		public System.Threading.Tasks.Task ClearCommandChannelAsync(object state)
		{
			return System.Threading.Tasks.Task.Run(ClearCommandChannel);
		}

		/// <summary>
		/// Whether the data connections of a secured connection are protected (PROT P) or clear (PROT C).
		/// </summary>
		public bool SecureTransfers
		{
			get { return _dataProtected; }
			set
			{
				if (!IsSecured)
					return;
				Check(Command(value ? "PROT P" : "PROT C"));
				_dataProtected = value;
			}
		}

		/// <summary>
		/// Logs on; a refused user name or password throws FtpException.
		/// </summary>
		public void Login(string userName, string password)
		{
			CheckConnected();
			if (IsSecured)
			{
				// RFC 4217: the data connections are protected too
				Check(Command("PBSZ 0"));
				Check(Command("PROT P"));
				_dataProtected = true;
			}

			FtpResponse response = Command("USER " + userName);
			if (response.Group == 3)
				response = Command("PASS " + password);
			Check(response);
		}

		/// <summary>
		/// Sends QUIT and closes the connection.
		/// </summary>
		public void Disconnect()
		{
			if (_control == null)
				return;
			try
			{
				Command("QUIT");
			}
			finally
			{
				Close();
			}
		}

		public void Dispose()
		{
			Close();
			State = FtpState.Disposed;
		}

		private void Close()
		{
			FtpControlConnection control = _control;
			_control = null;
			State = FtpState.Disconnected;
			_dataProtected = false;
			_serverTransferType = null;
			if (_lastData != null)
				_lastData.Dispose();
			_lastData = null;
			if (control != null)
				control.Close();
		}

		#endregion

		#region commands

		/// <summary>
		/// Sends a command and reads the server's final reply (a preliminary 1xx reply is read past).
		/// </summary>
		internal FtpResponse Command(string command)
		{
			FtpResponse response = SendCommand(command);
			while (response.Group == 1)
				response = ReadResponse();
			State = FtpState.Ready;
			return response;
		}

		/// <summary>
		/// Sends a command and reads the server's first reply.
		/// </summary>
		private FtpResponse SendCommand(string command)
		{
			CheckConnected();
			Log(LogLevel.Info, LogCategory.Command, command.StartsWith("PASS ", StringComparison.Ordinal) ? "PASS ********" : command);
			State = FtpState.Sending;
			_control.SendData(_encoding.GetBytes(command + "\r\n"));
			return ReadResponse();
		}

		private FtpResponse ReadResponse()
		{
			RestartTimeoutCounter();
			for (;;)
			{
				FtpResponse response = _control.ReadFtpResponse();
				if (response != null)
				{
					Log(LogLevel.Info, LogCategory.Response, response.Raw.TrimEnd());
					return response;
				}
				CheckTimeout();
			}
		}

		private static FtpResponse Check(FtpResponse response)
		{
			if (response.Group != 2)
				throw new FtpException(response);
			return response;
		}

		private void CheckConnected()
		{
			if (_control == null)
				throw new InvalidOperationException("Not connected to the server.");
		}

		/// <summary>
		/// Checked between the steps of a batch transfer: the client must still be connected.
		/// </summary>
		internal void CheckStillConnected()
		{
			if (_control == null)
				throw new FtpException("The operation was aborted: not connected to the server.", FtpExceptionStatus.OperationAborted);
		}

		/// <summary>
		/// Set while a batch transfer runs one of its own steps (a listing, an upload, a download).
		/// </summary>
		internal bool InBatchStep;

		/// <summary>
		/// Raised by a batch transfer for each problem (an existing file ...): the handler chooses what is done.
		/// </summary>
		public event FtpBatchTransferProblemDetectedEventHandler BatchTransferProblemDetected;

		/// <summary>
		/// Raised by a batch transfer at each step.
		/// </summary>
		public event FtpBatchTransferProgressEventHandler BatchTransferProgress;

		/// <summary>
		/// Uploads a local file, folder (with its tree when options say Recursive) or the files matching a mask
		/// ("dir/*.txt") into a remote folder; existing files are handled as actionOnExistingFiles says.
		/// </summary>
		public void PutFiles(string localPath, string remotePath, FtpBatchTransferOptions options, FtpActionOnExistingFiles actionOnExistingFiles)
		{
			CheckConnected();
			new FtpBatchTransfer(this, BatchTransferProblemDetected, BatchTransferProgress)
				.TransferFiles(true, null, localPath, remotePath, (TransferOptions)options, (ConflictPolicy)actionOnExistingFiles);
		}

		/// <summary>
		/// Downloads a remote file, folder (with its tree when options say Recursive) or the files matching a mask
		/// into a local folder.
		/// </summary>
		public void GetFiles(string remotePath, string localPath, FtpBatchTransferOptions options, FtpActionOnExistingFiles actionOnExistingFiles)
		{
			CheckConnected();
			new FtpBatchTransfer(this, BatchTransferProblemDetected, BatchTransferProgress)
				.TransferFiles(false, null, remotePath, localPath, (TransferOptions)options, (ConflictPolicy)actionOnExistingFiles);
		}

		/// <summary>
		/// The current folder (PWD).
		/// </summary>
		public string GetCurrentDirectory()
		{
			string path = ResponseParser.ParseQuotedText(Check(Command("PWD")).Raw);
			if (path == null)
				throw new FtpException(string.Format("Unable to parse server response to {0} command.", "PWD"), FtpExceptionStatus.ServerProtocolViolation);
			return path;
		}

		public void ChangeDirectory(string remotePath)
		{
			Check(Command("CWD " + remotePath));
		}

		public void CreateDirectory(string remotePath)
		{
			Check(Command("MKD " + remotePath));
		}

		/// <summary>
		/// Makes a remote folder (MKD), for a batch transfer.
		/// </summary>
		internal void CreateDirectoryForBatch(string remotePath)
		{
			CreateDirectory(remotePath);
		}

		/// <summary>
		/// The item of a remote path, from the listing of its folder; null when there is none (unless
		/// failIfNotFound).
		/// </summary>
		internal FtpItem GetItemInfo(string remotePath, bool failIfNotFound)
		{
			string path = remotePath.TrimEnd('/');
			int slash = path.LastIndexOf('/');
			FtpList list;
			try
			{
				list = GetList(slash < 0 ? null : (slash == 0 ? "/" : path.Substring(0, slash)));
			}
			catch (FtpException ex) when (!failIfNotFound && ex.Status == FtpExceptionStatus.ProtocolError)
			{
				return null;
			}
			FtpItem item = list[path.Substring(slash + 1)];
			if (item == null && failIfNotFound)
				throw new FtpException(string.Format("File or directory '{0}' not found.", remotePath), FtpExceptionStatus.ProtocolError);
			return item;
		}

		public void RemoveDirectory(string remotePath)
		{
			Check(Command("RMD " + remotePath));
		}

		public void DeleteFile(string remotePath)
		{
			Check(Command("DELE " + remotePath));
		}

		public void Rename(string fromPath, string toPath)
		{
			FtpResponse response = Command("RNFR " + fromPath);
			if (response.Group != 3)
				throw new FtpException(response);
			Check(Command("RNTO " + toPath));
		}

		/// <summary>
		/// The size of a remote file in bytes (SIZE, RFC 3659).
		/// </summary>
		public long GetFileLength(string remotePath)
		{
			return ResponseParser.ParseSize(Check(Command("SIZE " + remotePath)).Raw);
		}

		/// <summary>
		/// The last modification time of a remote file as the server gives it (MDTM, RFC 3659: in UTC).
		/// </summary>
		public DateTime GetFileDateTime(string remotePath)
		{
			return ResponseParser.ParseModifiedTime(Check(Command("MDTM " + remotePath)).Raw);
		}

		/// <summary>
		/// The type of the transfers (binary by default); TYPE I or TYPE A is sent before a transfer when the
		/// server's type differs.
		/// </summary>
		public FtpTransferType TransferType { get; set; }

		private void SetTransferType()
		{
			if (_serverTransferType == TransferType)
				return;
			Check(Command(TransferType == FtpTransferType.Ascii ? "TYPE A" : "TYPE I"));
			_serverTransferType = TransferType;
		}

		#endregion

		#region data transfers (the data connection streams of Ftp/Internal)

		/// <summary>
		/// Opens the data connection of a transfer command: PASV and a connection to the server, or PORT and the
		/// server's connection accepted; REST first when an offset is given. The stream is returned once the server
		/// has answered the command with its preliminary reply, secured when the data is protected (PROT P).
		/// </summary>
		private T OpenData<T>(T data, string command, long restartOffset, FtpTransferState direction) where T : DataConnectionStream
		{
			_lastData = null;
			SetTransferType();
			data.ReuseOrCreateSocket(FtpTransferMode.Stream, null, _dataProtected ? YesNoUnknown.Yes : YesNoUnknown.No);
			IAsyncResult accepting = null;
			try
			{
				if (Passive)
				{
					data.Connect(ResponseParser.ParsePassiveEndPoint(_control.RemoteEndPoint, "PASV", Check(Command("PASV")).Raw));
				}
				else
				{
					Check(Command(ResponseParser.BuildPortCommand(data.AcceptConnection(_control.BaseSocket))));
					accepting = data.BeginAcceptConnection();
				}

				if (restartOffset > 0)
				{
					FtpResponse restart = Command("REST " + restartOffset.ToString(CultureInfo.InvariantCulture));
					if (restart.Group != 3)
						throw new FtpException(restart);
				}

				FtpResponse first = SendCommand(command);
				if (first.Group != 1)
				{
					State = FtpState.Ready;
					throw new FtpException(first);
				}
				if (accepting != null)
				{
					data.EndAcceptConnection(accepting, false);
					accepting = null;
				}
				data.SetResponse(first);
				if (_dataProtected)
					data.UpgradeToTls(TlsParameters, null, Options, direction);
				return data;
			}
			catch
			{
				if (accepting != null)
					data.EndAcceptConnection(accepting, true);
				// no transfer began: only the connection is closed
				data.CloseConnection();
				throw;
			}
		}

		/// <summary>
		/// A poll of the control connection during a transfer: the server's reply, or null when none has come.
		/// </summary>
		internal FtpResponse PollResponse(bool poll)
		{
			if (!_control.HasDataAvailable(0))
				return null;
			return _control.ReadFtpResponse();
		}

		/// <summary>
		/// The end of a transfer whose data connection is closed: the server's final reply is read (unless it
		/// came already) and a negative one thrown.
		/// </summary>
		internal void EndTransfer(DataConnectionStream data, FtpResponse response, string command, long offset, string remotePath, bool closedByServer)
		{
			while (response.Group == 1)
				response = ReadResponse();
			data.SetResponse(response);
			_lastData = data;
			State = FtpState.Ready;
			DebugInfo(LogLevel.Debug, LogCategory.Info, "Transfer of '{0}' ended at {1}.", command, offset);
			Check(response);
		}

		/// <summary>
		/// A download closed before its end: ABOR, and the replies to the transfer and to ABOR read.
		/// </summary>
		internal void AbortDownload(DataConnectionStream data, long transferred)
		{
			DebugInfo(LogLevel.Debug, LogCategory.Info, "Aborting transfer after {0} bytes.", transferred);
			_control.SendAbort(!IsSecured);
			data.CloseConnection();
			FtpResponse response = data.LastResponse;
			while (response.Group == 1)
				response = ReadResponse();
			if (response.Code == 426 || response.Code == 225 || response.Code == 226)
			{
				// the transfer's reply came; the reply to ABOR follows
				if (response.Code == 426)
					ReadResponse();
			}
			State = FtpState.Ready;
		}

		/// <summary>
		/// Downloads a remote file into the stream (RETR), from the given offset of the remote file (REST); returns
		/// the number of bytes transferred.
		/// </summary>
		public long GetFile(string remotePath, Stream outputStream, long remoteOffset = 0)
		{
			return DownloadInternal("RETR " + remotePath, outputStream, remoteOffset);
		}

		/// <summary>
		/// Downloads the data of a transfer command (RETR path) into the stream, from the given offset (REST).
		/// </summary>
		internal long DownloadInternal(string command, Stream outputStream, long remoteOffset)
		{
			using (DownloadStream data = OpenData(new DownloadStream(this, _lastData, command, remoteOffset), command, remoteOffset, FtpTransferState.Downloading))
			{
				long total = 0;
				byte[] buffer = new byte[16384];
				int count;
				while ((count = data.Read(buffer, 0, buffer.Length)) > 0)
				{
					outputStream.Write(buffer, 0, count);
					total += count;
				}
				data.Close();
				return total;
			}
		}

		/// <summary>
		/// Uploads the stream to a remote file (STOR), at the given offset of the remote file (REST); returns the
		/// number of bytes transferred.
		/// </summary>
		public long PutFile(Stream inputStream, string remotePath, long remoteOffset = 0)
		{
			return Upload(inputStream, "STOR " + remotePath, remotePath, remoteOffset);
		}

		/// <summary>
		/// Adds the stream to the end of a remote file (APPE).
		/// </summary>
		public long AppendFile(Stream inputStream, string remotePath)
		{
			return Upload(inputStream, "APPE " + remotePath, remotePath, 0);
		}

		/// <summary>
		/// The outcome of an upload: the bytes sent.
		/// </summary>
		internal sealed class UploadResult
		{
			public long Length;
		}

		/// <summary>
		/// Uploads the stream (at most length bytes of it; -1: all) with a transfer command (STOR, APPE) to the
		/// remote path, at the given offset of the remote file (REST).
		/// </summary>
		internal UploadResult UploadInternal(string command, string remotePath, Stream inputStream, long remoteOffset, long length)
		{
			return new UploadResult { Length = Upload(inputStream, command + " " + remotePath, remotePath, remoteOffset, length) };
		}

		private long Upload(Stream inputStream, string command, string remotePath, long remoteOffset, long length = -1)
		{
			using (UploadStream data = OpenData(new UploadStream(this, _lastData, command, remoteOffset, remotePath), command, remoteOffset, FtpTransferState.Uploading))
			{
				long total = 0;
				byte[] buffer = new byte[16384];
				int count;
				while ((count = inputStream.Read(buffer, 0, length < 0 ? buffer.Length : (int)Math.Min(buffer.Length, length - total))) > 0)
				{
					data.Write(buffer, 0, count);
					total += count;
				}
				data.Close();
				return total;
			}
		}

		/// <summary>
		/// The lines of a listing command's data.
		/// </summary>
		private string[] GetLines(string command)
		{
			MemoryStream output = new MemoryStream();
			using (DownloadStream data = OpenData(new DownloadStream(this, _lastData, command, 0), command, 0, FtpTransferState.Downloading))
			{
				data.CopyTo(output);
				data.Close();
			}
			string text = _encoding.GetString(output.ToArray());
			List<string> lines = new List<string>();
			foreach (string line in text.Split('\n'))
			{
				string trimmed = line.TrimEnd('\r');
				if (trimmed.Length > 0)
					lines.Add(trimmed);
			}
			return lines.ToArray();
		}

		private static string WithPath(string command, string remotePath)
		{
			return string.IsNullOrEmpty(remotePath) ? command : command + " " + remotePath;
		}

		/// <summary>
		/// The raw lines of LIST.
		/// </summary>
		public string[] GetRawList(string remotePath = null)
		{
			return GetLines(WithPath("LIST", remotePath));
		}

		/// <summary>
		/// The items of a folder: LIST parsed by the listing parser (Unix, DOS and the other formats it knows).
		/// </summary>
		public FtpList GetList(string remotePath = null)
		{
			return new FtpList(GetRawList(remotePath), FtpListingType.List);
		}

		/// <summary>
		/// The items of a folder from MLSD (RFC 3659), where the server offers it.
		/// </summary>
		public FtpList GetMlsdList(string remotePath = null)
		{
			return new FtpList(GetLines(WithPath("MLSD", remotePath)), FtpListingType.MachineProcessingList);
		}

		/// <summary>
		/// The names of a folder's items (NLST).
		/// </summary>
		public string[] GetNameList(string remotePath = null)
		{
			return GetLines(WithPath("NLST", remotePath));
		}

		#endregion
	}
}
