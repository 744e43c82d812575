using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Ftp;

namespace tvxml
{
	/// <summary>
	/// Implements an FTP/FTPS/SFTP/SCP/Tunnel server.
	/// </summary>
	public class FileBotStandard : FileServer
	{
		private readonly ServerOptions _options;
		private readonly FilePaths _paths;

		#region constructors

		/// <summary>
		/// Instantiates a new instance of the <see cref="FileBotStandard"/> class.
		/// </summary>
		public FileBotStandard()
		{
			// Dbg is initialised before anything else. CreateSocket later reads Dbg.IsMono.
			Dbg.Init();
			

			// The base class and DefaultOptions share one options instance, so changes made
			// through DefaultOptions are the ones the base class sees.
			base.Options = _options = new ServerOptions();
			_paths = new FilePaths(PathCategories);
		}

		#endregion

		#region public properties (options, paths)

		/// <summary>
		/// Gets the current server options.
		/// </summary>
		public ServerOptions DefaultOptions
		{
			get { return _options; }
		}

		/// <summary>
		/// Gets server's file paths.
		/// </summary>
		public FilePaths Paths
		{
			get { return _paths; }
		}

		#endregion

		#region public add module methods

		private static ModuleBase CreateModule(FileServerProtocol protocol)
		{
			switch (protocol)
			{
				case FileServerProtocol.Sftp:
					return new SftpModule();
				case FileServerProtocol.Scp:
					return new ScpModule();
				case FileServerProtocol.Shell:
					return new ShellModule();
				case FileServerProtocol.Tunneling:
					return new TunnelingModule();
				case FileServerProtocol.Ftp:
					// Plain FTP is built with explicit security, which allows clients to upgrade
					// the connection later. FtpImplicit secures it from the first byte.
					return new FtpModule(FtpSecurity.Explicit);
				case FileServerProtocol.FtpImplicit:
					return new FtpModule(FtpSecurity.Implicit);
				default:
					// Any protocol value not listed above, including combined or undefined values,
					// is rejected.
					throw ArgumentErrors.Invalid("module", protocol, "Invalid module.");
			}
		}

		/// <summary>
		/// Starts new listener socket for each specified protocol module.
		/// </summary>
		/// <param name="modules">The modules to start.</param>
		/// <returns>The settings object holding the added modules.</returns>
		protected FileServerSettings AddModules(params FileServerProtocol[] modules)
		{
			// Only null is rejected. An empty array passes and returns settings that hold no
			// modules.
			if (modules == null) throw new ArgumentException("Collection cannot be empty.");

			var settings = new ModuleListenerSettings(this);
			// The server is checked for updatability before any module is created, so a refused
			// update leaves nothing half-added.
			AssertUpdatable(settings);

			foreach (var t in modules)
			{
				var module = CreateModule(t);
				settings.AddModuleUnchecked(module);
			}
			return settings;
		}

		/// <summary>
		/// Starts new listener socket for the specified protocol module.
		/// </summary>
		/// <param name="module">The module to start.</param>
		public void AddModule(FileServerProtocol module)
		{
			AddModule(CreateModule(module));
		}

		/// <summary>
		/// Starts new listening socket for the given protocol module on the given port.
		/// </summary>
		/// <param name="port">The local port to listen on.</param>
		/// <param name="module">The protocol module that will process client connections.</param>
		public void AddModule(int port, FileServerProtocol module)
		{
			AddModule(port, CreateModule(module));
		}

		/// <summary>
		/// Starts new listening socket for the given protocol module on the given IP address
		/// and port.
		/// </summary>
		/// <param name="module">The protocol module that will process client connections.</param>
		/// <param name="bind">The <see cref="IPEndPoint"/> to listen on.</param>
		public void AddModule(IPEndPoint bind, FileServerProtocol module)
		{
			AddModule(bind, CreateModule(module));
		}

		#endregion

		#region public add module methods - asynchronous

		/// <summary>
		/// Starts new listening socket for the given protocol module asynchronously.
		/// </summary>
		/// <param name="module">The protocol module.</param>
		/// <returns>When the task completes, contains no value.</returns>
		public async Task AddModuleAsync(FileServerProtocol module)
		{
			await AddModuleAsync(CreateModule(module)).ConfigureAwait(false);
		}

		/// <summary>
		/// Starts new listener socket for the given protocol module asynchronously.
		/// </summary>
		/// <param name="bind">The <see cref="IPEndPoint"/> to listen on.</param>
		/// <param name="module">The protocol module that will process client connections.</param>
		/// <returns>When the task completes, contains no value.</returns>
		public async Task AddModuleAsync(IPEndPoint bind, FileServerProtocol module)
		{
			await AddModuleAsync(bind, CreateModule(module)).ConfigureAwait(false);
		}

