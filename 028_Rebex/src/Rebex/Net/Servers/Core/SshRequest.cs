/*
 * Builds the per-request context that an SSH subsystem module receives, tying it to one server
 * session and user and passing path, file system, shell command, logging and session-end calls on
 * to the server. Most members first check whether the server is a FileServer. When it is not, the
 * call falls back: GetPath returns its input, GetFileSystem returns null, DispatchCommand returns
 * false, OnAfterSession does nothing, the encoding is UTF-8, and Log writes nothing because no log
 * writer is kept.
 */
using System;
using System.Text;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// Represents SSH-specific server request context.
	/// </summary>
	internal class SshRequest: RequestContext
	{
		public SshRequest(Server server, SshSubsystemModule module, SshServerModuleHost backend, ServerSession session, ServerUser user)
		{
			// Every request takes a new number from the shared static counter.
			// SshServerModuleHost.GetTunneling draws from the same counter, so no two requests or
			// tunnels share a number.
			this.requestId = NextId();
			this.FileServer = server as FileServer;
			this.module = module;
			this.backend = backend;
			this.session = session;
			// The user is converted once here. GetFileSystem, GetCurrentDir, UserId and
			// DispatchCommand all reuse this instance.
			this.fsUser = FileServerUser.FromSession(user);

			this.userName = user.Name;
			if(this.FileServer != null)
			{
				this.encoding = this.FileServer.GetPathEncoding(module.Protocol);
				this.logWriter = this.FileServer.LogWriter;
			}
			else
			{
				// Without a FileServer, logWriter stays null, so Log never writes anything.
				this.encoding = Encoding.UTF8;
			}
		}

		public int RequestId
		{
			get { return requestId; }
		}

		private static int lastId;

		public static int NextId()
		{
			// Interlocked makes concurrent calls return distinct values; the first value returned
			// is 1.
			return System.Threading.Interlocked.Increment(ref lastId);
		}

		string RequestContext.GetPath(ProtocolId protocolId, string path)
		{
			// server does not support function
			if(FileServer == null)
				return path;

			// get path overridden by server
			string result = FileServer.GetPath(protocolId);
			// A path set by the server takes priority over the path passed in.
			if(result != null)
				return result;

			// use the original path
			return path;
		}

		IFileSystem RequestContext.GetFileSystem()
		{
			// server does not support function
			if(FileServer == null)
				return null;

			// get file system of the user
			return this.fsUser.GetFileSystem(FileServer, session, this);
		}

		string RequestContext.GetCurrentDir()
		{
			return this.fsUser.GetCurrentDir();
		}

		string RequestContext.UserName
		{
			get
			{
				return this.userName;
			}
		}

		object RequestContext.UserId
		{
			get
			{
				return this.fsUser.GetUserId();
			}
		}

		bool RequestContext.DispatchCommand(Commands.ServerCommand serverCommand, IpcChannel channel, string path, ShellCommandArgs args, out int exitStatus, out Commands.CommandAction action)
		{
			exitStatus = 0;
			action = null;

			// server does not support function
			if(FileServer == null)
				return false;

			// create event
			string[] argsArray;
			if(args == null)
			{
				// A null argument list becomes an empty array, so the event handler and any
				// ShellCommandAction always get an array.
				argsArray = new string[0];
			}
			else
			{
				// copy to array
				argsArray = args.Items.ToArray();
			}

			// call event
			ShellCommandEventArgs e = new ShellCommandEventArgs(this.fsUser.GetUserId(), path, argsArray, this.session, channel);
			this.FileServer.OnShellCommand(this.session, e);

			// The exit code is copied out even when the method then returns false.
			exitStatus = e.ExitCode;
			// Returns true when the handler either supplied an Action, which is wrapped for later
			// execution, or wrote output itself; false means the command was not handled.
			if(e.Action != null)
			{
				// e.Action is set, return it
				action = new ShellCommandAction(serverCommand, path, argsArray, e.Action);
				return true;
			}
			else
			{
				// data has been written by event handler
				return e.HasWritten;
			}
		}

		Encoding RequestContext.GetEncoding()
		{
			return encoding;
		}

		void RequestContext.OnAfterSession(SshConnection protocol, Exception exception)
		{
			// server does not support function
			if(FileServer == null)
				return;

			this.FileServer.OnAfterSession(this.session, this.module.GetType(), exception);
		}

		void RequestContext.Log(LogLevel level, string format, params object[] prms)
		{
			// Writes only when the writer's Level is at or below the message level; the message is
			// formatted only in that case.
			if(this.logWriter != null && this.logWriter.Level <= level)
				this.logWriter.Write(level, this.module.GetType(), session.Id, this.module.Name, String.Format(format, prms));
		}

		private readonly string userName;
		private readonly FileServer FileServer;
		private readonly SshSubsystemModule module;
		private readonly SshServerModuleHost backend;
		private readonly ServerSession session;
		private readonly FileServerUser fsUser;
		private readonly Encoding encoding;
		private readonly int requestId;
		private readonly ILogWriter logWriter;
	}
}
