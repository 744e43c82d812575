/*
 * Adapts a server, a module, its host, a session and a user into the IServerModuleContext that
 * modules consume. The constructor captures everything once: a process-wide id, the user wrapped
 * by FileServerUser.gevto, the user's name and group, and, when the server is a FileServer, its
 * encoding for this module and its log writer. Settings, the file system and shell command
 * dispatch are read from that FileServer on demand. When the server is not a FileServer,
 * GetSetting returns defaults, GetFileSystem returns null, TryExecuteCommand returns false,
 * encoding is UTF-8 and logging is off.
 */
using System;
using System.Text;
using Rebex.IO;

namespace xaaom {
	internal class ServerModuleContext : IServerModuleContext {

		// Name of the authenticated user
		private readonly string userName;

		// Group of the authenticated user
		private readonly string userGroup;

		private readonly Rebex.Net.Servers.FileServer fileServer;

		private readonly Rebex.Net.Servers.Core.ServerModule module;

		private readonly Rebex.Net.Servers.Core.ServerModuleHost moduleHost;

		private readonly Rebex.Net.Servers.ServerSession session;

		private readonly Rebex.Net.Servers.FileServerUser user;

		private readonly Encoding encoding;

		/// <summary>
		/// Process-wide unique number taken from GenerateId when the context is built.
		/// </summary>
		private readonly int id;

		// FileServer's logger
		private readonly Rebex.ILogWriter logWriter;

		// Id generator, static to be unique in the whole process
		private static int lastId;
		public int Id { get { return id; } }

		// Creates the interface wrapper
		public ServerModuleContext(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.Core.ServerModule serverModule, Rebex.Net.Servers.Core.ServerModuleHost host, Rebex.Net.Servers.ServerSession serverSession, Rebex.Net.Servers.ServerUser serverUser) {

			// The id is assigned before anything else the constructor does.
			id = GenerateId();

			// The as-cast leaves fileServer null for other server types; later members test this
			// null.
			fileServer = server as Rebex.Net.Servers.FileServer;
			module = serverModule;
			moduleHost = host;
			session = serverSession;
			// Name and group below come from the original ServerUser, not from this wrapper.
			user = Rebex.Net.Servers.FileServerUser.gevto(serverUser);
			userName = serverUser.Name;
			userGroup = serverUser.Group;

			if (fileServer != null) {
				// The server picks the encoding for this particular module.
				encoding = fileServer.qggss(serverModule);
				logWriter = fileServer.LogWriter;
			} else {
				// With no FileServer, logWriter stays null, so IsLogEnabled is false and every Log
				// call drops its entry.
				encoding = Encoding.UTF8;
			}
		}

		// Generates a unique ID
		public static int GenerateId() {
			// Interlocked.Increment gives concurrent callers distinct ids; the first is 1 because
			// lastId starts at zero.
			return System.Threading.Interlocked.Increment(ref lastId);
		}

		// Reads a setting value
		T IServerModuleContext.GetSetting<T>(xaaom.SettingId setting, T defaultValue) {
			T value = defaultValue;

			if (fileServer != null) {
				// Only string settings are read from the server; for any other T, e.g.
				// GetSetting(SftpMaxVersion, 3) with T int, the result is the default 3.
				if (typeof(T) == typeof(string)) {
					string text = fileServer.mbemu(setting);
					// A null text from mbemu keeps defaultValue.
					if (text != null) {
						// Boxing through object lets the generic cast compile; it succeeds because
						// T is string here.
						value = (T)(object)text;
					}
				}
			}

			return value;
		}

		xaaom.IFileSystemProvider IServerModuleContext.GetFileSystem() {
			if (fileServer == null) {
				// The provider is built from the FileServer, so without one there is none.
				return null;
			}

			// A provider is built on each call from the user, server, session and this context.
			return user.exyos(fileServer, session, this);
		}

		string IServerModuleContext.GetHomeDirectory() {
			// The home directory comes straight from the wrapped user.
			return user.racpr();
		}


		// Gets the authenticated user name
		string IServerModuleContext.UserName { get { return userName; } }

		// Gets the user's group name
		string IServerModuleContext.UserGroup { get { return userGroup; } }

		// Returns the user object
		object IServerModuleContext.User { get { return user.gcyor(); } }

		// Gets maximum allowed SFTP version
		int IServerModuleContext.SftpMaxVersion { get { return fileServer.Settings.SftpMaxVersion; } }