		/// <summary>
		/// Starts new listener socket for the given protocol module on the given port.
		/// </summary>
		/// <param name="port">The local port to listen on.</param>
		/// <param name="module">The protocol module that will process client connections.</param>
		/// <returns>When the task completes, contains no value.</returns>
		public async Task AddModuleAsync(int port, FileServerProtocol module)
		{
			await AddModuleAsync(port, CreateModule(module)).ConfigureAwait(false);
		}

		#endregion

		#region public events

		/// <summary>
		/// Executes at the beginning of the protocol negotiation (before any data
		/// is exchanged), for each connecting client.
		/// </summary>
		public event EventHandler<FileConnectionEventArgs> ConnectionRequested;

		internal override async Task<PreNegotiationResult> OnConnectionRequested(ContextBase context, bool flag)
		{
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the null check and the call cannot cause a null invoke.
			var p = ConnectionRequested;
			// With no subscriber every connection is accepted and no security banner is assigned.
			if (p == null) return new PreNegotiationResult(true);

			var args = new FileConnectionEventArgs(context, flag);
			// Only the synchronous invoke runs inside the handler scope. The async task below is
			// awaited after that scope has been disposed.
			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					// A throwing handler rejects the connection instead of letting the exception
					// reach the negotiation code.
					ReportHandlerError(ex, "PreNegotiation");
					return new PreNegotiationResult(false);
				}
			}

			// A handler may hand back pending work through AsyncTask. Negotiation waits for it,
			// and a fault rejects the connection just like a synchronous throw.
			if (args.AsyncTask != null)
			{
				try
				{
					await args.AsyncTask.ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					ReportHandlerError(ex, "PreNegotiation");
					return new PreNegotiationResult(false);
				}
			}

