// Written from its callers (008's ScpChannel: CheckNotDisposed, Encoding, Log, RaiseTransferProgressEvent; the Begin/End
// wrappers of Rebex/Legacy/ScpExtensions.cs name its public members): the SCP client. It stood in no file. It runs the
// remote "scp -t" (sink) or "scp -f" (source) command over 057's SSH client session and talks the SCP protocol through
// ScpChannel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// SCP client: uploads and downloads files and folder trees over SSH.
	/// </summary>
	public class Scp : IDisposable
	{
		private SshSession session;
		private Encoding encoding = Encoding.UTF8;
		private int timeout = 60000;
		private bool disposed;

		/// <summary>
		/// Raised while a file is transferred.
		/// </summary>
		public event EventHandler<ScpTransferProgressEventArgs> TransferProgress;

		public Scp()
		{
		}

		/// <summary>
		/// Gets the SSH session (null before Connect).
		/// </summary>
		public SshSession Session
		{
			get { return session; }
		}

		/// <summary>
		/// Gets or sets the encoding of file names.
		/// </summary>
		public Encoding Encoding
		{
			get { return encoding; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				encoding = value;
			}
		}

		/// <summary>
		/// Gets or sets the time-out in milliseconds.
		/// </summary>
		public int Timeout
		{
			get { return timeout; }
			set
			{
				timeout = value;
				if (session != null)
					session.Timeout = value;
			}
		}

		public ILogWriter LogWriter { get; set; }

		public bool IsConnected
		{
			get { return session != null && session.IsConnected; }
		}

		public bool IsAuthenticated
		{
			get { return session != null && session.IsAuthenticated; }
		}

		public void Connect(string serverName)
		{
			Connect(serverName, SshSession.DefaultSshPort);
		}

		public void Connect(string serverName, int serverPort)
		{
			CheckNotDisposed();
			if (session != null)
				throw new InvalidOperationException("Already connected.");
			SshSession s = new SshSession();
			s.Timeout = timeout;
			try
			{
				s.Connect(serverName, serverPort);
			}
			catch (SshException ex)
			{
				throw new ScpException(ex);
			}
			session = s;
			Log(LogLevel.Info, "Info", "Connected to {0}:{1} ({2}).", serverName, serverPort, s.ServerIdentification);
		}

		public void Login(string userName, string password)
		{
			Login(userName, password, null);
		}

		public void Login(string userName, SshPrivateKey privateKey)
		{
			Login(userName, null, privateKey);
		}

		public void Login(string userName, string password, SshPrivateKey privateKey)
		{
			CheckConnected();
			try
			{
				session.Authenticate(userName, password, privateKey);
			}
			catch (SshException ex)
			{
				throw new ScpException(ex.Message, ex, ScpExceptionStatus.ProtocolError);
			}
		}

		public void Disconnect()
		{
			SshSession s = session;
			session = null;
			if (s != null)
				s.Disconnect();
		}

		public void Dispose()
		{
			Disconnect();
			disposed = true;
		}

		/// <summary>
		/// Uploads a stream to the remote file; returns the number of bytes sent.
		/// </summary>
		public long PutFile(Stream sourceStream, string remotePath)
		{
			if (sourceStream == null)
				throw new ArgumentNullException("sourceStream");
			CheckRemotePath(remotePath);
			long length = sourceStream.CanSeek ? sourceStream.Length - sourceStream.Position : -1;
			if (length < 0)
			{
				// the C header needs the length first
				MemoryStream copy = new MemoryStream();
				sourceStream.CopyTo(copy);
				copy.Position = 0;
				sourceStream = copy;
				length = copy.Length;
			}
			return Run("scp -t " + Quote(GetParent(remotePath)), channel =>
			{
				Expect(channel);
				return channel.UploadFile(null, remotePath, GetFileName(remotePath), sourceStream, length);
			});
		}

		public long PutFile(string localPath, string remotePath)
		{
			using (Stream stream = File.OpenRead(localPath))
			{
				CheckRemotePath(remotePath);
				return Run("scp -t " + Quote(GetParent(remotePath)), channel =>
				{
					Expect(channel);
					return channel.UploadFile(localPath, remotePath, GetFileName(remotePath), stream, stream.Length);
				});
			}
		}

		/// <summary>
		/// Downloads a remote file to a stream; returns the number of bytes received.
		/// </summary>
		public long GetFile(string remotePath, Stream outputStream)
		{
			if (outputStream == null)
				throw new ArgumentNullException("outputStream");
			CheckRemotePath(remotePath);
			return Run("scp -f " + Quote(remotePath), channel =>
			{
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
				ScpCommandToken token = ReceiveHeader(channel);
				if (token.Command != ScpCommand.CreateFile)
					throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
				return channel.DownloadFile(remotePath, null, token, outputStream);
			});
		}

		public long GetFile(string remotePath, string localPath)
		{
			using (Stream stream = File.Create(localPath))
			{
				return GetFile(remotePath, stream);
			}
		}

		/// <summary>
		/// Creates a remote directory.
		/// </summary>
		public void CreateDirectory(string remotePath)
		{
			CheckRemotePath(remotePath);
			string trimmed = remotePath.TrimEnd('/');
			int slash = trimmed.LastIndexOf('/');
			Run("scp -r -d -t " + Quote(GetParent(remotePath)), channel =>
			{
				Expect(channel);
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.CreateDirectory, "0755", 0, trimmed.Substring(slash + 1)));
				Expect(channel);
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.FinishDirectory));
				Expect(channel);
				return 0;
			});
		}

		/// <summary>
		/// Uploads a local file or folder tree. The contents of a local folder land in the remote folder itself: the folder
		/// goes to its parent under its own name, as scp -r sends it (OpenSSH's sink refuses "."); the root, which has no
		/// name, takes the contents directly.
		/// </summary>
		public void Upload(string localPath, string remotePath)
		{
			CheckRemotePath(remotePath);
			if (!Directory.Exists(localPath))
			{
				PutFile(localPath, remotePath);
				return;
			}
			string name = GetFileName(remotePath);
			Run("scp -r -d -t " + Quote(name.Length == 0 ? "/" : GetParent(remotePath)), channel =>
			{
				Expect(channel);
				UploadDirectory(channel, localPath, name.Length == 0 ? null : name, remotePath.TrimEnd('/'));
				return 0;
			});
		}

		private void UploadDirectory(ScpChannel channel, string localPath, string name, string remotePath)
		{
			if (name != null)
			{
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.CreateDirectory, "0755", 0, name));
				Expect(channel);
			}
			foreach (string file in Directory.GetFiles(localPath))
			{
				using (Stream stream = File.OpenRead(file))
				{
					string fileName = Path.GetFileName(file);
					channel.UploadFile(file, remotePath + "/" + fileName, fileName, stream, stream.Length);
				}
			}
			foreach (string dir in Directory.GetDirectories(localPath))
			{
				string dirName = Path.GetFileName(dir);
				UploadDirectory(channel, dir, dirName, remotePath + "/" + dirName);
			}
			if (name != null)
			{
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.FinishDirectory));
				Expect(channel);
			}
		}

		/// <summary>
		/// Downloads a remote file or folder tree. The contents of a remote folder land in the local folder itself.
		/// </summary>
		public void Download(string remotePath, string localPath)
		{
			CheckRemotePath(remotePath);
			Run("scp -r -f " + Quote(remotePath), channel =>
			{
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
				Stack<string> dirs = new Stack<string>();
				string current = localPath;
				string remote = remotePath;
				while (true)
				{
					ScpCommandToken token = ReceiveHeader(channel, dirs.Count == 0);
					if (token == null)
						return 0;
					switch (token.Command)
					{
						case ScpCommand.CreateDirectory:
							dirs.Push(current);
							if (dirs.Count > 1)
							{
								current = Path.Combine(current, CheckName(token.Filename));
								remote = remote + "/" + token.Filename;
							}
							Directory.CreateDirectory(current);
							channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
							break;
						case ScpCommand.FinishDirectory:
							if (dirs.Count == 0)
								throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ServerProtocolViolation);
							current = dirs.Pop();
							if (dirs.Count > 0)
								remote = remote.Substring(0, remote.LastIndexOf('/'));
							channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
							if (dirs.Count == 0)
								return 0;
							break;
						case ScpCommand.CreateFile:
							string target = current;
							if (dirs.Count > 0 || Directory.Exists(current))
								target = Path.Combine(current, CheckName(token.Filename));
							channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
							using (Stream stream = File.Create(target))
							{
								channel.DownloadFile(dirs.Count > 0 ? remote + "/" + token.Filename : remote, target, token, stream);
							}
							if (dirs.Count == 0)
								return 0;
							break;
					}
				}
			});
		}

		/// <summary>
		/// Reads the next header, answering the time line (T) that the source may send before it.
		/// </summary>
		private static ScpCommandToken ReceiveHeader(ScpChannel channel, bool allowClose = false)
		{
			while (true)
			{
				ScpCommandToken token = channel.ReceiveCommandToken(allowClose);
				if (token == null || token.Command != ScpCommand.SetTime)
					return token;
				channel.SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
			}
		}

		private static string CheckName(string name)
		{
			if (name.Length == 0 || name == "." || name == ".." || name.IndexOfAny(new[] { '/', '\\' }) >= 0)
				throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
			return name;
		}

		private static void Expect(ScpChannel channel)
		{
			ScpCommandToken token = channel.ReceiveCommandToken();
			if (token.Command != ScpCommand.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}

		/// <summary>
		/// The folder a file is uploaded into: the sink takes a folder as its target and the file's name from the C
		/// header (028's server takes a target with a '/' for a folder).
		/// </summary>
		private static string GetParent(string remotePath)
		{
			string trimmed = remotePath.TrimEnd('/');
			int slash = trimmed.LastIndexOf('/');
			return slash < 0 ? "." : (slash == 0 ? "/" : trimmed.Substring(0, slash));
		}

		private static string GetFileName(string remotePath)
		{
			string name = remotePath.TrimEnd('/');
			return name.Substring(name.LastIndexOf('/') + 1);
		}

		private static void CheckRemotePath(string remotePath)
		{
			if (remotePath == null)
				throw new ArgumentNullException("remotePath");
			if (remotePath.Length == 0)
				throw new ArgumentException("Path cannot be empty.", "remotePath");
		}

		private static string Quote(string path)
		{
			// the server's shell splits the command line on spaces; a path with one goes in double quotes
			if (path.IndexOfAny(new[] { ' ', '\t', '"', '\'' }) < 0)
				return path;
			return "\"" + path.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		/// <summary>
		/// Runs the remote scp command on a new channel and the transfer on it, then closes the channel.
		/// </summary>
		private long Run(string command, Func<ScpChannel, long> transfer)
		{
			CheckConnected();
			if (!session.IsAuthenticated)
				throw new InvalidOperationException("Not logged in.");
			SshChannel sshChannel;
			try
			{
				sshChannel = session.OpenSession();
				Log(LogLevel.Info, "Command", "Running '{0}'.", command);
				sshChannel.RequestExec(command);
			}
			catch (SshException ex)
			{
				throw new ScpException(ex.Message, ex, ScpExceptionStatus.ProtocolError);
			}
			ScpChannel channel = new ScpChannel(this, sshChannel, new AsynchronousContext(null));
			try
			{
				long result = transfer(channel);
				sshChannel.SendEof();
				return result;
			}
			catch (SshException ex)
			{
				throw new ScpException(ex);
			}
			finally
			{
				channel.Close();
			}
		}

		internal void CheckNotDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().Name);
		}

		private void CheckConnected()
		{
			CheckNotDisposed();
			if (session == null || !session.IsConnected)
				throw new InvalidOperationException("Not connected.");
		}

		internal void Log(LogLevel level, string area, string format, params object[] args)
		{
			ILogWriter log = LogWriter;
			if (log != null && level >= log.Level)
				log.Write(level, GetType(), GetHashCode(), area, args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
		}

		internal void RaiseTransferProgressEvent(ScpTransferState state, string remotePath, string localPath, bool finished, long bytesTransferred, int bytesSinceLastEvent, AsynchronousContext context)
		{
			EventHandler<ScpTransferProgressEventArgs> handler = TransferProgress;
			if (handler != null)
				handler(this, new ScpTransferProgressEventArgs(context.State, state, remotePath, localPath, finished, bytesTransferred, bytesSinceLastEvent));
		}
	}
}
