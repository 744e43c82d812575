/*
 * Encodes SFTP request packets, decodes the attributes reply, builds SCP control lines and
 * connects an Sftp client to a generic batch transfer engine. Each request class takes its fields
 * in the constructor, and WriteTo emits a type byte, then the request id, then its payload in a
 * fixed order; ToString gives a log form with invariant formatting. SftpBatchTransferHandler turns
 * the base class callbacks into Sftp calls and maps engine enums to Sftp enums by numeric cast, so
 * the two enum sets must share values. OutputState and PendingRequest carry the state of an
 * inflight download, and each PendingRequest points to the OutputState of its download.
 */
using System;

namespace FileSystemModel {
	/// <summary>
	/// Request that asks the server to resolve a path; WriteTo sends type byte 16, which matches
	/// the SSH_FXP_REALPATH name in ToString, then the id and the path.
	/// </summary>
	internal class RealPathRequest : SftpMessage {
		uint _requestId;
		string _path;

		public override void WriteTo(SftpWriter writer) {
			SftpMessage.Write(writer, (byte)16);
			SftpMessage.Write(writer, _requestId);
			SftpMessage.Write(writer, _path);
		}


		public RealPathRequest(uint requestId, string path) {
			_requestId = requestId;
			_path = path;
		}


		public override string ToString() {
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_REALPATH ({0}, '{1}')", _requestId, _path);
		}
	}

	/// <summary>
	/// Request that sets attributes on a path; the attribute block is serialized last and its
	/// layout depends on the protocol version given to the constructor.
	/// </summary>
	internal class SetStatRequest : SftpMessage {
		int _version;
		uint _requestId;
		string _path;
		global::Rebex.Net.SftpAttributes _attrs;

		/// <summary>
		/// Field order on the wire is type byte 9, request id, path, attributes; changing the order
		/// would break the packet layout the server parses.
		/// </summary>
		public override void WriteTo(SftpWriter writer) {
			SftpMessage.Write(writer, (byte)9);
			SftpMessage.Write(writer, _requestId);
			SftpMessage.Write(writer, _path);
			_attrs.WriteTo(writer, _version);
		}


		public SetStatRequest(uint requestId, string path, global::Rebex.Net.SftpAttributes attributes, int version) {
			_version = version;
			_requestId = requestId;
			_path = path;
			_attrs = attributes;
		}


		public override string ToString() {
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_SETSTAT ({0}, '{1}')", _requestId, _path);
		}
	}

	/// <summary>
	/// Open request; the flags are stored as the raw uint of FileAccessFlags, so ToString prints
	/// the number and not the flag names.
	/// </summary>
	internal class OpenRequest : SftpMessage {
		int _version;
		uint _requestId;
		string _filename;
		uint _pflags;
		global::Rebex.Net.SftpAttributes _attrs;

		/// <summary>
		/// Layout is type byte 3, id, file name, open flags, then an attribute block that is always
		/// empty because the constructor creates a fresh SftpAttributes.
		/// </summary>
		public override void WriteTo(SftpWriter writer) {
			SftpMessage.Write(writer, (byte)3);
			SftpMessage.Write(writer, _requestId);
			SftpMessage.Write(writer, _filename);
			SftpMessage.Write(writer, _pflags);
			_attrs.WriteTo(writer, _version);
		}


		public OpenRequest(uint requestId, string filename, FileAccessFlags pflags, int version) {
			_version = version;
			_requestId = requestId;
			_filename = filename;
			_pflags = (uint)pflags;
			_attrs = new global::Rebex.Net.SftpAttributes();
		}


		public override string ToString() {
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_OPEN ({0}, '{1}', {2})", _requestId, _filename, _pflags);
		}
	}

	/// <summary>
	/// Read request for at most _len bytes starting at _offset of an open handle.
	/// </summary>
	internal class ReadRequest : SftpMessage {
		uint _requestId;
		byte[] _handle;
		long _offset;
		uint _len;

		public override void WriteTo(SftpWriter writer) {
			SftpMessage.Write(writer, (byte)5);
			SftpMessage.Write(writer, _requestId);
			SftpMessage.Write(writer, _handle, false);
			SftpMessage.Write(writer, _offset);
			SftpMessage.Write(writer, _len);
		}


