/*
 * Gives one subsystem session, or one tunnel, its view of the user and the server: user name, home
 * path, context, file system driver, name encoding, SFTP limits and logging. Each instance takes a
 * process-wide ID from a static counter also used by the SSH host for tunnels. When the outer
 * server is a FileServer, the settings and events come from it; otherwise the channel falls back
 * to UTF-8 names and no log writer, and the members that need a file server return false or null,
 * except those that read Settings directly.
 */
namespace Rebex.Net.Servers.Core
{
	internal class VirtualSubsystemChannel : VirtualChannel
	{
		private readonly string userName;
		private readonly FileServer fileServer;
		private readonly ServerModule module;
		private readonly ServerModuleHost sshHost;
		private readonly ServerSession session;
		private readonly FileServerUser impupUser;
		private readonly System.Text.Encoding nameEncoding;
		private readonly int portId;
		private readonly ILogWriter logWriter;
		/// <summary>
		/// Shared by all channels; only GetNextPortId changes it, through Interlocked.Increment, so
		/// parallel callers get distinct IDs starting at 1.
		/// </summary>
		private static int s_lastPortID;

		public int ID
		{
			get { return this.portId; }
		}

		public VirtualSubsystemChannel(Server outerServer, ServerModule module, ServerModuleHost sshHost, ServerSession session, ServerUser user)
		{
			this.portId = GetNextPortId();

			// Null when the server is not a FileServer, which switches this channel to its
			// fallback behaviour.
			this.fileServer = outerServer as FileServer;

			this.module = module;
			this.sshHost = sshHost;
			this.session = session;

			// Gather information about user from user object.
			this.impupUser = FileServerUser.GetFileServerUser(user);

			this.userName = user.Name;

			if (this.fileServer != null)
			{
				// Encoding and log writer come from the file server; without one the log writer
				// stays null and Log writes nothing.
				this.nameEncoding = this.fileServer.GetNameEncoding(module);
				this.logWriter = this.fileServer.LogWriter;
			}
			else
			{
				this.nameEncoding = System.Text.Encoding.UTF8;
			}
		}

		public static int GetNextPortId()
		{
			return System.Threading.Interlocked.Increment(ref s_lastPortID);
		}

		T VirtualChannel.PreprocessPathOrUri<T>(PathUriKind pathKind, T pathOrUri)
		{
			T result = pathOrUri;

			// Only string paths on a FileServer are touched; for any other T the input comes back
			// unchanged.
			bool specialHandling = this.fileServer != null && typeof(T) == typeof(string);

			if (specialHandling)
			{
				string newResult = this.fileServer.PostprocessPath(pathKind);
				if (newResult != null)
				{
					// Boxing through object is needed to turn the string back into the generic T.
					result = (T)(object)newResult;
				}
			}

			return result;
		}

		IUserFileSystemDriver VirtualChannel.GetUserFileSystemDriver()
		{
			if (this.fileServer == null)
			{
				return null;
			}

			// The driver is looked up per call from the user, the file server, the session and
			// this channel.
			return this.impupUser.GetUserFileSystemDriver(this.fileServer, this.session, this);
		}

		string VirtualChannel.GetVirtualUserHomePath()
		{
			return this.impupUser.GetUserHomePath();
		}

		object VirtualChannel.UserContext
		{
			get { return this.impupUser.GetContext(); }
		}

		string VirtualChannel.UserName
		{
			get { return this.userName; }
		}

		int VirtualChannel.MaximumAllowedVersion
		{
			get { return this.fileServer.Settings.SftpMaxVersion; }
		}

		int VirtualChannel.MaxSendQueueLength
		{
			get { return this.fileServer.Settings.SftpMaxSendQueueLength; }
		}

		int VirtualChannel.FixedVersion
		{
			get { return this.fileServer.Settings.FixedVersion; }
		}

		bool VirtualChannel.AcceptWindowsPaths
		{
			get { return this.fileServer.Settings.AcceptWindowsPaths; }
		}

		int VirtualChannel.MaxNameLength
		{
			get { return this.fileServer.Settings.MaxNameLength; }
		}

		int VirtualChannel.MaxDirectoryEntries
		{
			get { return this.fileServer.Settings.MaxDirectoryEntries; }
		}

		int VirtualChannel.MaxResponsePacketSize
		{
			get { return this.fileServer.Settings.MaxResponsePacketSize; }
		}

		LogLevel VirtualChannel.VirtualChannelLogLevel
		{
			get { return this.fileServer.Settings.VirtualChannelLogLevel; }
		}

		bool VirtualChannel.HandleExec(PropertyList originalProps, ShellTask originalTask, string commandLine, CommandAccessHandle accessToken, out int exitCode, out IndirectCommand indirect)
		{
			exitCode = 0;
			indirect = null;

			if (this.fileServer == null)
			{
				return false;
			}

			Rebex.Net.Servers.ShellCommandEventArgs args =
				new Rebex.Net.Servers.ShellCommandEventArgs(
					this.impupUser.GetContext(),
					commandLine,
					accessToken,
					this.session,
					originalTask,
					originalProps.ExecToken);

			// Returns false when no file server exists or no handler claimed the command.
			bool handled = this.fileServer.FireShellCommand(this.session, args);
			if (handled == false)
			{
				return false;
			}

			exitCode = args.ExitCode;

			// A handler that supplies an Action becomes an indirect command and counts as handled;
			// otherwise the Ignored flag decides the result.
			if (args.Action != null)
			{
				indirect = new SftpIndirectCommand(originalProps, commandLine, args.Arguments, args.Action);
				return true;
			}
			else
			{
				return args.Ignored;
			}
		}

		System.Text.Encoding VirtualChannel.GetVirtualNameEncoding()
		{
			return this.nameEncoding;
		}

		void VirtualChannel.HandleException(SubsystemHandler source, System.Exception ex)
		{
			this.fileServer.FireOperationCanceledException(this.session, this.module.GetType(), ex);
		}

		void VirtualChannel.Log(LogLevel level, string format, params object[] args)
		{
			// Writes only when the entry's level is at least the writer's Level, tagged with the
			// module's type, the session ID and the module name.
			if (this.logWriter != null && this.logWriter.Level <= level)
			{
				this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, string.Format(format, args));
			}
		}
	}
}
