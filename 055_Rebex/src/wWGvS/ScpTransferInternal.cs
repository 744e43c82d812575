/*
 * Supports uploading whole directory trees over SCP. MethodReflectionHelper looks up public Scp
 * overloads by signature once. ScpMessage models one SCP command and renders it as the text line
 * sent on the wire. ScpFileTransferRunner plugs SCP into the inherited crxgKKZ batch logic: it
 * lists nothing on the server, tracks the current remote directory itself, and opens and closes
 * directories by sending CreateDirectory and FinishDirectory commands through ScpChannel. Each
 * file is uploaded into whichever directory is open at that moment. The download, link, listing
 * and offset overrides throw NotSupportedException.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Reflection;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace wWGvS
{
	#region MethodReflectionHelper (internal)

	internal static class MethodReflectionHelper
	{
		public static readonly MethodInfo Connect1;
		public static readonly MethodInfo Connect2;
		public static readonly MethodInfo Disconnect;

		public static readonly MethodInfo Login;
		public static readonly MethodInfo Login1;
		public static readonly MethodInfo Login2;

		public static readonly MethodInfo CreateDirectory;

		public static readonly MethodInfo PutFile;
		public static readonly MethodInfo PutFile1;
		public static readonly MethodInfo GetFile;
		public static readonly MethodInfo GetFile1;
		public static readonly MethodInfo PutFiles;
		public static readonly MethodInfo GetFiles;

		/// <summary>
		/// Each lookup matches the parameter types exactly, and Type.GetMethod returns null for any
		/// overload that Scp does not publicly declare with that signature.
		/// </summary>
		static MethodReflectionHelper()
		{
			Connect1 = typeof(Rebex.Net.Scp).GetMethod("Connect", new Type[] {
				typeof(String),
				typeof(int)
			});
			Connect2 = typeof(Rebex.Net.Scp).GetMethod("Connect", new Type[] {
				typeof(String),
				typeof(int),
				typeof(SshParameters)
			});
			Disconnect = typeof(Rebex.Net.Scp).GetMethod("Disconnect", new Type[] {
			});
			Login = typeof(Rebex.Net.Scp).GetMethod("Login", new Type[] {
				typeof(String),
				typeof(String)
			});
			Login1 = typeof(Rebex.Net.Scp).GetMethod("Login", new Type[] {
				typeof(String),
				typeof(SshPrivateKey)
			});
			Login2 = typeof(Rebex.Net.Scp).GetMethod("Login", new Type[] {
				typeof(String),
				typeof(String),
				typeof(SshPrivateKey)
			});
			CreateDirectory = typeof(Rebex.Net.Scp).GetMethod(
				"CreateDirectory", new Type[] { typeof(String) });
			PutFile = typeof(Rebex.Net.Scp).GetMethod("PutFile", new Type[] {
				typeof(Stream),
				typeof(String)
			});
			PutFile1 = typeof(Rebex.Net.Scp).GetMethod("PutFile", new Type[] {
				typeof(String),
				typeof(String)
			});
			GetFile = typeof(Rebex.Net.Scp).GetMethod("GetFile", new Type[] {
				typeof(String),
				typeof(String)
			});
			GetFile1 = typeof(Rebex.Net.Scp).GetMethod("GetFile", new Type[] {
				typeof(String),
				typeof(Stream)
			});
			PutFiles = typeof(Rebex.Net.Scp).GetMethod("PutFiles", new Type[] {
				typeof(String),
				typeof(String)
			});
			GetFiles = typeof(Rebex.Net.Scp).GetMethod("GetFiles", new Type[] {
				typeof(String),
				typeof(String)
			});
		}
	}

	#endregion

	#region ScpMessage (internal)

	/// <summary>
	/// Represents a single SCP protocol command.
	/// </summary>
	internal class ScpMessage
	{
		readonly CDXbpJ _scpCommand;
		readonly string _mode;
		readonly long _fileLength;
		readonly string _fileName;

		/// <summary>
		/// Unix times in seconds, set only by the SetTime constructor and zero otherwise.
		/// </summary>
		readonly long _mtime;
		readonly long _atime;

		/// <summary>
		/// Set only by the warning and error constructor; every other kind of message leaves it
		/// null.
		/// </summary>
		readonly string _message;

		public string Message
		{
			get { return _message; }
		}

		public DateTime Modified
		{
			get { return FromUnixTime(_mtime); }
		}

		public DateTime Accessed
		{
			get { return FromUnixTime(_atime); }
		}

		public CDXbpJ Command
		{
			get { return _scpCommand; }
		}

		public string Mode
		{
			get { return _mode; }
		}

		public long FileLength
		{
			get { return _fileLength; }
		}

		public string FileName
		{
			get { return _fileName; }
		}

		/// <summary>
		/// Each constructor accepts only the command kinds whose fields it fills and throws
		/// ArgumentException for any other, so a message never carries fields of the wrong kind.
		/// </summary>
		public ScpMessage(CDXbpJ command)
		{
			switch (command)
			{
				case CDXbpJ.SetSuccess:
				case CDXbpJ.FinishDirectory:
					_scpCommand = command;
					break;
				default:
					throw new ArgumentException("Expected value is ScpCommand.SetSucces or ScpCommand.FinishDirectory", "command");
			}
		}

		public ScpMessage(CDXbpJ command, string message)
		{
			if (command != CDXbpJ.SetWarning && command != CDXbpJ.SetFatalError)
			{
				throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
			}
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			_scpCommand = command;
			_message = message;
		}

		public ScpMessage(CDXbpJ command, string mode, long filelength, string filename)
		{
			if (command != CDXbpJ.CreateFile && command != CDXbpJ.CreateDirectory)
			{
				throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");
			}
			if (mode == null)
			{
				throw new ArgumentNullException("mode");
			}
			if (filename == null)
			{
				throw new ArgumentNullException("filename");
			}
			_scpCommand = command;
			_mode = mode;
			_fileLength = filelength;
			_fileName = filename;
		}

		public ScpMessage(CDXbpJ command, long mtime, long atime)
		{
			if (command != CDXbpJ.SetTime)
			{
				throw new System.ArgumentException("Expected value is ScpCommand.SetTime", "command");
			}
			_scpCommand = command;
			_mtime = mtime;
			_atime = atime;
		}

		/// <summary>
		/// Counts seconds from the Unix epoch in UTC. For example, 86400 gives exactly one day
		/// later, and negative values fall before the epoch.
		/// </summary>
		private static DateTime FromUnixTime(long seconds)
		{
			DateTime time1 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return time1.AddSeconds((double)seconds);
		}

		/// <summary>
		/// The trailing newline ends the header line. For a CreateFile message with mode 0644,
		/// length 1234 and name a.txt, the result is the encoded text C0644 1234 a.txt followed by
		/// a newline.
		/// </summary>
		public byte[] GetBytes(Encoding encoding)
		{
			string value = this.ToString() + '\n';
			return encoding.GetBytes(value);
		}

		/// <summary>
		/// SetSuccess prints as OK. Other codes print as their character when printable and as two
		/// hex digits in parentheses otherwise, so 67 gives C, while 10 and the space (32) give
		/// (0A) and (20).
		/// </summary>
		public static string GetCommandName(CDXbpJ command)
		{
			if (command == CDXbpJ.SetSuccess)
			{
				return "OK";
			}
			int code = (int)command;
			if (code <= 32 || code >= 127)
			{
				return string.Format(CultureInfo.InvariantCulture, "({0:X2})", new object[]
				{
					code
				});
			}
			return ((char)code).ToString();
		}

		/// <summary>
		/// CreateDirectory always sends size 0, and SetTime writes the two zero fields that
		/// ReceiveCommand discards. Status codes are not rendered here; they fall through to X,
		/// which is why SendCommand writes them as a raw byte.
		/// </summary>
		public override string ToString()
		{
			CDXbpJ command = this._scpCommand;
			switch (command)
			{
				case CDXbpJ.CreateDirectory:
					{
						return "D" + this._mode + " 0 " + this._fileName;
					}
				case CDXbpJ.CreateFile:
					{
						return string.Concat(new object[]
						{
							"C",
							this._mode,
							" ",
							this._fileLength,
							" ",
							this._fileName
						});
					}
				case CDXbpJ.SetTime:
					{
						return "T" + this._mtime + " 0 " + this._atime + " 0 ";
					}
				case CDXbpJ.FinishDirectory:
					{
						return "E";
					}
				default:
					{
						return "X";
					}
			}
		}
	}
	#endregion

	#region ScpFileTransferRunner (internal)

	/// <summary>
	/// Runs batch transfer operations
	/// (uploading of whole directories).
	/// </summary>
	internal class ScpFileTransferRunner : crxgKKZ
	{
		private readonly Rebex.Net.Scp _scp;
		private readonly ScpChannel _channel;
		/// <summary>
		/// Holds one entry per directory opened with CreateDirectory and not yet closed with
		/// FinishDirectory. Each entry is the path that was current before that directory was
		/// entered.
		/// </summary>
		private readonly Stack<string> _paths;

		private readonly Rebex.Net.ScpBatchTransferProgressEventHandler _batchTransferProgress;

		/// <summary>
		/// Remote path of the directory currently open. It always starts and ends with a slash, for
		/// example /a/b/.
		/// </summary>
		private string _currentPath;

		/// <summary>
		/// Empty, so no character is reported as invalid in a remote file name.
		/// </summary>
		private readonly char[] InvalidRemoteFileNameCharsArray = new char[0];


		public ScpFileTransferRunner(Rebex.Net.Scp scp, ScpChannel channel,
			Rebex.Net.ScpBatchTransferProgressEventHandler batchTransferProgress)
		{
			_scp = scp;
			_channel = channel;
			_paths = new Stack<string>();
			_currentPath = "/";
			_batchTransferProgress = batchTransferProgress;
		}


		/// <summary>
		/// When localPath is a directory, '/' is pushed so that the level opened for '.' is closed
		/// again later. After the inherited TransferFiles runs, every directory still on the stack
		/// is closed with a FinishDirectory command, innermost first.
		/// </summary>
		public void UploadFiles(string localPath, BJXzjV delFilter, COqSqG mirrorFilter)
		{
			// enter "." to stay in the current remote directory
			if (Directory.Exists(localPath))
			{
				_paths.Push(_currentPath);
				EnterDirectory(".");
			}

			TransferFiles(
				true,
				null,
				new CcBEDL(localPath),
				String.Empty,
				delFilter,
				mirrorFilter);

			while (_paths.Count > 0)
				LeaveDirectory();
		}

		protected override CLTgiA GetRemoteFileItemInfo(string remotePath,
			object expectedRemoteItem)
		{
			// Only the empty path, taken as the root, yields an entry, with an empty name and zero
			// length. Any other path returns null.
			if (remotePath.Length == 0)
			{
				// this is root ("/")
				return new CLTgiA(null, Path.GetFileName(remotePath), remotePath,
					false, false, true, 0L, DateTime.MinValue);
			}

			// unable to get entry for given remote path
			return null;
		}

		/// <summary>
		/// Sends FinishDirectory and waits for success before restoring the previous path, so a
		/// failed reply leaves _paths and _currentPath unchanged.
		/// </summary>
		private void LeaveDirectory()
		{
			FinishDirectory();
			_currentPath = _paths.Pop();
		}

		private void EnterDirectory(string name)
		{
			_channel.SendCommand(new ScpMessage(CDXbpJ.CreateDirectory, "0755", 0, name));

			// RECEIVE THE RESPONSE.
			ScpMessage response = _channel.ReceiveCommand();
			if (response.Command != CDXbpJ.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}

		private void FinishDirectory()
		{
			// SEND THE END-OF-DIRECTORY COMMAND
			_channel.SendCommand(new ScpMessage(CDXbpJ.FinishDirectory));

			ScpMessage response = _channel.ReceiveCommand();

			if (response.Command != CDXbpJ.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}

		/// <summary>
		/// Walks up by closing directories until remotePath lies under the current path, then opens
		/// the new one. Example: after a and a/b, the current path is /a/b/. For c, /c does not
		/// start with /a/b/ or /a/, so two FinishDirectory commands are sent and the path returns
		/// to /. Then / is pushed, the current path becomes /c/, and CreateDirectory for c is sent.
		/// Only the last name segment is appended, so parents must be created before their
		/// children.
		/// </summary>
		protected override void CreateRemoteDirectory(string remotePath, string localPath)
		{
			string dirName = Path.GetFileName(remotePath);

			remotePath = "/" + remotePath;
			// correct current path
			while (true)
			{
				if (remotePath.StartsWith(_currentPath))
				{
					_paths.Push(_currentPath);
					_currentPath += dirName + "/";
					break;
				}
				// go parent
				LeaveDirectory();
			}

			EnterDirectory(dirName);
		}

		/// <summary>
		/// Opens the local file for reading while still letting others read it, and announces its
		/// stream length as the size. The file is sent under its bare name, so its place on the
		/// server comes only from the directories currently open.
		/// </summary>
		protected override long PutFile(object localItem, object remoteItem, string localPath,
			string remotePath, bool overwrite)
		{
			string fileName = Path.GetFileName(remotePath);

			// upload the file content
			using (Stream stream = File.Open(localPath, FileMode.Open,
				FileAccess.Read, FileShare.Read))
			{
				return _channel.UploadFile(fileName, stream, stream.Length);
			}
		}


		protected override bool CanResolveLinks
		{
			get { return false; }
		}

		protected override string GetRemoteFullPath(string path)
		{
			return path;
		}

		protected override char ServerDirectorySeparatorChar
		{
			get { return '/'; }
		}

		protected override char ServerAltDirectorySeparatorChar
		{
			get { return '/'; }
		}

		protected override char[] InvalidRemoteFileNameChars
		{
			get { return InvalidRemoteFileNameCharsArray; }
		}

		protected override bool IsInnerObjectUsable()
		{
			return true;
		}

		protected override void OnBatchTransferProgress(pCIvn operation,
			string remotePath, string localPath)
		{
			OnBatchTransferProgress(operation, null, remotePath, localPath);
		}

		/// <summary>
		/// Only the five listed operations reach the handler; all others are dropped. Without file
		/// info, the length is -1 and the timestamp is DateTime.MinValue. The counters come from
		/// the inherited _filesProcessed, _filesTransferred and _bytesProcessed fields, and
		/// _putFile selects Uploading or Downloading.
		/// </summary>
		protected override void OnBatchTransferProgress(pCIvn operation,
			CLTgiA transferringFileInfo, string remotePath, string localPath)
		{
			if (_batchTransferProgress == null)
				return;

			switch ((ScpBatchTransferOperation)operation)
			{
				case ScpBatchTransferOperation.FileProcessingStarted:
				case ScpBatchTransferOperation.FileTransferStarting:
				case ScpBatchTransferOperation.FileTransferred:
				case ScpBatchTransferOperation.DirectoryProcessingStarted:
				case ScpBatchTransferOperation.DirectoryCreated:
					_batchTransferProgress(_scp, new Rebex.Net.ScpBatchTransferProgressEventArgs(
						_putFile ? ScpTransferState.Uploading : ScpTransferState.Downloading,
						(ScpBatchTransferOperation)operation, remotePath, localPath,
						transferringFileInfo == null ? (long)-1 : transferringFileInfo.bGcUsrZ,
						transferringFileInfo == null ? DateTime.MinValue : transferringFileInfo.bgtwmUZ,
						_filesProcessed, _filesTransferred, _bytesProcessed));
					break;
			}
		}

		protected override void OnBatchTransferProblemDetected(CpIwrX e, CLTgiA remoteInfo, CLTgiA localInfo)
		{
			// do not support issue handling
		}

		protected override void CheckAborted()
		{
			// do nothing
		}

		/// <summary>
		/// Wraps any abort cause as OperationFailure, keeping its message and passing the original
		/// as the inner exception.
		/// </summary>
		protected override Exception GetAbortException(Exception ex)
		{
			return new Rebex.Net.ScpException(ex.Message, ex, ScpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// Keeps the status of an inner ScpException, so a ConnectionClosed failure is still
		/// reported as ConnectionClosed. Any other exception becomes OperationFailure.
		/// </summary>
		protected override Exception CreateException(string message, Exception ex)
		{
			Rebex.Net.ScpException scpEx = ex as ScpException;
			Rebex.Net.ScpExceptionStatus status;
			if (scpEx != null)
			{
				status = scpEx.Status;
			}
			else
			{
				status = ScpExceptionStatus.OperationFailure;
			}
			return new Rebex.Net.ScpException(message, ex, status);
		}

		protected override Exception CreateBatchException(string message, Exception ex,
			CKXMwa type, string remotePath, string localPath)
		{
			// The type, remotePath and localPath arguments are not used, so the result is the same
			// as from CreateException.
			return CreateException(message, ex);
		}

		/// <summary>
		/// Resuming at offsets, downloading, following links and listing remote directories are not
		/// available through this runner.
		/// </summary>
		protected override long PutFile(object localItem, object remoteItem,
			string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			throw new NotSupportedException();
		}

		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath,
			bool overwrite)
		{
			throw new NotSupportedException();
		}

		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath,
			long remoteOffset, long localOffset)
		{
			throw new NotSupportedException();
		}

		protected override CLTgiA ResolveLink(string remotePath, bool failIfNotFound,
			object expectedRemoteItem)
		{
			throw new NotSupportedException();
		}

		protected override long AppendRemoteFileList(List<bclLdn> dirs, List<cNxcujZ> items,
			bclLdn remotePathInfo, Regex nameFilter, bool appendDirs,
			bool isXCopy, string remotePath, string localPath)
		{
			throw new NotSupportedException();
		}
	}
	#endregion
}
#pragma warning restore 1591