		/// <summary>
		/// len arrives as int and is stored as uint, so a negative value wraps (for example -1
		/// becomes 4294967295).
		/// </summary>
		public ReadRequest(uint requestId, byte[] handle, long offset, int len) {
			_requestId = requestId;
			_handle = handle;
			_offset = offset;
			_len = (uint)len;
		}


		public override string ToString() {
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", _requestId, SftpMessage.BytesToHex(_handle), _offset, _len);
		}
	}

	/// <summary>
	/// Write request that sends a slice of a caller buffer without copying it at construction; the
	/// buffer must stay unchanged until WriteTo has run.
	/// </summary>
	internal class WriteRequest : SftpMessage {
		uint _requestId;
		byte[] _handle;
		long _offset;
		byte[] _buffer;
		int _bufferOffset;
		int _bufferCount;

		public override void WriteTo(SftpWriter writer) {
			SftpMessage.Write(writer, (byte)6);
			SftpMessage.Write(writer, _requestId);
			SftpMessage.Write(writer, _handle, false);
			SftpMessage.Write(writer, _offset);
			// Only _bufferCount bytes starting at _bufferOffset are written, so one large buffer
			// can feed several requests.
			SftpMessage.Write(writer, _buffer, _bufferOffset, _bufferCount, false);
		}


		public WriteRequest(uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount) {
			_requestId = requestId;
			_handle = handle;
			_offset = offset;
			_buffer = buffer;
			_bufferOffset = bufferOffset;
			_bufferCount = bufferCount;
		}


		public override string ToString() {
			// The suffix choice gives "1 byte" but "0 bytes" and "2 bytes".
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", _requestId, SftpMessage.BytesToHex(_handle), _offset, _bufferCount, (_bufferCount == 1 ? "" : "s"));
		}
	}

	/// <summary>
	/// Close request for a handle obtained from an earlier open.
	/// </summary>
	internal class CloseRequest : SftpMessage {
		uint _requestId;
		byte[] _handle;

		public override void WriteTo(SftpWriter writer) {
			SftpMessage.Write(writer, (byte)4);
			SftpMessage.Write(writer, _requestId);
			SftpMessage.Write(writer, _handle, false);
		}


		public CloseRequest(uint requestId, byte[] handle) {
			_requestId = requestId;
			_handle = handle;
		}


		public override string ToString() {
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_CLOSE ({0}, 0x{1})", _requestId, SftpMessage.BytesToHex(_handle));
		}
	}

	/// <summary>
	/// Parses an attributes reply from a byte range; the constructor does all the parsing, and its
	/// type check throws InvalidOperationException for any other type byte.
	/// </summary>
	internal class AttributesResponse : SftpMessage {
		uint _requestId;
		global::Rebex.Net.SftpAttributes _attrs;
		public AttributesResponse(byte[] buffer, int offset, int count, global::System.Text.Encoding encoding, int version) {
			// The reader covers only count bytes from offset; the encoding is handed to the reader
			// with the buffer.
			SftpReader message = new SftpReader(buffer, offset, count, encoding);
			byte type = message.ReadByte();
			// Type 105 matches the SSH_FXP_ATTRS name used in ToString.
			if (type != (byte)105)
				throw new global::System.InvalidOperationException("Invalid message.");

			_requestId = message.ReadUInt32();
			// Attribute parsing continues from the reader position right after the request id,
			// using the negotiated version.
			_attrs = new global::Rebex.Net.SftpAttributes(message, version);
		}


		public uint RequestId {
			get {
				return _requestId;
			}
		}


		public global::Rebex.Net.SftpAttributes Attributes {
			get {
				return _attrs;
			}
		}