		/// <summary>
		/// Like the other settings properties here, this reads fileServer.Settings on each access,
		/// so later changes to Settings are seen.
		/// </summary>
		int IServerModuleContext.SftpMaxSendQueueLength { get { return fileServer.Settings.SftpMaxSendQueueLength; } }

		int IServerModuleContext.TransformLimit { get { return fileServer.Settings.zszhe; } }

		// Gets whether Windows paths are accepted
		bool IServerModuleContext.AcceptWindowsPaths { get { return fileServer.Settings.AcceptWindowsPaths; } }

		int IServerModuleContext.PingTimeout { get { return fileServer.Settings.hkean; } }
		int IServerModuleContext.MaxFailedCommandAttempts { get { return fileServer.Settings.omwof; } }
		int IServerModuleContext.MaxPassiveWaitTime { get { return fileServer.Settings.taiwa; } }

		// Gets the log level
		Rebex.LogLevel IServerModuleContext.MinimumLogLevel { get { return fileServer.Settings.fwgsp; } }

		// Raises the shell command event
		bool IServerModuleContext.TryExecuteCommand(xaaom.IShellSession shellSession, IOutputWriter output, string command, lzphq options, out int exitCode, out ICommandOperation operation) {
			exitCode = 0;
			operation = null;

			if (fileServer == null) {
				return false;
			}

			// The event receives the ServerUser from gcyor, the same accessor the User property
			// uses.
			Rebex.Net.Servers.ServerUser serverUser = user.gcyor();

			// Create the event argument
			var args = new Rebex.Net.Servers.ShellCommandEventArgs(serverUser, command, options, session, output, shellSession.ClientName);

			// Raise the event
			if (!fileServer.dkbsu(session, args)) {
				return false;
			}

			// The handler's exit code is reported whether or not an Action follows.
			exitCode = args.ExitCode;

			// A handler-supplied Action is wrapped in atiiz and returned for the caller to run,
			// and the result is true.
			if (args.Action != null) {
				operation = new xaaom.atiiz(serverUser, shellSession, command, args.Arguments, args.Action);
				return true;
			}

			// Without an Action, the handler's ehqou flag decides the result.
			return args.ehqou;
		}

		// Gets the encoding
		Encoding IServerModuleContext.GetEncoding() {
			return encoding;
		}

		void IServerModuleContext.ReportError(xaaom.jshik source, Exception error) {
			// Errors are passed on with the session and the module's runtime type.
			fileServer.bgawj(session, module.GetType(), error);
		}

		// Check whether logging is enabled
		bool IServerModuleContext.IsLogEnabled(Rebex.LogLevel level) {
			// An entry passes only when a writer exists and its Level is at or below the entry's
			// level.
			return logWriter != null && logWriter.Level <= level;
		}

		// Passes a log entry to the user logger
		void IServerModuleContext.Log(Rebex.LogLevel level, string message) {
			if (logWriter != null && logWriter.Level <= level) {
				// Each entry carries the module's type, the session id and the module name.
				logWriter.Write(level, module.GetType(), session.Id, module.Name, message);
			}
		}
		void IServerModuleContext.Log(Rebex.LogLevel level, string format, object arg0) {
			if (logWriter != null && logWriter.Level <= level) {
				// Formatting through qugru happens only after the level check passes, so filtered
				// calls skip it.
				logWriter.Write(level, module.GetType(), session.Id, module.Name, qugru.pvzkw(format, arg0));
			}
		}
		void IServerModuleContext.Log(Rebex.LogLevel level, string format, object arg0, object arg1) {
			if (logWriter != null && logWriter.Level <= level) {
				logWriter.Write(level, module.GetType(), session.Id, module.Name, qugru.jzdrp(format, arg0, arg1));
			}
		}
		void IServerModuleContext.Log(Rebex.LogLevel level, string format, object arg0, object arg1, object arg2) {
			if (logWriter != null && logWriter.Level <= level) {
				logWriter.Write(level, module.GetType(), session.Id, module.Name, qugru.mumuv(format, arg0, arg1, arg2));
			}
		}
		void IServerModuleContext.Log(Rebex.LogLevel level, string format, params object[] args) {
			if (logWriter != null && logWriter.Level <= level) {
				logWriter.Write(level, module.GetType(), session.Id, module.Name, qugru.xclju(format, args));
			}
		}
	}
}
