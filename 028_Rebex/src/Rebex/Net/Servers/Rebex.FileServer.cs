namespace Rebex.Net.Servers {
    using System;
    using System.Net;
    using System.Text;
    using Rebex.Net.Servers.Core;
    using Rebex.Net.Servers.Ftp;

    /// <summary>
    /// Generic file server. Inherited objects provide access to file system (local file system or any other
    /// file storage).
    /// </summary>
    public class FileServer : FileServerCore {
        readonly FileServerSettings settings;
        readonly ServerRuleCollection rules;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileServer"/> class.
        /// </summary>
        public FileServer() {
            // Runs before the settings object is built, so assembly-level setup is in place before
            // anything that depends on it is created.
            AssemblyInfo.Initialize();
            settings = new FileServerSettings(this);
            // The base class reads the same settings instance, so changes made through Settings
            // are seen by the core without copying.
            CoreSettings = settings;
            // Wraps the base RuleTable rather than a copy, so rules added here land in the table
            // the core reads.
            rules = new ServerRuleCollection(RuleTable);
        }

        /// <summary>
        /// Server settings.
        /// </summary>
        public FileServerSettings Settings {
            get { return settings; }
        }

        /// <summary>
        /// Rules defining access to server file system.
        /// </summary>
        public ServerRuleCollection Rules {
            get { return rules; }
        }

        /// <summary>
        /// Creates a module for the specified protocol.
        /// </summary>
        /// <param name="value">The protocol.</param>
        /// <returns>Module serving the protocol.</returns>
        static FileServerModule GetModuleForSubstituteServer(FileServerProtocol value) {
            switch (value) {
                case FileServerProtocol.Sftp:
                    return new SftpModule();
                case FileServerProtocol.Scp:
                    return new ScpModule();
                case FileServerProtocol.Shell:
                    return new ShellModule();
                case FileServerProtocol.Tunneling:
                    return new TunnelingModule();
                case FileServerProtocol.Ftp:
                    return new FtpModule(FtpMode.Standard);
                case FileServerProtocol.FtpImplicit:
                    return new FtpModule(FtpMode.Implicit);
                default:
                    // Any protocol value not listed above throws, so every AutoDetect overload and
                    // GetServer reject unknown protocols before anything is added.
                    throw ExceptionFactory.Create("F5#K{-&>S5?GJ8:T5", value, "Z1/[8-,O4");
            }
        }

        /// <summary>
        /// Creates a local server with modules for the specified protocols.
        /// </summary>
        /// <param name="protocols">Supported protocols.</param>
        /// <returns>The local server.</returns>
        protected ServerEndpoint GetServer(params FileServerProtocol[] protocols) {
            LocalServer server;

            // A null array is rejected, but an empty array is accepted and yields a server with no
            // modules.
            if (protocols == null)
                throw new ArgumentException("J0!U7&)O4'X!@T3&00Z%+)K0%O(2.");

            server = new LocalServer(this);
            // Applies the current configuration and precision to the new server before any module
            // is added to it.
            ProcessModuleChange(server);

            foreach (FileServerProtocol protocol in protocols)
                server.Add(GetModuleForSubstituteServer(protocol));

            // The handler is attached only after the modules are added, so adding them in the loop
            // above cannot trigger it. Later support changes refresh this endpoint.
            server.SupportChanged += delegate { UpdateEndpoint(server); };
            return server;
        }

        /// <summary>
        /// Adds a module for the specified protocol.
        /// </summary>
        public void AutoDetect(FileServerProtocol value) {
            AppendServer(GetModuleForSubstituteServer(value));
        }

        /// <summary>
        /// Adds a module for the specified protocol on the specified port.
        /// </summary>
        public void AutoDetect(int portNumber, FileServerProtocol value) {
            AddServer(portNumber, GetModuleForSubstituteServer(value));
        }

        /// <summary>
        /// Adds a module for the specified protocol on the specified end point.
        /// </summary>
        public void AutoDetect(IPEndPoint endPoint, FileServerProtocol value) {
            AddServer(endPoint, GetModuleForSubstituteServer(value));
        }

        /// <inheritdoc/>
        internal override void ProcessModuleChange(ServerEndpoint module) {
            // The base handling runs first. The settings below are then applied on top of whatever
            // it did.
            base.ProcessModuleChange(module);

            // Only LocalServer endpoints carry Configuration and Precision, so other endpoint
            // types are left as the base set them.
            if (!(module is LocalServer server))
                return;

            server.Configuration = settings.Configuration;
            server.Precision = settings.FileOperationPrecision;
        }

        /// <summary>
        /// Occurs when data is being sent to the client.
        /// </summary>
        /// <see cref="OnFileDataRead"/>
        public event EventHandler<FileDataEventArgs> FileDataRead;

        /// <summary>
        /// Method allowing you to register for the <see cref="FileDataRead"/> event.
        /// </summary>
        /// <param name="session">Current session.</param>
        /// <param name="rule">Rule of the session.</param>
        /// <param name="properties">Properties of the entry.</param>
        /// <param name="processed">Number of bytes already read.</param>
        /// <param name="final">Indicates that this is the last block.</param>
        internal virtual void OnFileDataRead(ServerSession session, ServerRule rule, ServerEntryProperties properties, long processed, bool final) {
            // Intermediate blocks are always reported. The final block is reported only when
            // ShowFileOperationData is on.
            if (!settings.ShowFileOperationData && final)
                return;

            // Copying the delegate to a local means an unsubscribe on another thread between the
            // null check and the call cannot cause a null invocation.
            EventHandler<FileDataEventArgs> handler = FileDataRead;
            if (handler == null)
                return;

            FileDataEventArgs e = new FileDataEventArgs(session, rule, properties, processed, final);
            // The handler runs inside the session's disposable scope, which ends even when the
            // handler throws.
            using (session.Disposable()) {
                try {
                    handler(this, e);
                } catch (Exception x) {
                    // Handler exceptions go to OnException and are not passed back to the transfer
                    // code.
                    OnException(x);
                }
            }
        }

        /// <summary>
        /// Occurs when data is received from the client.
        /// </summary>
        /// <see cref="OnFileDataWrite"/>
        /// <seealso cref="OnFileDataRead"/>
        public event EventHandler<FileDataEventArgs> FileDataWrite;

        /// <summary>
        /// Method allowing you to register for the <see cref="FileDataWrite"/> event.
        /// </summary>
        /// <param name="session">Current session.</param>
        /// <param name="rule">Rule of the session.</param>
        /// <param name="properties">Properties of the entry.</param>
        /// <param name="processed">Number of bytes already written.</param>
        /// <param name="final">Indicates that this is the last block.</param>
        internal virtual void OnFileDataWrite(ServerSession session, ServerRule rule, ServerEntryProperties properties, long processed, bool final) {
            // Same rule as for reads: the final block is raised only when ShowFileOperationData is
            // on.
            if (!settings.ShowFileOperationData && final)
                return;

            EventHandler<FileDataEventArgs> handler = FileDataWrite;
            if (handler == null)
                return;

            FileDataEventArgs e = new FileDataEventArgs(session, rule, properties, processed, final);
            using (session.Disposable()) {
                try {
                    handler(this, e);
                } catch (Exception x) {
                    OnException(x);
                }
            }
        }

        /// <summary>
        /// Determines whether the <see cref="FileDataWrite"/> event is subscribed
        /// and thus whether its raise method is to be invoked.
        /// </summary>
        internal bool HandlesFileDataWrite {
            get { return FileDataWrite != null; }
        }

        /// <summary>
        /// Occurs when a file system operation is about to be performed.
        /// </summary>
        /// <see cref="OnFileSystemOperation"/>
        public event EventHandler<FileSystemOperationEventArgs> FileSystemOperation;

        /// <summary>
        /// Method allowing you to register for the <see cref="FileSystemOperation"/> event.
        /// </summary>
        /// <param name="session">Session within which the operation is performed.</param>
        /// <param name="rule">Rule of the session.</param>
        /// <param name="properties">Properties of the entry.</param>
        /// <param name="operation">File system operation that is about to be performed.</param>
        /// <param name="state">Action of the operation.</param>
        /// <returns>
        /// False if a handler failed; otherwise the result set by the handlers.
        /// </returns>
        internal virtual bool OnFileSystemOperation(ServerSession session, ServerRule rule, ServerEntryProperties properties, FileSystemOperation operation, FileServerAction state) {
            EventHandler<FileSystemOperationEventArgs> handler = FileSystemOperation;
            // With no subscriber the operation is allowed.
            if (handler == null)
                return true;

            FileSystemOperationEventArgs e = new FileSystemOperationEventArgs(session, rule, properties, operation, state);
            using (session.Disposable()) {
                try {
                    handler(this, e);
                } catch (Exception x) {
                    OnException(x);
                    // A throwing handler denies the operation instead of letting it proceed.
                    return false;
                }

                return e.Result;
            }
        }

        /// <summary>
        /// Determines whether the <see cref="FileSystemOperation"/> event is subscribed
        /// and thus whether its raise method is to be invoked.
        /// </summary>
        internal bool HandlesFileSystemOperation {
            get { return FileSystemOperation != null; }
        }

        /// <summary>
        /// Occurs when a client closes the connection.
        /// </summary>
        /// <see cref="OnClientClosed"/>
        public event EventHandler<ClientEventArgs> ClientClosed;

        /// <summary>
        /// Method allowing you to register for the <see cref="ClientClosed"/> event.
        /// </summary>
        /// <param name="session">Closed client's session.</param>
        /// <param name="args">Event arguments.</param>
        internal virtual bool OnClientClosed(ServerSession session, ClientEventArgs args) {
            EventHandler<ClientEventArgs> handler = ClientClosed;
            // The return value means a handler ran and completed. Here false covers both "no
            // subscriber" and "handler threw", unlike OnClientActivity.
            if (handler == null)
                return false;

            using (session.Disposable()) {
                try {
                    handler(this, args);
                    return true;
                } catch (Exception x) {
                    OnException(x);
                    return false;
                }
            }
        }

        /// <summary>
        /// Occurs when a client conducts an operation, while certain information is updated.
        /// </summary>
        /// <see cref="OnClientActivity"/>
        public event EventHandler<ClientActivityEventArgs> ClientActivity;

        /// <summary>
        /// Method allowing you to register for the <see cref="ClientActivity"/> event.
        /// </summary>
        /// <param name="session">Session performing the operation.</param>
        /// <param name="args">Event arguments.</param>
        internal bool OnClientActivity(ServerSession session, ClientActivityEventArgs args) {
            EventHandler<ClientActivityEventArgs> handler = ClientActivity;
            // With no subscriber the activity counts as successful. Only a throwing handler yields
            // false.
            if (handler == null)
                return true;

            using (session.Disposable()) {
                try {
                    handler(this, args);
                    return true;
                } catch (Exception x) {
                    OnException(x);
                    return false;
                }
            }
        }

        /// <summary>
        /// Synchronizes local server settings with server settings.
        /// </summary>
        internal void RefreshSettings() {
            // Both values are read once, so every endpoint gets the same pair even if settings
            // change during the loop.
            ServerConfiguration configuration = settings.Configuration;
            OperationPrecision precision = settings.FileOperationPrecision;

            foreach (ServerEndpoint item in GetEndpoints()) {
                // Endpoints that are not LocalServer are skipped, matching ProcessModuleChange.
                if (!(item is LocalServer server))
                    continue;

                server.Configuration = configuration;
                server.Precision = precision;
            }
        }

        /// <summary>
        /// Returns string value of a client identifier.
        /// </summary>
        /// <param name="type">Identity type.</param>
        /// <returns>Client identifier.</returns>
        internal string GetIdentity(ClientInfoType type) {
            switch (type) {
                case ClientInfoType.Product:
                    return settings.ProductInfo;
                case ClientInfoType.Platform:
                    // A null PlatformInfo falls back to the detected platform string.
                    return settings.PlatformInfo ?? Utils.GetPlatform();
                case ClientInfoType.Encode:
                    return settings.EncodeInfo;
                case ClientInfoType.Version:
                    // A null VersionInfo falls back to the version of the runtime type's assembly,
                    // so a subclass reports its own assembly.
                    return settings.VersionInfo ?? AssemblyInfo.GetVersion(GetType()).ToString();
                case ClientInfoType.SiteMessage:
                    return settings.SiteMessage;
                case ClientInfoType.SiteInfo:
                    // When ShowSiteInfo is off this returns an empty string, not null. Null is
                    // returned only for unrecognized types.
                    if (!settings.ShowSiteInfo)
                        return string.Empty;

                    return settings.SiteMessage;
                case ClientInfoType.Motd:
                    return settings.Motd;
                default:
                    return null;
            }
        }

        internal TelemetryServerInfo GetTelemetry() {
            bool useDefault = AssemblyInfo.ForceDefaultInfo;

            // ForceDefaultInfo overrides UseCustomServerInfo. Both branches pass the same name and
            // version and differ only in the info type.
            if (useDefault || !settings.UseCustomServerInfo)
                return new DefaultTelemetryServerInfo(settings.ServerInfoName, settings.ServerInfoVersion);

            return new CustomTelemetryServerInfo(settings.ServerInfoName, settings.ServerInfoVersion);
        }

        /// <summary>
        /// Returns the text encoding for a module.
        /// </summary>
        /// <param name="module">Module requesting the encoding.</param>
        /// <returns>The text encoding.</returns>
        internal Encoding GetTextEncoding(FileServerModule module) {
            // SCP and Shell share one encoding setting. Other channel protocols, such as
            // tunneling, get no configured encoding.
            if (module is ChannelFileServerModule t) {
                switch (t.Protocol) {
                    case FileServerProtocol.Sftp:
                        return settings.FileEncodingOverSftp;
                    case FileServerProtocol.Scp:
                    case FileServerProtocol.Shell:
                        return settings.FileEncodingOverScp;
                    default:
                        return EncodingHelper.GetEncoding("");
                }
            }

            // Covers both standard and implicit FTP, since both are FtpModule.
            if (module is FtpModule)
                return settings.TextEncoding;

            // Used for any module that is neither a channel module nor FTP.
            return EncodingHelper.Default;
        }
    }
}