		public override string ToString() {
			return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "SSH_FXP_ATTRS ({0})", _requestId);
		}
	}

	/// <summary>
	/// Caches reflection handles for specific Scp method overloads, looked up by exact parameter
	/// type lists; Type.GetMethod yields null when no public overload matches.
	/// </summary>
	internal class ScpMethodCache {

		public readonly string Name;
		public readonly global::System.Type[] TypeList;
		public readonly static global::System.Reflection.MethodInfo Connect1;
		public readonly static global::System.Reflection.MethodInfo Connect2;
		/// <summary>
		/// An empty Type array selects the parameterless Disconnect overload.
		/// </summary>
		public readonly static global::System.Reflection.MethodInfo Disconnect = typeof(global::Rebex.Net.Scp).GetMethod("Disconnect", new global::System.Type[] { });
		public readonly static global::System.Reflection.MethodInfo Login = typeof(global::Rebex.Net.Scp).GetMethod("Login", new global::System.Type[] { typeof(string), typeof(string) });
		public readonly static global::System.Reflection.MethodInfo Login1 = typeof(global::Rebex.Net.Scp).GetMethod("Login", new global::System.Type[] { typeof(string), typeof(global::Rebex.Net.SshPrivateKey) });
		public readonly static global::System.Reflection.MethodInfo Login2 = typeof(global::Rebex.Net.Scp).GetMethod("Login", new global::System.Type[] { typeof(string), typeof(string), typeof(global::Rebex.Net.SshPrivateKey) });
		public readonly static global::System.Reflection.MethodInfo CreateDirectory = typeof(global::Rebex.Net.Scp).GetMethod("CreateDirectory", new global::System.Type[] { typeof(string) });
		public readonly static global::System.Reflection.MethodInfo PutFile;
		public readonly static global::System.Reflection.MethodInfo PutFile1;
		public readonly static global::System.Reflection.MethodInfo GetFile;
		public readonly static global::System.Reflection.MethodInfo GetFile1;
		/// <summary>
		/// Both the field initializers above and this static constructor run before the first
		/// access to any static member, so every handle is ready on first use.
		/// </summary>
		static ScpMethodCache() {
			Connect1 = typeof(global::Rebex.Net.Scp).GetMethod("Connect", new global::System.Type[] { typeof(string), typeof(int) });
			Connect2 = typeof(global::Rebex.Net.Scp).GetMethod("Connect", new global::System.Type[] { typeof(string), typeof(int), typeof(global::Rebex.Net.SshParameters) });
			PutFile = typeof(global::Rebex.Net.Scp).GetMethod("PutFile", new global::System.Type[] { typeof(global::System.IO.Stream), typeof(string) });
			PutFile1 = typeof(global::Rebex.Net.Scp).GetMethod("PutFile", new global::System.Type[] { typeof(string), typeof(string) });
			GetFile = typeof(global::Rebex.Net.Scp).GetMethod("GetFile", new global::System.Type[] { typeof(string), typeof(string) });
			// GetFile and GetFile1 differ by parameter order: remote path then local path, or
			// remote path then a Stream.
			GetFile1 = typeof(global::Rebex.Net.Scp).GetMethod("GetFile", new global::System.Type[] { typeof(string), typeof(global::System.IO.Stream) });
		}


		/// <summary>
		/// Instance constructor only stores a name and parameter types; nothing in this class calls
		/// it.
		/// </summary>
		ScpMethodCache(string name, params global::System.Type[] typeList) {
			Name = name;
			TypeList = typeList;
		}
	}

	/// <summary>
	/// One SCP control message; each constructor accepts only the commands that use its fields and
	/// throws ArgumentException for the others, so fields not meant for a command keep their
	/// defaults.
	/// </summary>
	internal class ScpCommandMessage {
		readonly ScpCommand _scpCommand;
		readonly byte[] _mode;
		readonly long _filelength;
		readonly string _filename;
		readonly uint _mtime;
		readonly uint _atime;
		readonly string _message;
		/// <summary>
		/// Only SetSuccess and FinishDirectory take no payload.
		/// </summary>
		public ScpCommandMessage(ScpCommand command) {
			switch (command) {
				case (ScpCommand.SetSuccess):
				case (ScpCommand.FinishDirectory):
					_scpCommand = command;
					break;
				default:
					throw new global::System.ArgumentException("command");
			}
		}


		/// <summary>
		/// Warnings and fatal errors need a non-null text message.
		/// </summary>
		public ScpCommandMessage(ScpCommand command, string message) {
			switch (command) {
				case (ScpCommand.SetWarning):
				case (ScpCommand.SetFatalError):
					break;
				default:
					throw new global::System.ArgumentException("command");
			}

			if (message == null)
				throw new global::System.ArgumentNullException("message");
			_scpCommand = command;
			_message = message;
		}


		/// <summary>
		/// File and directory headers need a mode and a name; mode holds raw ASCII bytes that
		/// ToString copies into the line.
		/// </summary>
		public ScpCommandMessage(ScpCommand command, byte[] mode, long filelength, string filename) {
			switch (command) {
				case (ScpCommand.CreateFile):
				case (ScpCommand.CreateDirectory):
					break;
				default:
					throw new global::System.ArgumentException("command");
			}

			if (mode == null)
				throw new global::System.ArgumentNullException("mode");
			if (filename == null)
				throw new global::System.ArgumentNullException("Path cannot be null.", "filename");
			_scpCommand = command;
			_mode = mode;
			_filelength = filelength;
			_filename = filename;
		}


		/// <summary>
		/// Timestamps are unsigned 32-bit values kept as given.
		/// </summary>
		public ScpCommandMessage(ScpCommand command, uint mtime, uint atime) {
			if (command != ScpCommand.SetTime)
				throw new global::System.ArgumentException("command");
			_scpCommand = command;
			_mtime = mtime;
			_atime = atime;
		}


		public string Message {
			get {
				return _message;
			}
		}


		public uint ModificationTime {
			get {
				return _mtime;
			}
		}


		public uint AccessTime {
			get {
				return _atime;
			}
		}


		public ScpCommand Command {
			get {
				return _scpCommand;
			}
		}


		public byte[] Mode {
			get {
				return _mode;
			}
		}


		public long FileLength {
			get {
				return _filelength;
			}
		}


		public string FileName {
			get {
				return _filename;
			}
		}


		/// <summary>
		/// Appends the newline that ends an SCP control line, then encodes it with the caller's
		/// encoding.
		/// </summary>
		public byte[] ToLineBytes(global::System.Text.Encoding encoding) {
			string str = this.ToString() + "\n";
			return encoding.GetBytes(str);
		}


		/// <summary>
		/// Renders a command code for display: codes 33 to 126 come back as the printable
		/// character, others as two hex digits in parentheses, for example 10 gives "(0A)".
		/// </summary>
		public static string FormatCharacter(ScpCommand value) {
			int num = (byte)value;
			if ((num <= 32 || num >= 127))
				return string.Format("({0:X2})", num);
			else
				return ((char)num).ToString();
		}


		/// <summary>
		/// Builds the SCP control line text. For a file with mode bytes "0644", length 12 and name
		/// "a.txt" it yields "C0644 12 a.txt"; a directory always shows length 0, as in "D0755 0
		/// docs"; SetTime with mtime 100 and atime 200 gives "T100 0 200 0 " with a trailing space.
		/// </summary>
		public override string ToString() {
			switch (_scpCommand) {
				case (ScpCommand.CreateDirectory):
					return "D" + global::System.Text.Encoding.ASCII.GetString(_mode, 0, _mode.Length) + " 0 " + _filename;
				case (ScpCommand.CreateFile):
					return "C" + global::System.Text.Encoding.ASCII.GetString(_mode, 0, _mode.Length) + " " + _filelength + " " + _filename;
				case (ScpCommand.SetTime):
					return "T" + _mtime + " 0 " + _atime + " 0 ";
				case (ScpCommand.FinishDirectory):
					return "E";
				// SetSuccess, SetWarning and SetFatalError all fall here, so the message text is
				// not part of the line.
				default:
					return "X";
			}
		}
	}

	/// <summary>
	/// Fixed error message texts; the private constructor keeps the class from being instantiated.
	/// </summary>
	internal class ScpMessages {
		public const string NotConnected = "Not connected to the server.";
		public const string ConnectInProgress = "Already connecting to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string UnclassifiableError = "Unclassifiable SCP error.";
		public const string MissingCredentials = "Either private key or password must be specified.";
		public const string AlreadyAuthenticated = "Already authenticated to the server.";
		public const string NotAuthenticated = "Not authenticated to the server.";
		public const string UnknownStreamLength = "Unable to determine input stream length.";
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string DisposedWhileRunning = "Scp object was disposed while an operation was in progress.";
		public const string WrongPlatform = "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";

		private ScpMessages() {
		}
	}

	/// <summary>
	/// Adapts an Sftp client to BatchTransferBase, turning its callbacks into Sftp calls, abort
	/// checks and Sftp-typed exceptions and events; either event handler may be null, and then that
	/// event is skipped.
	/// </summary>
	internal class SftpBatchTransferHandler : BatchTransferBase {
		global::Rebex.Net.Sftp _sftp;
		global::Rebex.Net.Sftp.AbortSignal _abortSignal;
		global::Rebex.Net.SftpBatchTransferProblemDetectedEventHandler _batchTransferProblemDetected;
		global::Rebex.Net.SftpBatchTransferProgressEventHandler _batchTransferProgress;
		char[] _invalidRemoteFileNameChars;
		public SftpBatchTransferHandler(global::Rebex.Net.Sftp sftp, global::Rebex.Net.Sftp.AbortSignal abortSignal, global::Rebex.Net.SftpBatchTransferProblemDetectedEventHandler batchTransferProblemDetected, global::Rebex.Net.SftpBatchTransferProgressEventHandler batchTransferProgress) {
			_sftp = sftp;
			_abortSignal = abortSignal;
			_batchTransferProblemDetected = batchTransferProblemDetected;
			_batchTransferProgress = batchTransferProgress;
		}


		/// <summary>
		/// Polled by the engine; once the shared abort signal is set, this throws an
		/// OperationAborted SftpException.
		/// </summary>
		protected override void CheckAborted() {
			if (_abortSignal.IsAborted)
				throw new global::Rebex.Net.SftpException("The operation was aborted.", null, global::Rebex.Net.SftpExceptionStatus.OperationAborted);
		}


		/// <summary>
		/// Returns a fresh SftpException only when the inner exception is an aborted SftpException;
		/// any other error, or null input, gives null.
		/// </summary>
		protected override global::System.Exception GetAbortException(global::System.Exception ex) {
			if (ex == null)
				return null;
			global::Rebex.Net.SftpException sftpExc = ex.InnerException as global::Rebex.Net.SftpException;
			if ((sftpExc != null && sftpExc.Status == global::Rebex.Net.SftpExceptionStatus.OperationAborted))
				return new global::Rebex.Net.SftpException(sftpExc);
			return null;
		}


		protected override bool HasExtendedRemoteFileItemInfo {
			get {
				return true;
			}
		}


		/// <summary>
		/// Note the argument order: failIfNotFound goes before followSymlinks in the GetItemInfo
		/// call. A null item, allowed when failIfNotFound is false, gives null.
		/// </summary>
		protected override FileSystemEntry GetRemoteFileItemInfo(string remotePath, bool followSymlinks, bool failIfNotFound, object expectedRemoteItem) {
			global::Rebex.Net.SftpItem item = _sftp.GetItemInfo(remotePath, failIfNotFound, followSymlinks);
			if (item == null)
				return null;
			return new FileSystemEntry(item, item.Name, remotePath, item.IsSymlink, item.IsFile, item.IsDirectory, item.Size, item.Modified);
		}


		/// <summary>
		/// Shorter form that neither follows symlinks nor fails when the item is missing.
		/// </summary>
		protected override FileSystemEntry GetRemoteFileItemInfo(string remotePath, object expectedRemoteItem) {
			return this.GetRemoteFileItemInfo(remotePath, false, false, expectedRemoteItem);
		}


		/// <summary>
		/// Lists one remote directory: matching files go into files and the running totals,
		/// subfolders and symlinks go into dirs, and any other kind of item is reported through
		/// HandleException, which either throws or skips it.
		/// </summary>
		protected override void AppendRemoteFileList(global::System.Collections.ArrayList dirs, global::System.Collections.ArrayList files, ReparsePointPath remotePathInfo, global::System.Text.RegularExpressions.Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath) {
			// the first file is the folder itself
			files.Add(new FileEntry(null, remotePathInfo.Name, remotePathInfo.Path, (long)0, true));

			// folder
			global::Rebex.Net.SftpItemCollection collection = _sftp.GetItemList(remotePathInfo.Path, _abortSignal.Context);

			// In batch apis, we only need to know whether an item is simply a file, a directory, or something else.
			// We don't even care if it's a symlink or a reserved name on Win32 (e.g. CON, NUL, COM1).
			for (int i = 0; i < collection.Count; ++i) {
				// IsFile is tested first, so an item reporting itself as a file never reaches the
				// directory branch.
				if (collection[i].IsFile) {
					// file: filter?
					if (nameFilter == null || nameFilter.IsMatch(collection[i].Name)) {
						files.Add(new FileEntry(collection[i], collection[i].Name, collection[i].Size));
						// Totals grow only for files that pass the filter, which the progress
						// events later report.
						_bytesTotal += collection[i].Size;
						++_filesTotal;
					}
				} else if (collection[i].IsSymlink || collection[i].IsDirectory) {
					// folder: append dir? filter?
					if ((appendDirs || !collection[i].IsDirectory) && (nameFilter == null || isXCopy || nameFilter.IsMatch(collection[i].Name))) {
						// When the parent carries a MarkedPath, the child's marked path is
						// extended with the same name so both paths stay in step.
						if (remotePathInfo.MarkedPath == null) {
							dirs.Add(new ReparsePointPath(
								collection[i].Name,
								PathCombine(remotePathInfo.Path, collection[i].Name, true),
								null,
								collection[i].IsSymlink
							));
						} else {
							dirs.Add(new ReparsePointPath(
								collection[i].Name,
								PathCombine(remotePathInfo.Path, collection[i].Name, true),
								PathCombine(remotePathInfo.MarkedPath, collection[i].Name, true),
								collection[i].IsSymlink
							));
						}
					}
				} else {
					// Paths for the error report; the remote one uses '/' joining and the local
					// one does not.
					string fullRemotePath = PathCombine(remotePath, collection[i].Name, true);
					string fullLocalPath = PathCombine(localPath, collection[i].Name, false);

					// invalid item
					global::System.Exception exception = CreateBatchException(string.Format("Item is not a file or directory ('{0}').", fullRemotePath),
						null, FileTransferError.NotFileOrDirectory, fullRemotePath, fullLocalPath);
					FileAction action;
					// ThrowException is the default action and Skip the alternative offered to the
					// problem handler.
					HandleException(exception, FileTransferError.NotFileOrDirectory, fullRemotePath, fullLocalPath, FileAction.ThrowException, FileAction.Skip, out action);
				}
			}
		}


		/// <summary>
		/// The alternate separator is a backslash only for Windows servers; otherwise it equals the
		/// main separator.
		/// </summary>
		protected override char ServerAltDirectorySeparatorChar {
			get {
				if (_sftp.ServerType == global::Rebex.Net.SftpServerType.Windows)
					return '\\';
				else
					return '/';
			}
		}


		/// <summary>
		/// Built once on first read and then reused: the library's invalid path characters, then
		/// '*', '?', ':' and '/', plus '\' when the server is Windows. With N base characters the
		/// array holds N+4 entries, or N+5 on Windows.
		/// </summary>
		protected override char[] InvalidRemoteFileNameChars {
			get {
				if (_invalidRemoteFileNameChars == null) {
					int invalidRemotePathCharsCount = global::Rebex.Net.Sftp.InvalidRemotePathChars.Length;
					char[] chars = new char[invalidRemotePathCharsCount + (ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar ? 5 : 4)];
					System.Array.Copy(global::Rebex.Net.Sftp.InvalidRemotePathChars, 0, chars, 0, invalidRemotePathCharsCount);
					chars[invalidRemotePathCharsCount] = '*';
					chars[invalidRemotePathCharsCount + 1] = '?';
					chars[invalidRemotePathCharsCount + 2] = ':';
					chars[invalidRemotePathCharsCount + 3] = ServerDirectorySeparatorChar;
					if (ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar)
						chars[invalidRemotePathCharsCount + 4] = ServerAltDirectorySeparatorChar;
					_invalidRemoteFileNameChars = chars;
				}
				return _invalidRemoteFileNameChars;
			}
		}


		/// <summary>
		/// Batch work continues only while the client is in the Ready state.
		/// </summary>
		protected override bool IsInnerObjectUsable() {
			return _sftp.State == global::Rebex.Net.SftpState.Ready;
		}


		protected override char ServerDirectorySeparatorChar {
			get {
				return '/';
			}
		}


		/// <summary>
		/// Wraps any exception in an OperationFailure SftpException, choosing the constructor
		/// overload by whether the cause is already an SftpException.
		/// </summary>
		protected override global::System.Exception CreateException(string message, global::System.Exception ex) {
			global::Rebex.Net.SftpException sftpEx = ex as global::Rebex.Net.SftpException;
			if (sftpEx != null)
				return new global::Rebex.Net.SftpException(message, sftpEx, global::Rebex.Net.SftpExceptionStatus.OperationFailure, 0);
			else
				return new global::Rebex.Net.SftpException(message, ex, global::Rebex.Net.SftpExceptionStatus.OperationFailure);
		}


		/// <summary>
		/// The engine's FileTransferError is cast to the Sftp problem type, which relies on
		/// matching numeric values.
		/// </summary>
		protected override global::System.Exception CreateBatchException(string message, global::System.Exception ex, FileTransferError type, string remotePath, string localPath) {
			global::Rebex.Net.SftpException sftpEx = ex as global::Rebex.Net.SftpException;
			if (sftpEx != null)
				return new global::Rebex.Net.SftpBatchTransferException(message, sftpEx, (global::Rebex.Net.SftpBatchTransferProblemType)type, remotePath, localPath);
			else
				return new global::Rebex.Net.SftpBatchTransferException(message, ex, (global::Rebex.Net.SftpBatchTransferProblemType)type, remotePath, localPath);
		}


		protected override void CreateRemoteDirectory(string remotePath, string localPath) {
			_sftp.CreateDirectory(remotePath);
		}


		/// <summary>
		/// Overwrite upload: the remote file is opened with Truncate and both offsets are 0.
		/// </summary>
		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, bool overwrite) {
			return _sftp.PutFileInternal(FileAccessFlags.Truncate, _abortSignal.Context, remotePath, localPath, ((long)0), ((long)0), -1);
		}


		/// <summary>
		/// Resume upload: no Truncate flag, and the offsets are passed on so writing continues
		/// where the remote file ends.
		/// </summary>
		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset) {
			return _sftp.PutFileInternal(FileAccessFlags.None, _abortSignal.Context, remotePath, localPath, remoteOffset, localOffset, -1);
		}


		/// <summary>
		/// Overwrite download uses FileMode.Create to replace the local file from offset 0.
		/// </summary>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, bool overwrite) {
			return _sftp.GetFileInternal(global::System.IO.FileMode.Create, _abortSignal.Context, remotePath, localPath, ((long)0), ((long)0), -1);
		}


		/// <summary>
		/// Resume download uses OpenOrCreate so existing local bytes are kept and writing starts at
		/// localOffset.
		/// </summary>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, long remoteOffset, long localOffset) {
			return _sftp.GetFileInternal(global::System.IO.FileMode.OpenOrCreate, _abortSignal.Context, remotePath, localPath, remoteOffset, localOffset, -1);
		}


		/// <summary>
		/// Raises the problem event with sizes and times of both sides, then copies the handler's
		/// chosen Action and NewName back into e so the engine acts on them.
		/// </summary>
		protected override void OnBatchTransferProblemDetected(OperationEventArgs e, FileSystemEntry remoteInfo, FileSystemEntry localInfo) {
			if (_batchTransferProblemDetected != null) {
				long remoteOffset, localOffset;
				System.DateTime remoteModified, localModified = System.DateTime.MinValue;
				// A missing side is reported as offset -1 and DateTime.MinValue; otherwise its
				// current length is offered as the resume offset.
				if (remoteInfo == null) {
					remoteOffset = -1;
					remoteModified = System.DateTime.MinValue;
				} else {
					remoteOffset = remoteInfo.Length;
					remoteModified = remoteInfo.LastModified;
				}
				if (localInfo == null) {
					localOffset = -1;
					localModified = System.DateTime.MinValue;
				} else {
					localOffset = localInfo.Length;
					localModified = localInfo.LastModified;
				}
				global::Rebex.Net.SftpBatchTransferProblemDetectedEventArgs eventArgs = new global::Rebex.Net.SftpBatchTransferProblemDetectedEventArgs(
					e.Exception as global::Rebex.Net.SftpBatchTransferException,
					_putFile ? global::Rebex.Net.SftpTransferState.BatchPut : global::Rebex.Net.SftpTransferState.BatchGet,
					(global::Rebex.Net.SftpBatchTransferAction)e.Action,
					(global::Rebex.Net.SftpBatchTransferAction)e.PossibleActions,
					remoteOffset,
					remoteModified,
					localOffset,
					localModified,
					_putFile ? this.InvalidRemoteFileNameChars : BatchTransferBase.InvalidLocalFileNameChars);
				_batchTransferProblemDetected(_sftp, eventArgs);
				e.Action = (FileAction)eventArgs.Action;
				e.NewName = eventArgs.NewName;
			}
		}


		/// <summary>
		/// Progress without file details; the length is reported as -1 and the time as
		/// DateTime.MinValue.
		/// </summary>
		protected override void OnBatchTransferProgress(TransferEventKind operation, string remotePath, string localPath) {
			OnBatchTransferProgress(operation, null, remotePath, localPath);
		}


		/// <summary>
		/// Counter values are read at call time, so each event shows totals as they stand at that
		/// moment.
		/// </summary>
		protected override void OnBatchTransferProgress(TransferEventKind operation, FileSystemEntry transferringFileInfo, string remotePath, string localPath) {
			if (_batchTransferProgress != null) {
				_batchTransferProgress(_sftp, new global::Rebex.Net.SftpBatchTransferProgressEventArgs(
					_putFile ? global::Rebex.Net.SftpTransferState.BatchPut : global::Rebex.Net.SftpTransferState.BatchGet,
					(global::Rebex.Net.SftpBatchTransferOperation)operation,
					remotePath,
					localPath,
					(transferringFileInfo == null) ? -1 : transferringFileInfo.Length,
					(transferringFileInfo == null) ? System.DateTime.MinValue : transferringFileInfo.LastModified,
					_filesTotal,
					_filesProcessed,
					_filesTransferred,
					_bytesTotal,
					_bytesProcessed));
			}
		}
	}

	/// <summary>
	/// Wraps the opaque handle bytes returned by the server for later read, write and close
	/// requests.
	/// </summary>
	internal class OpenFileHandle {
		byte[] _handle;
		public OpenFileHandle(byte[] handle) {
			_handle = handle;
		}


		public byte[] Handle {
			get {
				return _handle;
			}
		}
	}


	/// <summary>
	/// Contains information about an inflight GetFile request.
	/// </summary>
	internal class OutputState {

		public readonly global::System.IO.Stream Output;

		/// <summary>
		/// A true value indicates that a carriage return character should be appended before each newline character.
		/// </summary>
		public readonly bool AddCr;

		// Last character written to the output; or -1 if no character has been written yet.
		public int LastByte;

		/// <summary>
		/// A true value indicates that the GetFile request is/should be suspended until LastByte is written to
		/// the output.
		/// </summary>
		public bool Suspended;
		/// <summary>
		/// LastByte starts at -1 because nothing has been written yet; Suspended starts false.
		/// </summary>
		public OutputState(global::System.IO.Stream output, bool addCr) {
			Output = output;
			AddCr = addCr;
			LastByte = -1;
		}
	}


	/// <summary>
	/// Contains progress information about an asynchronous Read operation.
	/// </summary>
	internal class PendingRequest {

		public readonly OutputState Info;

		/// <summary>
		/// File offset of this chunk.
		/// </summary>
		public readonly long RemoteOffset;

		/// <summary>
		/// Total number of bytes to request in this chunk.
		/// </summary>
		public readonly int Count;

		/// <summary>
		/// The request ID of this chunk. Serves as a unique identifier and a data check.
		/// </summary>
		public uint RequestId;

		/// <summary>
		/// Receives an exception (if any) indicating a problem completing the request.
		/// </summary>
		public global::System.Exception Error;
		/// <summary>
		/// RequestId and Error stay writable because they are filled in after construction.
		/// </summary>
		public PendingRequest(OutputState info, long remoteOffset, int count) {
			Info = info;
			RemoteOffset = remoteOffset;
			Count = count;
		}
	}

}
