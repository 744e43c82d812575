/*
 * Configures a file server from the loaded configuration and starts it: it validates and applies
 * SSH algorithm lists and server settings, loads host keys, binds SFTP, shell and tunneling
 * endpoints, then attaches the event handlers that serve live sessions. StartAsync fixes the
 * order, and key loading or a port conflict throws before any handler is attached. The handlers
 * share per-session state through the session tag, where an AuthenticationState carries accepted
 * credential kinds and an impersonation context from one authentication round to the next, and is
 * disposed on disconnect. Users created during authentication are cast back to ConfiguredUser by
 * the shell, authorization and command handlers.
 */
using NetTools;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.SftpServer;
using Rebex.SftpServer.KeyManagement;
using Rebex.SftpServer.Terminal;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace dorvifen
{
    /// <summary>
    /// Initializes and configures the server.
    /// </summary>
    public class DorviFenInitiator
    {
        private readonly IConfiguration _config;
        private readonly IShellHandler _shellHandler;
        private readonly ICommandSetBuilder _shellSetupFactory;
        private readonly IPathAuthorizer _pathAuthorizer;
        private readonly AuthenticatorFactory _authenticatorFunc;
        /// <summary>
        /// Assigned at the end of StartAsync and not read anywhere else in this class.
        /// </summary>
        private ServerInstance _server;

        public DorviFenInitiator(IConfiguration options, IPathAuthorizer pathAuthorizer, IShellHandler shellHandler, ICommandSetBuilder shellSetupFactory, AuthenticatorFactory authenticatorFunc)
        {
            _authenticatorFunc = authenticatorFunc ?? throw new ArgumentNullException(nameof(authenticatorFunc));
            _config = options ?? throw new ArgumentNullException(nameof(options));
            _shellHandler = shellHandler ?? throw new ArgumentNullException(nameof(shellHandler));
            _pathAuthorizer = pathAuthorizer ?? throw new ArgumentNullException(nameof(pathAuthorizer));
            _shellSetupFactory = shellSetupFactory ?? throw new ArgumentNullException(nameof(shellSetupFactory));
        }

        /// <summary>
        /// Configures the server, binds its listeners and attaches event handlers.
        /// </summary>
        public async Task StartAsync(FileServer server)
        {
            // Key loading comes before binding, so a configuration without usable keys throws
            // before any endpoint is bound.
            InitEncryptionSettings(_config.ServerConfig, server.Settings.SshParameters);
            InitServerSettings(_config.ServerConfig, server.Settings);
            AddServerKeys(_config.KeyFiles, server.Keys);
            await AddListeners(_config.Listeners, server).ConfigureAwait(false);
            // The shell factory is registered before the handlers that can open shells are
            // attached.
            RegisterShellFactory();
            AddTunnelingListeners(_config.Tunneling, server);
            server.Authentication += OnAuthentication;
            server.Connecting += OnServerConnecting;
            server.Disconnected += OnServerDisconnected;
            server.ErrorOccurred += OnServerError;
            server.PathAccessAuthorization += OnAuthorize;
            server.ShellCommand += OnReceivedCommand;

            foreach (IPAddressRange range in _config.AuthorizedAddresses.Allow)
                Log.Debug("Allowed address range: {Range}", range.ToString());

            foreach (IPAddressRange range in _config.AuthorizedAddresses.Deny)
                Log.Debug("Denied address range: {Range}", range.ToString());

            // Set last, after every handler is attached and the address ranges are logged.
            server.Settings.AllowedCommands = CommandType.All;
            _server = new ServerInstance(server);
        }

        #region Init

        /// <summary>
        /// Handles the encryption, host key, key exchange and MAC groups the same way: the
        /// configured list is checked, the parameter is reset to Any, and then the configured names
        /// are applied.
        /// </summary>
        internal static void InitEncryptionSettings(ServerConfig config, SshParameters sshParameters)
        {
            EnsureRequiredOfType(config.Encryption, nameof(config.Encryption), AlgorithmSuites.Encryption);
            sshParameters.EncryptionAlgorithms = SshEncryptionAlgorithm.Any;
            sshParameters.SetEncryptionAlgorithms(config.Encryption);

            EnsureRequiredOfType(config.HostKey, nameof(config.HostKey), AlgorithmSuites.HostKey);
            sshParameters.HostKeyAlgorithms = SshHostKeyAlgorithm.Any;
            sshParameters.SetHostKeyAlgorithms(config.HostKey);

            EnsureRequiredOfType(config.Kex, nameof(config.Kex), AlgorithmSuites.Kex);
            sshParameters.KeyExchangeAlgorithms = SshKeyExchangeAlgorithm.Any;
            sshParameters.SetKeyExchangeAlgorithms(config.Kex);

            EnsureRequiredOfType(config.Mac, nameof(config.Mac), AlgorithmSuites.Mac);
            sshParameters.MacAlgorithms = SshMacAlgorithm.Any;
            sshParameters.SetMacAlgorithms(config.Mac);
        }

        /// <summary>
        /// Throws on a null or empty list. Otherwise it only logs: each configured name that the
        /// suite lists as "weak" produces one warning. Intersect returns distinct items, so a name
        /// listed twice is reported once.
        /// </summary>
        internal static void EnsureRequiredOfType(string[] algorithms, string settingName, AlgorithmSuite suite)
        {
            if (algorithms == null)
                throw new ArgumentNullException(nameof(algorithms));

            if (algorithms.Length == 0)
                throw new ArgumentException("At least one algorithm has to be specified.");

            Log.Debug("Setting '" + settingName + "': {Algorithms}", algorithms);
            IEnumerable<string> weakAlgorithms = algorithms.Intersect(suite.GetAlgorithms("weak"));
            foreach (string algorithm in weakAlgorithms)
                Log.Warning("Setting '" + settingName + "' contains weak algorithm {Algorithm}.", algorithm);
        }

        /// <summary>
        /// The authentication timeout is fixed at 180 and not read from the configuration.
        /// </summary>
        private void InitServerSettings(ServerConfig config, ServerSettings settings)
        {
            settings.AuthenticationTimeout = 180;
            // Applied only when SshOptions is present, and it is passed by the name of the
            // SshOptions property.
            if (config.SshOptions != null)
                ObjectHelper.SetProperty(settings.SshParameters, nameof(config.SshOptions), config.SshOptions);

            string banner = config.Banner;
            // A banner that is null, empty or whitespace leaves the server's existing banner in
            // place.
            if (!string.IsNullOrWhiteSpace(banner))
                settings.Banner = banner;
            settings.CommandChannelTimeout = (int)config.CommandChannelTimeout.TotalSeconds;
            // TimeSpan.MaxValue becomes -1. Any other value is truncated to whole seconds, so 90.7
            // seconds gives 90.
            settings.FileChannelTimeout = config.FileChannelTimeout == TimeSpan.MaxValue ? -1 : (int)config.FileChannelTimeout.TotalSeconds;
            settings.GracefulShutdown = config.GracefulShutdown;
        }

        /// <summary>
        /// Needs at least one loadable key, otherwise it logs which setting to check and throws.
        /// Each key is logged by fingerprint, with its location when there is one.
        /// </summary>
        internal void AddServerKeys(string[] keyFiles, ICollection<SshPrivateKey> keys)
        {
            ICollection<SshPrivateKeyWithLocation> loadedKeys = KeyLoader.LoadKeys(keyFiles);
            if (loadedKeys.Count == 0)
            {
                Log.Error("No {Item} could be loaded.", "server keys");
                Log.Error("Check the {Setting} setting.", "keyFiles");
                throw ExceptionHelper.MarkLogged(new InvalidOperationException("No server keys available."));
            }

            foreach (SshPrivateKeyWithLocation privateKey in loadedKeys)
            {
                if (string.IsNullOrEmpty(privateKey.Location))
                    Log.Information("Loaded server key {Fingerprint}.", KeyFormatter.GetFingerprint(privateKey.Key));
                else
                    Log.Information("Loaded server key {Fingerprint} from {Location}.", KeyFormatter.GetFingerprint(privateKey.Key), privateKey.Location);

                try
                {
                    keys.Add(privateKey.Key);
                }
                catch (InvalidOperationException ex) when (ex.Message.Contains("already"))
                {
                    ExceptionHelper.AddContext(ex, "Duplicate server key in {0}.", new object[] { privateKey.Location });
                    throw;
                }
            }
        }

        /// <summary>
        /// All addresses are resolved in parallel, and any endpoint already in use aborts startup
        /// before anything is bound.
        /// </summary>
        internal static async Task AddListeners(ListenerConfig[] listeners, FileServer server)
        {
            // Task.WhenAll keeps input order, so resolvedListeners[i] belongs to listeners[i]. The
            // index-based SelectMany below depends on that.
            IPEndPoint[][] resolvedListeners = await Task.WhenAll(listeners.Select(x => NetworkInterfaceHandler.ResolveAddress(x.Address)));
            ICollection<(int, IPEndPoint)> conflicting = NetworkInterfaceHandler.FindConflicting(resolvedListeners);
            if (conflicting.Any())
            {
                foreach ((int, IPEndPoint) conflict in conflicting)
                {
                    IPEndPoint endPoint = conflict.Item2;
                    Log.Error(string.Format("Port {0} is in use by another application.", endPoint));
                }

                // The ports are logged one by one above, so the thrown exception carries no
                // message of its own.
                throw ExceptionHelper.MarkLogged(new InvalidOperationException());
            }

            // Each resolved address becomes one endpoint that carries its listener's Sftp and
            // Shell flags. A host resolving to two addresses gives two endpoints.
            ListenerEndPoint[] all = listeners
                .SelectMany((listener, index) => resolvedListeners[index].Select(endPoint => new ListenerEndPoint(endPoint, listener.Sftp, listener.Shell)))
                .ToArray();
            // For example, a single listener with both Sftp and Shell false gives no bindings. The
            // method warns and returns without throwing.
            if (all.Length == 0 || all.All(x => !x.Sftp && !x.Shell))
            {
                Log.Warning("No listeners to accept connections.");
                return;
            }

            // An endpoint with both flags is bound twice, once for each protocol.
            AddListenHostFiltered(all.Where(x => x.Shell).Select(x => x.EndPoint), server, FileServerProtocol.Shell);
            AddListenHostFiltered(all.Where(x => x.Sftp).Select(x => x.EndPoint), server, FileServerProtocol.Sftp);
        }

        private static void AddListenHostFiltered(IEnumerable<IPEndPoint> endPoints, FileServer server, FileServerProtocol protocol)
        {
            foreach (IPEndPoint address in endPoints)
            {
                StartupOutput.Instance.Info(string.Format("Listening on {0} protocol {1}:{2} address", protocol, address.Address, address.Port));
                server.Bind(address, protocol);
            }
        }

        internal static void AddTunnelingListeners(TunnelingConfig tunneling, FileServer server)
        {
            // When tunneling is disabled, its endpoints are ignored completely.
            if (!tunneling.Enabled) return;
            AddListenHostFiltered(tunneling.EndPoints, server, FileServerProtocol.Tunneling);
        }

        private void RegisterShellFactory()
        {
            // The factory is stored on ShellRegistry rather than on this instance, so a later call
            // replaces it.
            ShellRegistry.Factory = new ShellRegistry.ShellFactory(CreateShell);
        }

        private IShell CreateShell(FileServerUser fileServerUser)
        {
            // The cast relies on every authenticated user having been created by
            // ConfiguredUser.Create in OnAuthentication.
            ConfiguredUser user = (ConfiguredUser)fileServerUser;
            CommandSet commandSet = _shellSetupFactory.Build(user.Config, user.Context);
            return commandSet.CreateShell();
        }

        /// <summary>
        /// Runs once per authentication attempt. It builds a session-scoped authenticator, passes
        /// it the credential kinds already accepted, and either continues, rejects or accepts.
        /// </summary>
        private void OnAuthentication(object sender, AuthenticationEventArgs e)
        {
            // On the first round the tag is empty, so the state starts with no accepted
            // credentials and no impersonation.
            AuthenticationState state = e.Session.Tag as AuthenticationState ?? new AuthenticationState(CredentialKinds.None, null);
            IAuthenticator authenticator = _authenticatorFunc(new LogContext(Log.Logger, "[{SessionId}] ", new object[] { e.Session.Id }));
            AuthenticationResult result = authenticator.Authenticate(e.UserName, kind => Credential.Create(e, kind), state.AcceptedCredentials);
            // An impersonation from an earlier round is kept, and the result's impersonation is
            // used only when none exists yet. For example, if password then public key both return
            // Partial, the second round sees the password's accepted kinds.
            state = new AuthenticationState(result.AcceptedCredentials, state.Impersonation ?? result.Impersonation);
            switch (result.Status)
            {
                case AuthenticationStatus.Partial:
                    // Partial stores the new state so the next round can build on it.
                    e.Continue(state);
                    break;
                case AuthenticationStatus.Denied:
                    e.Reject();
                    break;
                // These failure statuses are handled the same way as Denied.
                case AuthenticationStatus.InvalidCredentials:
                case AuthenticationStatus.UnknownUser:
                case AuthenticationStatus.Disabled:
                    e.Reject();
                    break;
                case AuthenticationStatus.Success:
                    // With no impersonation at all, the user gets ImpersonationContext.None.
                    ConfiguredUser user = ConfiguredUser.Create(result.UserConfig, state.Impersonation ?? ImpersonationContext.None);
                    e.Accept(user, state);
                    break;
                default:
                    throw ExceptionHelper.Unexpected(new NotSupportedException());
            }
        }

        private void OnServerConnecting(object sender, ConnectingEventArgs e)
        {
            string msg = "Incoming connection from {Address}.";
            IPAddress clientAddress = e.ClientAddress;
            Log.Debug(msg, clientAddress);
            // A client outside the allow and deny ranges, as judged by Check, is refused before
            // any authentication happens.
            if (!_config.AuthorizedAddresses.Check(e.ClientAddress))
            {
                Log.Information("Connection from {Address} denied by the address filter.", e.ClientAddress);
                e.Accept = false;
            }
        }

        private void OnServerError(object sender, ServerErrorEventArgs e)
        {
            if (!ErrorFilter.ShouldLog(e.Error))
                return;

            // Minor errors are logged as a warning with only the message. Other errors are logged
            // with the full exception. Session fields use null-conditional access because the
            // session may be absent.
            if (ErrorFilter.IsMinor(e.Error))
            {
                Log.Warning("{Message} (user {User}, session {SessionId}, address {Address})", e.Error?.Message, e.Session?.UserName, e.SessionId, e.Session?.ClientAddress);
            }
            else
            {
                Log.Error(e.Error, "An error occurred (user {User}, session {SessionId}, address {Address})", e.Session?.UserName, e.SessionId, e.Session?.ClientAddress);
            }
        }

        private void OnServerDisconnected(object sender, DisconnectedEventArgs info)
        {
            string @format = "[{User}] Ended client session {SessionId}";
            string userName = info.Session.UserName;
            int sessionId = info.Session.Id;
            Log.Debug(@format, userName, sessionId);
            // Releases the impersonation kept in the authentication state the handlers stored on
            // the session, then the session's user context if it is disposable, and finally the
            // shell handler's data for the session.
            if (info.Session.Tag is AuthenticationState state)
            {
                if (state.Impersonation != null)
                    state.Impersonation.Dispose();
            }

            if (info.Session.UserContext is IDisposable context)
                context.Dispose();

            _shellHandler.DeleteUserData(info.Session);
        }

        private void OnAuthorize(object sender, PathAccessAuthorizationEventArgs args)
        {
            string msg = "[{SessionId}] Access to {Path} ({Action}) requested by {User}.";
            object[] values = { args.Session.Id, args.Path, args.Action, args.UserName };
            Log.Information(msg, values);
            // The path check uses the user's configuration carried by the ConfiguredUser created
            // at authentication. Either Deny or Allow is always called.
            if (!_pathAuthorizer.IsAuthorized(args.UserName, args.Path, args.Action, ((ConfiguredUser)args.User).Config))
            {
                args.Deny();
                return;
            }

            args.Allow();
        }

        private void OnReceivedCommand(object sender, ShellCommandEventArgs info)
        {
            ConfiguredUser user = (ConfiguredUser)info.User;
            ShellType? shellType = user.Config.Shell.Type;
            // The user's shell type wins, and when it is null the global type is used. If both are
            // null, default(ShellType) is compared. Commands go to the shell handler only when the
            // result is Restricted.
            if (shellType.GetValueOrDefault(_config.Shell.Type.GetValueOrDefault()) != ShellType.Restricted)
                return;

            _shellHandler.RunCommand(info, (ConfiguredUser)info.User);
        }
        #endregion

        /// <summary>
        /// An immutable pair created anew after each authentication round. The fields are hidden
        /// from the debugger, so it shows only the properties.
        /// </summary>
        private class AuthenticationState
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly ImpersonationContext _impersonation;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly CredentialKinds _acceptedCredentials;

            public AuthenticationState(CredentialKinds acceptedCredentials, ImpersonationContext impData)
            {
                _acceptedCredentials = acceptedCredentials;
                _impersonation = impData;
            }

            public ImpersonationContext Impersonation => _impersonation;
            public CredentialKinds AcceptedCredentials => _acceptedCredentials;
        }
    }
}
