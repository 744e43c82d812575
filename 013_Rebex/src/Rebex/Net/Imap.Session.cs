// Written from its callers (013's Imap.cs, which calls these members of its own class; the public methods that the
// method caches 007 wWGvS/ImapMethods.cs and 013 App/Imap/Binding/ImapMethodCache.cs list; 007's
// ImapInternals/ImapConnection.cs, which calls Log, TimeoutCheck, Timeout and Encoding): the IMAP session's state,
// its command runner (tagged commands, literals, continuations) and its public commands. They stood nowhere.
namespace Rebex.Net
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;
	using Rebex;
	using Rebex.Mail;
	using Rebex.Mime;
	using Rebex.Mime.Headers;
	using ImapInternals;

	partial class Imap
	{
		/// <summary>
		/// Default IMAP port (143).
		/// </summary>
		public const int DefaultPort = 143;

		/// <summary>
		/// Default IMAP port for implicit TLS/SSL (993).
		/// </summary>
		public const int DefaultImplicitSslPort = 993;

		// The constructor checks the licence and sets nothing else: every field starts from its default.
		private ImapConnection _connection;
		private bool _secured;
		private int _timeout;
		private int _timerStart;
		private int _tagNumber;
		private Encoding _encoding;
		private ImapExtensions _disabledExtensions;
		private ImapSettings _settings;
		private string _lastTag;
		private ImapResponse _pendingResponse;
		private int _updates;

		// authenticated (Imap.cs)
		private bool _authenticated;
		// the login methods the server offers
		private ImapAuthentication[] _supportedAuthenticationMethods;
		// the extensions the server offers
		private ImapExtensions _supportedExtensions;
		// the selected folder
		private ImapFolder _currentFolder;
		// the server's kind
		private lagni.xkxyx _serverType;
		// UIDONLY enabled
		private bool _uidOnlyEnabled;

		/// <summary>
		/// Initializes a new instance of the <see cref="Imap"/> class.
		/// </summary>
		public Imap()
		{
			// the IMAP product's licence comes first (013's descriptor, Library.cs)
			przdo.vdyep.onwkl(global::Library.GetInfo());
		}

		#region Properties

		/// <summary>
		/// Gets or sets the timeout in milliseconds (-1 is infinite). The default value is 60000.
		/// </summary>
		public int Timeout
		{
			get { return _timeout == 0 ? 60000 : _timeout; }
			set
			{
				if (value < -1)
					throw new ArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");
				if (value == 0)
					value = -1;
				else if (value > 0 && value < 1000)
					value = 1000;
				_timeout = value;
			}
		}

		/// <summary>
		/// Gets or sets the encoding of the texts the server sends and the commands' strings.
		/// </summary>
		public Encoding Encoding
		{
			get { return EffectiveEncoding; }
			set { _encoding = value; }
		}

		private Encoding EffectiveEncoding
		{
			get { return _encoding ?? Encoding.UTF8; }
		}

		/// <summary>
		/// Gets or sets the extensions the client may use when the server offers them.
		/// </summary>
		public ImapExtensions EnabledExtensions
		{
			get { return AllowedExtensions; }
			set { _disabledExtensions = ImapExtensions.All & ~value; }
		}

		private ImapExtensions AllowedExtensions
		{
			get { return ImapExtensions.All & ~_disabledExtensions; }
		}

		/// <summary>
		/// Gets the IMAP session's settings.
		/// </summary>
		public ImapSettings Settings
		{
			get
			{
				if (_settings == null)
					_settings = new ImapSettings();
				return _settings;
			}
		}

		/// <summary>
		/// Gets the TLS socket of a secured connection, or null.
		/// </summary>
		internal TlsSocket TlsSocket
		{
			get { return _connection == null ? null : _connection.Tls; }
		}

		/// <summary>
		/// Gets whether the connection is secured by TLS.
		/// </summary>
		public bool IsSecured
		{
			get { return _secured; }
		}

		/// <summary>
		/// Gets whether the session is connected.
		/// </summary>
		public bool IsConnected
		{
			get { return _connection != null; }
		}

		/// <summary>
		/// Gets whether the session is logged in.
		/// </summary>
		public bool IsAuthenticated
		{
			get { return _authenticated; }
		}

		/// <summary>
		/// Gets the selected folder, or null.
		/// </summary>
		public ImapFolder CurrentFolder
		{
			get { return _currentFolder; }
		}

		/// <summary>
		/// Gets the extensions the server offers.
		/// </summary>
		public ImapExtensions GetSupportedExtensions()
		{
			CheckConnected();
			return _supportedExtensions;
		}

		/// <summary>
		/// Gets the login methods the server offers.
		/// </summary>
		public ImapAuthentication[] GetSupportedAuthenticationMethods()
		{
			CheckConnected();
			return (ImapAuthentication[])_supportedAuthenticationMethods.Clone();
		}

		#endregion

		#region Logging and timeout (called by the connection)

		internal void Log(LogLevel level, string category, string message)
		{
			if (LogWriter != null && LogWriter.Level <= level)
				LogWriter.Write(level, GetType(), InstanceId, category, message);
		}

		internal void Log(LogLevel level, string category, string message, byte[] bytes, int offset, int count)
		{
			if (LogWriter != null && LogWriter.Level <= level)
				LogWriter.Write(level, GetType(), InstanceId, category, message, bytes, offset, count);
		}

		private void WriteLog(LogLevel level, string category, string message)
		{
			Log(level, category, message);
		}

		private void WriteLogFormat(LogLevel level, string category, string format, object[] args)
		{
			if (LogWriter != null && LogWriter.Level <= level)
				Log(level, category, string.Format(CultureInfo.InvariantCulture, format, args));
		}

		// throws when nothing came from the server for longer than the timeout
		internal void TimeoutCheck()
		{
			int timeout = Timeout;
			if (timeout > 0 && Environment.TickCount - _timerStart > timeout)
				throw new ImapException("Timeout exceeded.", ImapExceptionStatus.Timeout);
		}

		#endregion

		#region Operation lock and state checks

		// begins an operation: one at a time on a session
		private void BeginOperation()
		{
			if (!Monitor.TryEnter(this))
				throw new InvalidOperationException("Another operation is pending.");
			_timerStart = Environment.TickCount;
		}

		// ends the operation begun by BeginOperation
		private void EndOperation()
		{
			Monitor.Exit(this);
		}

		// connected
		private void CheckConnected()
		{
			if (_connection == null)
				throw new InvalidOperationException("Not connected to the server.");
		}

		// connected and logged in
		private void CheckAuthenticated()
		{
			CheckConnected();
			if (!_authenticated)
				throw new InvalidOperationException("Not logged in.");
		}

		// a failed operation: a lost connection ends the session
		private void HandleOperationFailure(Exception exception)
		{
			ImapException ie = exception as ImapException;
			if (exception is SocketException || exception is IOException || (ie != null &&
				(ie.Status == ImapExceptionStatus.ConnectionClosed || ie.Status == ImapExceptionStatus.Timeout ||
				ie.Status == ImapExceptionStatus.SocketError || ie.Status == ImapExceptionStatus.ParsingError)))
			{
				CloseConnection();
			}
		}

		private void CloseConnection()
		{
			if (_connection != null)
			{
				try
				{
					_connection.Dispose();
				}
				catch (Exception ex)
				{
					Log(LogLevel.Debug, "Info", "Closing the connection failed: " + ex.Message);
				}
			}
			_connection = null;
			_secured = false;
			_authenticated = false;
			_currentFolder = null;
			_uidOnlyEnabled = false;
		}

		// runs one command of the public API under the operation lock
		private T Run<T>(bool loggedIn, Func<T> operation)
		{
			BeginOperation();
			try
			{
				if (loggedIn)
					CheckAuthenticated();
				else
					CheckConnected();
				return operation();
			}
			catch (Exception exception)
			{
				HandleOperationFailure(exception);
				// a socket's own error (a reset by the server) is reported as the client's exception, as Connect does
				if (exception is SocketException socketError)
					throw new ImapException(socketError, ImapExceptionStatus.SocketError);
				throw;
			}
			finally
			{
				EndOperation();
			}
		}

		private void Run(bool loggedIn, Action operation)
		{
			Run<object>(loggedIn, delegate { operation(); return null; });
		}

		private ImapFolder SelectedFolder()
		{
			if (_currentFolder == null)
				throw new InvalidOperationException("No folder is selected.");
			return _currentFolder;
		}

		#endregion

		#region Command runner

		// writes a command line with its arguments, each literal after the server's go-ahead; returns its tag
		private string WriteCommand(string command, params object[] args)
		{
			return WriteCommandMasked(command, null, args);
		}

		// the same, logging logText in place of the arguments (a password)
		private string WriteCommandMasked(string command, string logText, object[] args)
		{
			_pendingResponse = null;
			string tag = "R" + (++_tagNumber).ToString("D5", CultureInfo.InvariantCulture);
			_lastTag = tag;

			StringBuilder line = new StringBuilder(tag);
			line.Append(' ').Append(command);
			StringBuilder log = new StringBuilder(line.ToString());

			if (args != null)
			{
				foreach (object arg in args)
				{
					if (arg == null)
						continue;

					byte[] literal = null;
					string text;
					Stream stream = arg as Stream;
					if (stream != null)
					{
						literal = ReadAll(stream);
						text = null;
					}
					else if (arg is byte[])
					{
						literal = (byte[])arg;
						text = null;
					}
					else if (arg is StringBuilder)
					{
						text = arg.ToString();
					}
					else if (arg is string)
					{
						// an atom, or a quoted string; a string beyond ASCII goes as a literal
						text = lagni.ImapStringTools.ToAString((string)arg);
						if (text == null)
							literal = EffectiveEncoding.GetBytes((string)arg);
					}
					else
					{
						text = Convert.ToString(arg, CultureInfo.InvariantCulture);
					}

					line.Append(' ');
					log.Append(' ');
					if (literal == null)
					{
						line.Append(text);
						log.Append(text);
						continue;
					}

					// a literal: "{n}", the server's "+", then the bytes, and the command goes on
					line.Append('{').Append(literal.Length.ToString(CultureInfo.InvariantCulture)).Append('}');
					log.Append('{').Append(literal.Length.ToString(CultureInfo.InvariantCulture)).Append('}');
					WriteLine(line.ToString(), logText ?? log.ToString());
					ImapResponse goAhead = ReadResponse(tag, ImapResponseKind.CommandOrContinuation);
					if (goAhead.Code != ImapResponseCode.ContinuationRequest)
					{
						// refused: the tagged answer is the command's response
						_pendingResponse = goAhead;
						return tag;
					}
					_connection.Write(literal, 0, literal.Length);
					Log(LogLevel.Info, "Command", "{" + literal.Length.ToString(CultureInfo.InvariantCulture) + " bytes}");
					line.Length = 0;
					log.Length = 0;
				}
			}

			WriteLine(line.ToString(), logText ?? log.ToString());
			return tag;
		}

		// a continuation line of an exchange (SASL)
		private void WriteContinuation(string line)
		{
			WriteLine(line, line);
		}

		// the same, logging logText in its place
		private void WriteContinuationMasked(string line, string logText)
		{
			WriteLine(line, logText);
		}

		private void WriteLine(string line, string logText)
		{
			Log(LogLevel.Info, "Command", logText);
			byte[] data = EffectiveEncoding.GetBytes(line + "\r\n");
			_connection.Write(data, 0, data.Length);
		}

		private static byte[] ReadAll(Stream stream)
		{
			MemoryStream buffer = new MemoryStream();
			stream.CopyTo(buffer);
			return buffer.ToArray();
		}

		// reads the response of the command with that tag: its untagged lines, and the tagged line or a continuation
		private ImapResponse GetCommandResponse(string command, ImapResponseKind kind, string tag, bool unused)
		{
			if (_pendingResponse != null)
			{
				ImapResponse pending = _pendingResponse;
				_pendingResponse = null;
				return pending;
			}
			return ReadResponse(tag, kind);
		}

		private ImapResponse ReadResponse(string tag, ImapResponseKind kind)
		{
			ArrayList lines = new ArrayList();
			ArrayList literals = new ArrayList();

			while (true)
			{
				string line = ReadResponseLine(literals);

				if (line.StartsWith("+", StringComparison.Ordinal) && kind != ImapResponseKind.Command)
					return new ImapResponse(lines, line, ImapResponseKind.Continuation, literals);

				if (tag != null && line.StartsWith(tag + " ", StringComparison.Ordinal))
					return new ImapResponse(lines, line.Substring(tag.Length + 1), ImapResponseKind.Command, literals);

				if (line.StartsWith("* ", StringComparison.Ordinal))
				{
					lines.Add(line);
					NoteUntagged(line);
					// the greeting and an unsolicited line stand alone
					if (tag == null)
						return new ImapResponse(lines, line.Substring(2), ImapResponseKind.Available, literals);
					continue;
				}

				Log(LogLevel.Info, "Info", "Unexpected line ignored.");
			}
		}

		// one response line with its literals: each "{n}" is followed by n bytes, then the line goes on
		private string ReadResponseLine(ArrayList literals)
		{
			int count;
			string line = _connection.ReadLine(out count);
			_timerStart = Environment.TickCount;
			StringBuilder whole = new StringBuilder(line);

			while (true)
			{
				int size = LiteralSize(line);
				if (size < 0)
					break;

				byte[] literal = new byte[size];
				int done = 0;
				while (done < size)
				{
					done += _connection.Read(literal, done, size - done);
					_timerStart = Environment.TickCount;
				}
				literals.Add(literal);

				line = _connection.ReadLine(out count);
				whole.Append(line);
			}

			string text = whole.ToString();
			Log(LogLevel.Info, "Response", text.Length > 1024 ? text.Substring(0, 1024) + "..." : text);
			return text;
		}

		// the size of a literal announced at the end of a line ("{n}"), or -1
		private static int LiteralSize(string line)
		{
			if (!line.EndsWith("}", StringComparison.Ordinal))
				return -1;
			int open = line.LastIndexOf('{');
			if (open < 0)
				return -1;
			int size;
			if (!int.TryParse(line.Substring(open + 1, line.Length - open - 2), NumberStyles.None, CultureInfo.InvariantCulture, out size))
				return -1;
			return size;
		}

		// updates of the selected folder that any response may bring
		private void NoteUntagged(string line)
		{
			string[] words = line.Split(new char[] { ' ' }, 4);
			if (words.Length < 3)
				return;

			string kind = words[2].ToUpperInvariant();
			if (kind == "EXISTS" || kind == "RECENT" || kind == "EXPUNGE" || kind == "FETCH")
			{
				_updates++;
				if (_currentFolder != null && kind != "FETCH")
					_currentFolder.FolderNotification(kind, words[1], "SELECT");
			}
		}

		// checks a response: a refusal, or what is not the expected kind, throws
		private void CheckResponse(string command, ImapResponse response)
		{
			CheckResponse(command, response, true);
		}

		private void CheckResponse(string command, ImapResponse response, bool throwOnRefusal)
		{
			switch (response.Code)
			{
				case ImapResponseCode.Ok:
				case ImapResponseCode.ContinuationRequest:
					return;
				case ImapResponseCode.No:
				case ImapResponseCode.Bad:
					if (throwOnRefusal)
						throw new ImapException(response);
					return;
				default:
					throw new ImapException(lagni.adgom.uaohe("Unexpected response to {0} command.", command), ImapExceptionStatus.ServerProtocolViolation);
			}
		}

		// runs a command and checks its response
		private ImapResponse ExecuteCommand(string command, params object[] args)
		{
			return ExecuteCommand(true, command, args);
		}

		private ImapResponse ExecuteCommand(bool throwOnRefusal, string command, object[] args)
		{
			string tag = WriteCommand(command, args);
			ImapResponse response = GetCommandResponse(command, ImapResponseKind.Command, tag, false);
			CheckResponse(command, response, throwOnRefusal);
			return response;
		}

		// the server's CAPABILITY list: its login methods and extensions
		private void ParseCapabilities(string capabilities)
		{
			ArrayList methods = new ArrayList();
			ImapExtensions extensions = 0;
			bool loginDisabled = false;

			foreach (string word in capabilities.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				switch (word.ToUpperInvariant())
				{
					case "AUTH=PLAIN": methods.Add(ImapAuthentication.Plain); break;
					case "AUTH=LOGIN": methods.Add(ImapAuthentication.Login); break;
					case "AUTH=CRAM-MD5": methods.Add(ImapAuthentication.CramMD5); break;
					case "AUTH=DIGEST-MD5": methods.Add(ImapAuthentication.DigestMD5); break;
					case "AUTH=NTLM": methods.Add(ImapAuthentication.Ntlm); break;
					case "AUTH=GSSAPI": methods.Add(ImapAuthentication.GssApi); break;
					case "AUTH=EXTERNAL": methods.Add(ImapAuthentication.External); break;
					case "AUTH=XOAUTH2": methods.Add(ImapAuthentication.OAuth20); break;
					case "LOGINDISABLED": loginDisabled = true; break;
					case "UIDPLUS": extensions |= ImapExtensions.UniqueIdPlus; break;
					case "LITERAL+": extensions |= ImapExtensions.LiteralPlus; break;
					case "IDLE": extensions |= ImapExtensions.Idle; break;
					case "XLIST": extensions |= ImapExtensions.Xlist; break;
					case "COMPRESS=DEFLATE": extensions |= ImapExtensions.Compression; break;
					case "STARTTLS": extensions |= ImapExtensions.ExplicitSecurity; break;
					case "SPECIAL-USE": extensions |= ImapExtensions.SpecialUse; break;
					case "UIDONLY": extensions |= ImapExtensions.UidOnly; break;
					case "PARTIAL": extensions |= ImapExtensions.Partial; break;
				}
			}
			if (!loginDisabled)
				methods.Add(ImapAuthentication.ClearText);

			_supportedAuthenticationMethods = (ImapAuthentication[])methods.ToArray(typeof(ImapAuthentication));
			_supportedExtensions = extensions;
		}

		// asks for the capabilities when a response did not bring them
		private void LoadCapabilities(ImapResponse response)
		{
			ImapResponseLine line = response == null ? null : response.FindLine("OK", "CAPABILITY");
			if (line == null)
			{
				response = ExecuteCommand("CAPABILITY");
				line = response.FindLine("CAPABILITY");
			}
			ParseCapabilities(line == null ? "" : line.Parameters);
		}

		// a FETCH line's items (Imap.cs's DownloadMessagePart and SetMessagePartBody)
		private static lagni.ResponseList ParseFetchItems(ImapResponseLine line, ImapResponse response, Encoding encoding)
		{
			int number;
			string uniqueId;
			return ParseFetchLine(line, response, encoding, 0, out number, out uniqueId);
		}

		#endregion

		#region Connect, secure, disconnect

		/// <summary>
		/// Connects to the IMAP server on the default port.
		/// </summary>
		public string Connect(string serverName)
		{
			return Connect(serverName, DefaultPort);
		}

		/// <summary>
		/// Connects to the IMAP server.
		/// </summary>
		/// <returns>The server's greeting.</returns>
		public string Connect(string serverName, int serverPort)
		{
			return Connect(serverName, serverPort, null, ImapSecurity.Unsecure);
		}

		/// <summary>
		/// Connects to the IMAP server and secures the connection: at once (implicit) or with STARTTLS (explicit).
		/// </summary>
		/// <returns>The server's greeting.</returns>
		public string Connect(string serverName, int serverPort, TlsParameters parameters, ImapSecurity security)
		{
			if (serverName == null)
				throw new ArgumentNullException("serverName");
			serverName = serverName.Trim();
			if (serverName.Length == 0)
				throw new ArgumentException("Hostname cannot be empty.", "serverName");
			if (Uri.CheckHostName(serverName) == UriHostNameType.Unknown)
				throw new ArgumentException("Hostname is invalid.", "serverName");
			if (serverPort < 1 || serverPort > 65535)
				throw new ArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");

			BeginOperation();
			try
			{
				if (_connection != null)
					throw new InvalidOperationException("Already connected.");

				Log(LogLevel.Info, "Info", lagni.adgom.gzyuo("Connecting to {0}:{1}.", serverName, serverPort));
				_connection = new ImapConnection(this, null, serverName, serverPort);
				ServerName = serverName;
				ServerPort = serverPort;

				if (security == ImapSecurity.Implicit)
				{
					_connection.UpgradeToTls(ForServer(parameters));
					_secured = true;
				}

				ImapResponse greeting = ReadResponse(null, ImapResponseKind.Command);
				ImapResponseLine status = greeting.GetResponseLines()[0];
				if (status.Code == "BYE")
					throw new ImapException(status.Description, ImapExceptionStatus.ConnectFailure);
				_authenticated = status.Code == "PREAUTH";
				LoadCapabilities(greeting);

				if (security == ImapSecurity.Explicit)
					SecureInternal(parameters);

				return status.Description;
			}
			catch (SocketException ex)
			{
				CloseConnection();
				throw new ImapException(ex, ImapExceptionStatus.ConnectFailure);
			}
			catch (ProxySocketException ex)
			{
				CloseConnection();
				throw new ImapException(ex.Message, ex, ImapExceptionStatus.ConnectFailure);
			}
			catch
			{
				CloseConnection();
				throw;
			}
			finally
			{
				EndOperation();
			}
		}

		private TlsParameters ForServer(TlsParameters parameters)
		{
			parameters = parameters == null ? new TlsParameters() : (TlsParameters)parameters.Clone();
			if (parameters.CommonName == null || parameters.CommonName.Length == 0)
				parameters.CommonName = ServerName;
			return parameters;
		}

		/// <summary>
		/// Secures the connection with STARTTLS.
		/// </summary>
		public void Secure()
		{
			Secure(null);
		}

		/// <summary>
		/// Secures the connection with STARTTLS, with the given TLS parameters.
		/// </summary>
		public void Secure(TlsParameters parameters)
		{
			Run(false, delegate { SecureInternal(parameters); });
		}

		private void SecureInternal(TlsParameters parameters)
		{
			if (_secured)
				throw new InvalidOperationException("The connection is already secured.");
			ExecuteCommand("STARTTLS");
			_connection.UpgradeToTls(ForServer(parameters));
			_secured = true;
			// the capabilities offered before TLS are not to be trusted
			LoadCapabilities(null);
		}

		/// <summary>
		/// Logs in with the user name and password, by the best method the server offers.
		/// </summary>
		public void Login(string userName, string password)
		{
			Login(userName, password, ImapAuthentication.Auto);
		}

		/// <summary>
		/// Logs out (LOGOUT) and closes the connection.
		/// </summary>
		public void Disconnect()
		{
			BeginOperation();
			try
			{
				CheckConnected();
				try
				{
					ExecuteCommand(false, "LOGOUT", null);
				}
				finally
				{
					CloseConnection();
				}
			}
			finally
			{
				EndOperation();
			}
		}

		/// <summary>
		/// Closes the connection without logging out.
		/// </summary>
		public void Dispose()
		{
			CloseConnection();
		}

		#endregion

		#region Raw commands

		/// <summary>
		/// Sends a command; its response is read by <see cref="ReadResponse()"/>.
		/// </summary>
		public void SendCommand(string command, params object[] args)
		{
			if (command == null)
				throw new ArgumentNullException("command");
			Run(false, delegate { WriteCommand(command, args); });
		}

		/// <summary>
		/// Reads the response of the command sent by <see cref="SendCommand"/>.
		/// </summary>
		public ImapResponse ReadResponse()
		{
			return Run(false, delegate { return GetCommandResponse(null, ImapResponseKind.Command, _lastTag, false); });
		}

		/// <summary>
		/// Asks the server for a checkpoint of the selected folder (CHECK).
		/// </summary>
		public void RequestCheckpoint()
		{
			Run(true, delegate { SelectedFolder(); ExecuteCommand("CHECK"); });
		}

		#endregion

		#region Folders

		/// <summary>
		/// Gets the list of all folders.
		/// </summary>
		public ImapFolderCollection GetFolderList()
		{
			return GetFolderList(null, ImapFolderListMode.All, true);
		}

		/// <summary>
		/// Gets the list of the subfolders of a folder (null for the top), all or the subscribed ones, and their
		/// subfolders too when recursive.
		/// </summary>
		public ImapFolderCollection GetFolderList(string folderName, ImapFolderListMode mode, bool recursive)
		{
			return Run(true, delegate
			{
				string pattern = recursive ? "*" : "%";
				if (folderName != null && folderName.Length > 0)
				{
					string delimiter = HierarchyDelimiter();
					pattern = lagni.ImapStringTools.EncodeFolderName(folderName) + delimiter + pattern;
				}
				return ListFolders(mode == ImapFolderListMode.Subscribed ? "LSUB" : "LIST", pattern);
			});
		}

		private string HierarchyDelimiter()
		{
			ImapFolderCollection root = ListFolders("LIST", "");
			return root.Count > 0 ? root[0].Delimiter : "/";
		}

		private ImapFolderCollection ListFolders(string command, string pattern)
		{
			ImapResponse response = ExecuteCommand(command, "", pattern);
			ImapFolderCollection folders = new ImapFolderCollection();
			foreach (ImapResponseLine line in response.GetResponseLines())
			{
				if (line.Code != command)
					continue;
				lagni.ResponseList list = lagni.ResponseList.Parse(line.Parameters, response, EffectiveEncoding);
				folders.Add(ImapFolder.Parse(list, command));
			}
			return folders;
		}

		/// <summary>
		/// Gets whether the folder exists.
		/// </summary>
		public bool FolderExists(string folderName)
		{
			CheckFolderName(folderName, "folderName");
			return Run(true, delegate { return ListFolders("LIST", lagni.ImapStringTools.EncodeFolderName(folderName)).Count > 0; });
		}

		/// <summary>
		/// Gets the folder's message counts without selecting it (STATUS).
		/// </summary>
		public ImapFolder GetFolderInfo(string folderName)
		{
			CheckFolderName(folderName, "folderName");
			return Run(true, delegate
			{
				ImapResponse response = ExecuteCommand("STATUS", lagni.ImapStringTools.EncodeFolderName(folderName), new StringBuilder("(MESSAGES RECENT UIDNEXT UIDVALIDITY UNSEEN)"));
				ImapResponseLine line = response.FindLine("STATUS");
				if (line == null)
					throw new ImapException(lagni.adgom.uaohe("Missing expected '{0}' response.", "STATUS"), ImapExceptionStatus.ServerProtocolViolation);
				return ImapFolder.ParseStatus(folderName, lagni.ResponseList.Parse(line.Parameters, response, EffectiveEncoding));
			});
		}

		/// <summary>
		/// Creates a folder.
		/// </summary>
		public void CreateFolder(string folderName)
		{
			FolderCommand("CREATE", folderName);
		}

		/// <summary>
		/// Deletes a folder.
		/// </summary>
		public void DeleteFolder(string folderName)
		{
			FolderCommand("DELETE", folderName);
		}

		/// <summary>
		/// Subscribes a folder.
		/// </summary>
		public void Subscribe(string folderName)
		{
			FolderCommand("SUBSCRIBE", folderName);
		}

		/// <summary>
		/// Unsubscribes a folder.
		/// </summary>
		public void Unsubscribe(string folderName)
		{
			FolderCommand("UNSUBSCRIBE", folderName);
		}

		/// <summary>
		/// Renames a folder.
		/// </summary>
		public void RenameFolder(string oldFolderName, string newFolderName)
		{
			CheckFolderName(oldFolderName, "oldFolderName");
			CheckFolderName(newFolderName, "newFolderName");
			Run(true, delegate { ExecuteCommand("RENAME", lagni.ImapStringTools.EncodeFolderName(oldFolderName), lagni.ImapStringTools.EncodeFolderName(newFolderName)); });
		}

		private void FolderCommand(string command, string folderName)
		{
			CheckFolderName(folderName, "folderName");
			Run(true, delegate { ExecuteCommand(command, lagni.ImapStringTools.EncodeFolderName(folderName)); });
		}

		private static void CheckFolderName(string folderName, string name)
		{
			if (folderName == null)
				throw new ArgumentNullException(name);
			if (folderName.Length == 0)
				throw new ArgumentException("String cannot have zero length.", name);
		}

		/// <summary>
		/// Selects a folder for reading and writing.
		/// </summary>
		public void SelectFolder(string folderName)
		{
			SelectFolder(folderName, false);
		}

		/// <summary>
		/// Selects a folder (EXAMINE when read-only).
		/// </summary>
		public void SelectFolder(string folderName, bool readOnly)
		{
			CheckFolderName(folderName, "folderName");
			Run(true, delegate
			{
				_currentFolder = null;
				ImapResponse response = ExecuteCommand(readOnly ? "EXAMINE" : "SELECT", lagni.ImapStringTools.EncodeFolderName(folderName));
				ImapFolder folder = new ImapFolder(folderName, readOnly || response.FindLine("OK", "READ-ONLY") != null, true);
				foreach (ImapResponseLine line in response.GetResponseLines())
				{
					if (line.Code == "FLAGS" || (line.Code == "OK" && line.OptionalCode == "PERMANENTFLAGS"))
					{
						lagni.ResponseList flags = lagni.ResponseList.Parse(line.Parameters, response, EffectiveEncoding);
						if (flags.Count > 0 && flags.GetItem(0) is lagni.ResponseList)
							folder.ParseFlags(line.Code == "FLAGS" ? "FLAGS" : "PERMANENTFLAGS", lagni.ImapStringTools.ParseFlags((lagni.ResponseList)flags.GetItem(0)));
					}
					else if (line.Code == "EXISTS" || line.Code == "RECENT")
					{
						folder.FolderNotification(line.Code, line.Parameters, "SELECT");
					}
					else if (line.Code == "OK" && line.OptionalCode.Length > 0)
					{
						folder.FolderNotification(line.OptionalCode, line.Parameters, "SELECT");
					}
				}
				_currentFolder = folder;
			});
		}

		/// <summary>
		/// Closes the selected folder: CLOSE (removing the messages marked as deleted) when purging, else UNSELECT.
		/// </summary>
		public void UnselectFolder(bool purge)
		{
			Run(true, delegate
			{
				SelectedFolder();
				ExecuteCommand(purge ? "CLOSE" : "UNSELECT");
				_currentFolder = null;
			});
		}

		#endregion

		#region Messages

		private StringBuilder MessageSetText(ImapMessageSet set)
		{
			if (set == null)
				throw new ArgumentNullException("set");
			return set.BuildString((uint)SelectedFolder().ValidityId);
		}

		private static string UidCommand(ImapMessageSet set, string command)
		{
			return set.IsUniqueIdSet ? "UID " + command : command;
		}

		/// <summary>
		/// Gets the info of the messages of the set, with the fields asked for.
		/// </summary>
		public ImapMessageCollection GetMessageList(ImapMessageSet set, ImapListFields fields)
		{
			return Run(true, delegate { return FetchInfo(set, fields); });
		}

		/// <summary>
		/// Gets the info of all messages of the selected folder.
		/// </summary>
		public ImapMessageCollection GetMessageList(ImapListFields fields)
		{
			return GetMessageList(ImapMessageSet.All, fields);
		}

		/// <summary>
		/// Gets the info of one message.
		/// </summary>
		public ImapMessageInfo GetMessageInfo(int sequenceNumber, ImapListFields fields)
		{
			return FirstInfo(GetMessageList(ImapMessageSet.Create(sequenceNumber), fields));
		}

		/// <summary>
		/// Gets the info of one message.
		/// </summary>
		public ImapMessageInfo GetMessageInfo(string uniqueId, ImapListFields fields)
		{
			return FirstInfo(GetMessageList(ImapMessageSet.Create(uniqueId), fields));
		}

		private static ImapMessageInfo FirstInfo(ImapMessageCollection list)
		{
			if (list.Count == 0)
				throw new ImapException("No such message.", ImapExceptionStatus.OperationFailure);
			return list[0];
		}

		private ImapMessageCollection FetchInfo(ImapMessageSet set, ImapListFields fields)
		{
			StringBuilder items = new StringBuilder("(UID");
			if ((fields & ImapListFields.Length) != 0)
				items.Append(" RFC822.SIZE");
			if ((fields & ImapListFields.Flags) != 0)
				items.Append(" FLAGS");
			if ((fields & ImapListFields.ReceivedDate) != 0)
				items.Append(" INTERNALDATE");
			if ((fields & ImapListFields.Envelope) == ImapListFields.Envelope)
				items.Append(" ENVELOPE");
			if ((fields & ImapListFields.FullHeaders) == ImapListFields.FullHeaders)
				items.Append(" BODY.PEEK[HEADER]");
			if ((fields & (ImapListFields.Body | ImapListFields.MessageStructure)) != 0)
				items.Append(" BODY");
			if ((fields & ImapListFieldsExt.RawMessage) != 0)
				items.Append(" BODY.PEEK[]");
			items.Append(')');

			uint validity = (uint)SelectedFolder().ValidityId;
			ImapResponse response = ExecuteCommand(UidCommand(set, "FETCH"), MessageSetText(set), items);
			ImapMessageCollection messages = new ImapMessageCollection();
			FillMessageList(messages, set, response, fields | ImapListFields.UniqueId, validity, EffectiveEncoding, -1, Settings);

			// the text and HTML bodies of the messages whose structure names them
			if ((fields & ImapListFields.Body) != 0)
			{
				foreach (ImapMessageInfo info in messages)
				{
					foreach (ImapMessagePart part in info.GetParts())
					{
						if (part.Kind != ImapMessagePartKind.Text || (part.TextType != "plain" && part.TextType != "html"))
							continue;
						ImapResponse body = ExecuteCommand("UID FETCH", ImapMessageSet.Create(info.UniqueId).BuildString(validity), new StringBuilder("(BODY.PEEK[" + part.SectionId + "])"));
						SetMessagePartBody(info, part, body, EffectiveEncoding);
					}
				}
			}
			return messages;
		}

		/// <summary>
		/// Searches the messages of the set (null for all) that meet all the parameters, and gets their info.
		/// </summary>
		public ImapMessageCollection Search(ImapMessageSet set, ImapListFields fields, params ImapSearchParameter[] parameters)
		{
			return Run(true, delegate
			{
				SelectedFolder();
				StringBuilder criteria = new StringBuilder();
				if (set != null)
				{
					if (set.IsUniqueIdSet)
						criteria.Append("UID ");
					criteria.Append(MessageSetText(set));
				}
				if (parameters != null)
				{
					bool ascii = true;
					bool headerKeys = true;
					foreach (ImapSearchParameter parameter in parameters)
					{
						ascii &= parameter.PrepareAndValidate(EncodingTools.ASCII, ref headerKeys);
						if (criteria.Length > 0)
							criteria.Append(' ');
						criteria.Append(parameter.ToString());
					}
					// strings beyond ASCII go in UTF-8, as this session writes its commands
					if (!ascii)
						criteria.Insert(0, "CHARSET UTF-8 ");
				}
				if (criteria.Length == 0)
					criteria.Append("ALL");

				ImapResponse response = ExecuteCommand("UID SEARCH", criteria);
				ImapMessageSet found = new ImapMessageSet(global::Imap.Internal.MessageSetType.UniqueID, (uint)_currentFolder.ValidityId);
				foreach (ImapResponseLine line in response.GetResponseLines())
				{
					if (line.Code != "SEARCH")
						continue;
					foreach (string word in line.Parameters.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					{
						uint uid = lagni.ImapStringTools.ParseUInt(word, 0);
						if (uid > 0)
							found.AddValue(uid);
					}
				}
				if (found.Count == 0)
					return new ImapMessageCollection();
				found.Optimize();
				return FetchInfo(found, fields);
			});
		}

		/// <summary>
		/// Gets a message as sent, into the stream.
		/// </summary>
		public void GetMessage(int sequenceNumber, Stream output)
		{
			GetMessageData(ImapMessageSet.Create(sequenceNumber), "", output);
		}

		/// <summary>
		/// Gets a message as sent, into the stream.
		/// </summary>
		public void GetMessage(string uniqueId, Stream output)
		{
			GetMessageData(ImapMessageSet.Create(uniqueId), "", output);
		}

		/// <summary>
		/// Gets a message as sent, into a file.
		/// </summary>
		public void GetMessage(int sequenceNumber, string fileName)
		{
			using (Stream output = File.Create(fileName))
				GetMessage(sequenceNumber, output);
		}

		/// <summary>
		/// Gets a message as sent, into a file.
		/// </summary>
		public void GetMessage(string uniqueId, string fileName)
		{
			using (Stream output = File.Create(fileName))
				GetMessage(uniqueId, output);
		}

		/// <summary>
		/// Gets a message's headers as sent, into the stream.
		/// </summary>
		public void GetMessageHeaders(int sequenceNumber, Stream output)
		{
			GetMessageData(ImapMessageSet.Create(sequenceNumber), "HEADER", output);
		}

		/// <summary>
		/// Gets a message's headers as sent, into the stream.
		/// </summary>
		public void GetMessageHeaders(string uniqueId, Stream output)
		{
			GetMessageData(ImapMessageSet.Create(uniqueId), "HEADER", output);
		}

		/// <summary>
		/// Gets a message in the MIME model.
		/// </summary>
		public MimeMessage GetMimeMessage(int sequenceNumber)
		{
			MemoryStream data = new MemoryStream();
			GetMessage(sequenceNumber, data);
			return LoadMime(data);
		}

		/// <summary>
		/// Gets a message in the MIME model.
		/// </summary>
		public MimeMessage GetMimeMessage(string uniqueId)
		{
			MemoryStream data = new MemoryStream();
			GetMessage(uniqueId, data);
			return LoadMime(data);
		}

		private static MimeMessage LoadMime(MemoryStream data)
		{
			data.Position = 0;
			MimeMessage message = new MimeMessage();
			message.Load(data);
			return message;
		}

		/// <summary>
		/// Gets a message as a mail message.
		/// </summary>
		public MailMessage GetMailMessage(int sequenceNumber)
		{
			MemoryStream data = new MemoryStream();
			GetMessage(sequenceNumber, data);
			return LoadMail(data);
		}

		/// <summary>
		/// Gets a message as a mail message.
		/// </summary>
		public MailMessage GetMailMessage(string uniqueId)
		{
			MemoryStream data = new MemoryStream();
			GetMessage(uniqueId, data);
			return LoadMail(data);
		}

		private static MailMessage LoadMail(MemoryStream data)
		{
			data.Position = 0;
			MailMessage message = new MailMessage();
			message.Load(data);
			return message;
		}

		/// <summary>
		/// Gets one part of a message (its id from <see cref="ImapMessageInfo.GetParts"/>), decoded, into the stream.
		/// </summary>
		public void GetMessagePart(int sequenceNumber, string partId, Stream output)
		{
			GetPart(ImapMessageSet.Create(sequenceNumber), partId, output);
		}

		/// <summary>
		/// Gets one part of a message, decoded, into the stream.
		/// </summary>
		public void GetMessagePart(string uniqueId, string partId, Stream output)
		{
			GetPart(ImapMessageSet.Create(uniqueId), partId, output);
		}

		/// <summary>
		/// Gets one part of a message, decoded.
		/// </summary>
		public byte[] GetMessagePart(int sequenceNumber, string partId)
		{
			MemoryStream output = new MemoryStream();
			GetMessagePart(sequenceNumber, partId, output);
			return output.ToArray();
		}

		/// <summary>
		/// Gets one part of a message, decoded.
		/// </summary>
		public byte[] GetMessagePart(string uniqueId, string partId)
		{
			MemoryStream output = new MemoryStream();
			GetMessagePart(uniqueId, partId, output);
			return output.ToArray();
		}

		private void GetPart(ImapMessageSet set, string partId, Stream output)
		{
			if (partId == null)
				throw new ArgumentNullException("partId");
			if (output == null)
				throw new ArgumentNullException("output");
			if (!DownloadMessagePart(set, partId, false, output))
				throw new ImapException("The message part was not found.", ImapExceptionStatus.OperationFailure);
		}

		// the message (section "") or its headers ("HEADER") as sent
		private void GetMessageData(ImapMessageSet set, string section, Stream output)
		{
			if (output == null)
				throw new ArgumentNullException("output");
			Run(true, delegate
			{
				string item = "BODY[" + section + "]";
				bool peek = Settings.UsePeekForGetMessage || section.Length > 0;
				ImapResponse response = ExecuteCommand(UidCommand(set, "FETCH"), MessageSetText(set), new StringBuilder(peek ? "(BODY.PEEK[" + section + "])" : "(" + item + ")"));
				foreach (ImapResponseLine line in response.GetResponseLines())
				{
					lagni.ResponseList items = ParseFetchItems(line, response, EffectiveEncoding);
					if (items == null)
						continue;
					for (int i = 0; i < items.Count - 1; i += 2)
					{
						string key = items.GetString(i);
						if (key == null || string.Compare(key, item, StringComparison.OrdinalIgnoreCase) != 0)
							continue;
						byte[] data = items.GetItem(i + 1) as byte[];
						if (data == null)
						{
							string text = items.GetString(i + 1);
							data = text == null ? new byte[0] : EffectiveEncoding.GetBytes(text);
						}
						output.Write(data, 0, data.Length);
						return;
					}
				}
				throw new ImapException("No such message.", ImapExceptionStatus.OperationFailure);
			});
		}

		/// <summary>
		/// Uploads a message into the folder (APPEND).
		/// </summary>
		/// <returns>The new message's unique ID, or null when the server does not report it (no UIDPLUS).</returns>
		public string StoreMessage(string folderName, Stream input, ImapMessageFlags flags, params string[] keywords)
		{
			return Run(true, delegate { return AppendStream(folderName, input, flags, null, keywords); });
		}

		/// <summary>
		/// Uploads a message from a file into the folder.
		/// </summary>
		public string StoreMessage(string folderName, string fileName, ImapMessageFlags flags, params string[] keywords)
		{
			using (Stream input = File.OpenRead(fileName))
				return StoreMessage(folderName, input, flags, keywords);
		}

		/// <summary>
		/// Uploads a message into the folder.
		/// </summary>
		public string StoreMessage(string folderName, MimeMessage message, ImapMessageFlags flags, params string[] keywords)
		{
			return Run(true, delegate { return AppendMimeMessage(folderName, message, flags, keywords); });
		}

		/// <summary>
		/// Uploads a mail message into the folder.
		/// </summary>
		public string StoreMessage(string folderName, MailMessage message, ImapMessageFlags flags, params string[] keywords)
		{
			if (message == null)
				throw new ArgumentNullException("message");
			return StoreMessage(folderName, message.ToMimeMessage(), flags, keywords);
		}

		/// <summary>
		/// Uploads a message as it is into the folder, with its received date.
		/// </summary>
		public string StoreRawMessage(string folderName, Stream input, ImapMessageFlags flags, MailDateTime receivedDate, params string[] keywords)
		{
			return Run(true, delegate { return AppendStream(folderName, input, flags, receivedDate, keywords); });
		}

		/// <summary>
		/// Adds, removes or replaces the flags (and keywords) of the messages of the set (STORE).
		/// </summary>
		public void SetMessageFlags(ImapMessageSet set, ImapFlagAction action, ImapMessageFlags flags, params string[] keywords)
		{
			lagni.ImapStringTools.CheckKeywords(keywords);
			Run(true, delegate
			{
				string item;
				switch (action)
				{
					case ImapFlagAction.Add: item = "+FLAGS.SILENT"; break;
					case ImapFlagAction.Remove: item = "-FLAGS.SILENT"; break;
					case ImapFlagAction.Replace: item = "FLAGS.SILENT"; break;
					default: throw new ArgumentException("Unknown flag action.", "action");
				}
				ExecuteCommand(UidCommand(set, "STORE"), MessageSetText(set), new StringBuilder(item), lagni.ImapStringTools.FormatFlagsAndKeywords(flags, keywords));
			});
		}

		/// <summary>
		/// Copies the messages of the set into the folder.
		/// </summary>
		public void CopyMessage(ImapMessageSet set, string folderName)
		{
			CheckFolderName(folderName, "folderName");
			Run(true, delegate { ExecuteCommand(UidCommand(set, "COPY"), MessageSetText(set), lagni.ImapStringTools.EncodeFolderName(folderName)); });
		}

		/// <summary>
		/// Copies a message into the folder.
		/// </summary>
		public void CopyMessage(int sequenceNumber, string folderName)
		{
			CopyMessage(ImapMessageSet.Create(sequenceNumber), folderName);
		}

		/// <summary>
		/// Copies a message into the folder.
		/// </summary>
		public void CopyMessage(string uniqueId, string folderName)
		{
			CopyMessage(ImapMessageSet.Create(uniqueId), folderName);
		}

		/// <summary>
		/// Marks the messages of the set as deleted (they go at <see cref="Purge()"/>).
		/// </summary>
		public void DeleteMessage(ImapMessageSet set)
		{
			SetMessageFlags(set, ImapFlagAction.Add, ImapMessageFlags.Deleted);
		}

		/// <summary>
		/// Marks a message as deleted.
		/// </summary>
		public void DeleteMessage(int sequenceNumber)
		{
			DeleteMessage(ImapMessageSet.Create(sequenceNumber));
		}

		/// <summary>
		/// Marks a message as deleted.
		/// </summary>
		public void DeleteMessage(string uniqueId)
		{
			DeleteMessage(ImapMessageSet.Create(uniqueId));
		}

		/// <summary>
		/// Takes the deleted mark off the messages of the set.
		/// </summary>
		public void UndeleteMessage(ImapMessageSet set)
		{
			SetMessageFlags(set, ImapFlagAction.Remove, ImapMessageFlags.Deleted);
		}

		/// <summary>
		/// Takes the deleted mark off a message.
		/// </summary>
		public void UndeleteMessage(int sequenceNumber)
		{
			UndeleteMessage(ImapMessageSet.Create(sequenceNumber));
		}

		/// <summary>
		/// Takes the deleted mark off a message.
		/// </summary>
		public void UndeleteMessage(string uniqueId)
		{
			UndeleteMessage(ImapMessageSet.Create(uniqueId));
		}

		/// <summary>
		/// Removes the messages marked as deleted from the selected folder (EXPUNGE).
		/// </summary>
		public void Purge()
		{
			Run(true, delegate { SelectedFolder(); ExecuteCommand("EXPUNGE"); });
		}

		/// <summary>
		/// Removes those messages of the set (unique IDs) that are marked as deleted (UID EXPUNGE, UIDPLUS).
		/// </summary>
		public void Purge(ImapMessageSet set)
		{
			if (set == null)
				throw new ArgumentNullException("set");
			if (!set.IsUniqueIdSet)
				throw new ArgumentException("The message set must be made of unique IDs.", "set");
			Run(true, delegate
			{
				if ((_supportedExtensions & AllowedExtensions & ImapExtensions.UniqueIdPlus) == 0)
					throw new ImapException("The server does not support the UIDPLUS extension.", ImapExceptionStatus.OperationFailure);
				ExecuteCommand("UID EXPUNGE", MessageSetText(set));
			});
		}

		// CheckForUpdates: waits for news of the selected folder (IDLE when offered, else NOOP), at most duration ms
		private bool CheckForUpdatesInternal(int duration)
		{
			return Run(true, delegate
			{
				SelectedFolder();
				_updates = 0;
				if ((_supportedExtensions & AllowedExtensions & ImapExtensions.Idle) == 0)
				{
					ExecuteCommand("NOOP");
					return _updates > 0;
				}

				string tag = WriteCommand("IDLE");
				ImapResponse idling = GetCommandResponse("IDLE", ImapResponseKind.Continuation, tag, false);
				CheckResponse("IDLE", idling);
				int start = Environment.TickCount;
				while (_updates == 0 && Environment.TickCount - start < duration)
				{
					_timerStart = Environment.TickCount;
					if (_connection.Poll(50000))
					{
						ArrayList literals = new ArrayList();
						NoteUntagged(ReadResponseLine(literals));
					}
				}
				WriteContinuation("DONE");
				CheckResponse("IDLE", GetCommandResponse("IDLE", ImapResponseKind.Command, tag, false));
				return _updates > 0;
			});
		}

		#endregion
	}
}