			// The banner is applied only after both the handler and its task have succeeded, so a
			// rejected connection never gets one.
			context.SecurityBanner = args.SecurityBanner;
			return new PreNegotiationResult(args);
		}

		#region file download/upload

		/// <summary>
		/// Executes after each file download.
		/// </summary>
		public event EventHandler<FileTransferredEventArgs> FileDownloaded;

		internal virtual void OnFileDownloaded(ContextBase context, PathInfo path, FileData file, long length, bool isInternal)
		{
			// Listeners are skipped only for internal-account transfers while the internal account
			// is disabled. Ordinary transfers always reach the handler.
			if (!(_options.InternalAccountEnabled || !isInternal))
				return;

			var p = FileDownloaded;
			if (p == null) return;

			var args = new FileTransferredEventArgs(context, path, file, length, isInternal);
			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					// Errors from completion handlers are reported and swallowed, because the
					// transfer has already finished.
					ReportHandlerError(ex, "FileDownloaded");
				}
			}
		}

		/// <summary>
		/// Executes after each file upload.
		/// </summary>
		public event EventHandler<FileTransferredEventArgs> FileUploaded;

		internal virtual void OnFileUploaded(ContextBase context, PathInfo path, FileData file, long length, bool isInternal)
		{
			// Same gate as for downloads: internal-account uploads raise the event only when the
			// internal account is enabled.
			if (!(_options.InternalAccountEnabled || !isInternal))
				return;

			var p = FileUploaded;
			if (p == null) return;

			var args = new FileTransferredEventArgs(context, path, file, length, isInternal);
			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					ReportHandlerError(ex, "FileUploaded");
				}
			}
		}

		internal bool HasFileUploaded { get { return FileUploaded != null; } }

		#endregion

		#region path access authorization

		/// <summary>
		/// Executes whenever any resource is accessed.
		/// </summary>
		/// <remarks>
		/// This event enables to allow or deny access to selected resources.
		/// </remarks>
		public event EventHandler<FilePathAccessAuthorizationEventArgs> PathAccessAuthorization;

		internal virtual bool OnPathAccessAuthorization(ContextBase context, PathInfo path, FileData file, FileSystemOperation operation, FileServerAction action)
		{
			var p = PathAccessAuthorization;
			// Without a subscriber, access is granted to every path and operation.
			if (p == null) return true;

			var args = new FilePathAccessAuthorizationEventArgs(context, path, file, operation, action);

			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					// A throwing handler denies access rather than falling back to allow.
					ReportHandlerError(ex, "PathAccessAuthorization");
					return false;
				}
				return args.HasAccess;
			}
		}

		internal bool HasPathAccessAuthorization { get { return PathAccessAuthorization != null; } }

		#endregion

		#region shell command execution

		/// <summary>
		/// Executes for each shell commands.
		/// </summary>
		public event EventHandler<ShellCommandEventArgs> ShellCommand;

		internal virtual bool OnShellCommand(ContextBase context, ShellCommandEventArgs args)
		{
			var p = ShellCommand;
			// False here means no handler took the command. True below means a handler ran without
			// throwing, not that the command succeeded.
			if (p == null) return false;

			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					ReportHandlerError(ex, "ShellCommand");
					return false;
				}
				return true;
			}
		}

		#endregion

		#region tunneling authorization and completion

		/// <summary>
		/// Executes for each attempt to establish a tunneled connection.
		/// </summary>
		/// <remarks>
		/// Use this event to allow or deny tunneled connections.
		/// </remarks>
		public event EventHandler<FileTunnelingEventArgs> TunnelRequested;

		internal bool OnTunnelRequested(ContextBase context, FileTunnelingEventArgs args)
		{
			var p = TunnelRequested;
			// Without a subscriber every tunnel is allowed. With one, any decision the handler
			// makes is carried in args, and the return value only reports that the handler did not
			// throw.
			if (p == null) return true;

			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					ReportHandlerError(ex, "TunnelRequested");
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Executes when a tunnel is closed.
		/// </summary>
		public event EventHandler<FileTunnelingClosedEventArgs> TunnelClosed;

		internal void OnTunnelClosed(ContextBase context, FileTunnelingClosedEventArgs args)
		{
			var p = TunnelClosed;
			if (p == null) return;

			using (context.SetInHandler())
			{
				try
				{
					p.Invoke(this, args);
				}
				catch (Exception ex)
				{
					ReportHandlerError(ex, "TunnelClosed");
				}
			}
		}

		#endregion

		#endregion

		#region internal server level settings

		internal string GetApplicationName(ApplicationNameType type)
		{
			switch (type)
			{
				case ApplicationNameType.CommandShell:
					return _options.ShellApplicationName;
				case ApplicationNameType.Ftp:
					// FTP and SSH fall back to library defaults when no name is configured. The
					// other kinds may return null.
					return _options.FtpApplicationName ?? FtpInfo.GetDefaultApplicationName();
				case ApplicationNameType.Sftp:
					return _options.SftpApplicationName;
				case ApplicationNameType.Ssh:
					return _options.SshApplicationName ?? SshInfo.GetInstance().GetApplicationName();
				case ApplicationNameType.Ssl:
					return _options.SslApplicationName;
				case ApplicationNameType.SslIssuerName:
					// The issuer name is the SSL application name only when explicit chains are
					// enabled. Otherwise it is empty, never null.
					return _options.SslExplicitChainEnabled ? _options.SslApplicationName : string.Empty;
				case ApplicationNameType.SecurityVersion:
					return _options.SecurityVersion;
				default:
					return null;
			}
		}
		internal SocketBase CreateSocket()
		{
			// On Mono, the async socket is used even when ServerSocketEnabled is set.
			if (Dbg.IsMono || !_options.ServerSocketEnabled)
			{
				return new AsyncSocket(_options.SendTimeout, _options.ReceiveTimeout);
			}
			return new ServerSocket(_options.SendTimeout, _options.ReceiveTimeout);
		}

		internal Encoding GetEncoding(ModuleBase module)
		{
			var sshModule = module as SshModuleBase;
			if (sshModule == null)
			{
				// Non-SSH modules use the FTP encoding only for FTP, and the default encoding for
				// everything else.
				if (module is FtpModule)
					return _options.FtpEncoding;
				return EncodingHelper.Default;
			}

			var protocol = sshModule.Protocol;
			if (protocol == FileServerProtocol.Sftp)
				return _options.SftpEncoding;
			// Shell shares the SCP encoding. No separate shell setting exists.
			if (protocol == FileServerProtocol.Scp || protocol == FileServerProtocol.Shell)
				return _options.ScpEncoding;
			// Any other SSH protocol, for example tunnelling, gets a fixed single-byte encoding
			// that no option can change.
			return EncodingHelper.GetEncoding("iso-8859-1");
		}
		#endregion
	}

	/// <summary>
	/// Collection of file paths. Contains preset file server settings.
	/// </summary>
	public class FilePaths : PathCollection<PathInfo>
	{
		internal FilePaths(IDictionary<string, PathCategory> categories) : base(categories)
		{
		}

		/// <summary>
		/// Each category gets a fresh PathInfo built from that category's presets.
		/// </summary>
		internal override PathInfo NewPath(PathCategory category)
		{
			return PathInfo.FromCategory(category);
		}

		/// <summary>
		/// Sets the physical path where virtual resources will be loaded from.
		/// </summary>
		/// <param name="virtualPath">The virtual path (e.g. "/upload" = directory, "/" = root directory or "/a.txt" = file).</param>
		/// <param name="localPath">The local path (e.g. "&lt;execdir&gt;\upload" = directory, "c:\path\file.txt" = file) or empty string to use the default.</param>
		/// <returns>A reference to the newly created <see cref="PathInfo"/> object.</returns>
		public PathInfo Add(string virtualPath, string localPath)
		{
			// Both temp paths are null, so the defaults apply, and every action is allowed.
			return Add(virtualPath, localPath, null, null);
		}

		/// <summary>
		/// Sets the physical path where virtual resources will be loaded from.
		/// </summary>
		/// <param name="virtualPath">The virtual path (e.g. "/upload" = directory, "/" = root directory or "/a.txt" = file).</param>
		/// <param name="localPath">The local path (e.g. "&lt;execdir&gt;\upload" = directory, "c:\path\file.txt" = file) or empty string to use the default.</param>
		/// <param name="uploadTempPath">The local directory where temporary files should reside, or null to use the default.</param>
		/// <returns>A reference to the newly created <see cref="PathInfo"/> object.</returns>
		public PathInfo Add(string virtualPath, string localPath, string uploadTempPath)
		{
			// The download temp path stays null, so its default applies.
			return Add(virtualPath, localPath, uploadTempPath, null, ServerAction.All);
		}

		/// <summary>
		/// Sets the physical path where virtual resources will be loaded from, with the given allowed actions.
		/// </summary>
		/// <param name="virtualPath">The virtual path (e.g. "/upload" = directory, "/" = root directory or "/a.txt" = file).</param>
		/// <param name="localPath">The local path (e.g. "&lt;execdir&gt;\upload" = directory, "c:\path\file.txt" = file) or empty string to use the default.</param>
		/// <param name="actions">The allowed actions.</param>
		/// <returns>A reference to the newly created <see cref="PathInfo"/> object.</returns>
		public PathInfo Add(string virtualPath, string localPath, ServerAction actions)
		{
			return Add(virtualPath, localPath, null, null, actions);
		}

		/// <summary>
		/// Sets the physical path where virtual resources will be loaded from, with the given allowed actions.
		/// </summary>
		/// <param name="virtualPath">The virtual path (e.g. "/upload" = directory, "/" = root directory or "/a.txt" = file).</param>
		/// <param name="localPath">The local path (e.g. "&lt;execdir&gt;\upload" = directory, "c:\path\file.txt" = file) or empty string to use the default.</param>
		/// <param name="uploadTempPath">The local directory where temporary files should reside, or null to use the default.</param>
		/// <param name="actions">The allowed actions.</param>
		/// <returns>A reference to the newly created <see cref="PathInfo"/> object.</returns>
		public PathInfo Add(string virtualPath, string localPath, string uploadTempPath, ServerAction actions)
		{
			return Add(virtualPath, localPath, uploadTempPath, null, actions);
		}

		/// <summary>
		/// Sets the physical path where virtual resources will be loaded from.
		/// </summary>
		/// <param name="virtualPath">The virtual path (e.g. "/upload" = directory, "/" = root directory or "/a.txt" = file).</param>
		/// <param name="localPath">The local path (e.g. "&lt;execdir&gt;\upload" = directory, "c:\path\file.txt" = file) or empty string to use the default.</param>
		/// <param name="uploadTempPath">The local directory where temporary files should reside, or null to use the default.</param>
		/// <param name="downloadTempPath">The local directory where temporary files should reside, or null to use the default.</param>
		/// <returns>A reference to the newly created <see cref="PathInfo"/> object.</returns>
		public PathInfo Add(string virtualPath, string localPath, string uploadTempPath, string downloadTempPath)
		{
			return Add(virtualPath, localPath, uploadTempPath, downloadTempPath, ServerAction.All);
		}

		internal PathInfo Add(string virtualPath, string localPath, string uploadTempPath, string downloadTempPath, ServerAction actions)
		{
			// The actions value is stored as given. Overloads without it pass ServerAction.All.
			var path = new PathInfo(virtualPath, localPath, uploadTempPath, downloadTempPath, actions);
			// The returned object is the same instance that was added, so later changes to it
			// affect the registered path.
			Add(path);
			return path;
		}
	}
}
