/*
 * Builds SSH file servers for SFTP, SCP and an optional shell from one server configuration, and
 * handles their session events. StartAsync resolves every binding's endpoints, checks the four
 * algorithm lists and loads the host keys once, then creates one server per binding. Each server
 * gets its algorithms, settings, keys, endpoints and event handlers, and every server shares this
 * instance's handlers and dependencies. Between authentication rounds, progress is kept in an
 * AuthenticationState read from the session's Tag. Its token goes into the SessionUser on success
 * and is disposed on disconnect. File systems are built per user through a delegate registered on
 * a shared registry that points back at this instance.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Serilog;
using FileServerProtocol = Rebex.Net.Servers.FileServerProtocol;
using SshEncryptionAlgorithm = Rebex.Net.SshEncryptionAlgorithm;
using SshHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm;
using SshKeyExchangeAlgorithm = Rebex.Net.SshKeyExchangeAlgorithm;
using SshMacAlgorithm = Rebex.Net.SshMacAlgorithm;
using ShellType = Rebex.SftpServer.Terminal.ShellType;

namespace DorviFenLib;

/// <summary>
/// Class encapsulating High Level SFTP/SCP server methods.
/// </summary>
public class HighLevelFileServer
{
    private readonly ServerConfiguration _configuration;
    private readonly CommandSessionManager _sessionManager;
    private readonly ISftpFileSystemFactory _fileSystemFactory;
    private readonly TunnelAuthorizer _tunnelAuthorizer;
    private readonly AuthenticationContextFactory _authenticationContextFactory;
    /// <summary>
    /// Every server created by StartAsync is added here.
    /// </summary>
    private ListenerList _listenList = new ListenerList();

    public HighLevelFileServer(
        ServerConfiguration configuration,
        TunnelAuthorizer tunnelAuthorizer,
        CommandSessionManager sessionManager,
        ISftpFileSystemFactory fileSystemFactory,
        AuthenticationContextFactory authenticationContextFactory)
    {
        // Every dependency is required, and a null one throws ArgumentNullException naming that
        // parameter.
        _authenticationContextFactory = authenticationContextFactory ?? throw new ArgumentNullException(nameof(authenticationContextFactory));
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
        _tunnelAuthorizer = tunnelAuthorizer ?? throw new ArgumentNullException(nameof(tunnelAuthorizer));
        _fileSystemFactory = fileSystemFactory ?? throw new ArgumentNullException(nameof(fileSystemFactory));
    }

    /// <summary>
    /// Will create and configure a file server for each configured binding.
    /// </summary>
    /// <param name="serverFactory">Factory creating the file servers</param>
    public async Task<SshFileServer[]> StartAsync(FileServerFactory serverFactory)
    {
        // Endpoints are resolved before any server is created, so an endpoint listed twice throws
        // before anything is bound.
        var bindings = await ResolveBindingsAsync(_configuration.Bindings);
        var servers = new SshFileServer[bindings.Length];

        // An empty list throws ArgumentException, while deprecated names only produce warnings and
        // startup goes on.
        CheckAlgorithms(_configuration.Ssh.Encryption, "Encryption", Rebex.DorviFen.Common.Data.AlgorithmSuites.Encryption);
        CheckAlgorithms(_configuration.Ssh.HostKey, "HostKey", Rebex.DorviFen.Common.Data.AlgorithmSuites.HostKey);
        CheckAlgorithms(_configuration.Ssh.Kex, "Kex", Rebex.DorviFen.Common.Data.AlgorithmSuites.Kex);
        CheckAlgorithms(_configuration.Ssh.Mac, "Mac", Rebex.DorviFen.Common.Data.AlgorithmSuites.Mac);

        // Keys are loaded once and the same instances are added to every server; loading throws if
        // no key could be used.
        var hostKeys = LoadHostKeys(_configuration.HostKeys);

        // Configure each server
        for (var i = 0; i < bindings.Length; i++)
        {
            var server = serverFactory.Create();
            ConfigureAlgorithms(_configuration.Ssh, server.Settings.SshParameters);
            ConfigureSettings(_configuration.Ssh, server.Settings);
            AddHostKeys(hostKeys, server.Keys);
            BindSsh(bindings[i], server);
            // Factory is assigned on the registry type, so it is shared state; each pass of the
            // loop reassigns the same delegate bound to this instance.
            RegisterFileSystemFactory();
            // The shell listener comes from one shared setting, so only the first server binds
            // the shell endpoints.
            if (i == 0)
                BindShell(_configuration.ShellListener, server);

            // install event handlers
            _listenList.Add(server);
            // All servers subscribe the same handlers, so these methods must work for sessions
            // from any binding.
            server.Authentication += OnAuthentication;
            server.PreAuthentication += OnPreAuthentication;
            server.Disconnected += OnDisconnected;
            server.ErrorOccurred += OnErrorOccurred;
            server.TunnelRequested += OnTunnelRequested;
            server.ShellCommand += OnShellCommand;

            server.Settings.ConnectionLogLevel = ConnectionLogLevel.Protocol;
            servers[i] = server;
        }

        // The filter rules are only logged here; OnPreAuthentication enforces them for each
        // connection.
        foreach (var rule in _configuration.IpFilter.Allow)
        {
            Log.Debug("Allowed clients: {Rule}", rule.ToString());
        }

        foreach (var rule in _configuration.IpFilter.Deny)
        {
            Log.Debug("Denied clients: {Rule}", rule.ToString());
        }

        return servers;
    }

    /// <summary>
    /// Binds one protocol to each endpoint in turn; a failing Bind stops the loop, so earlier
    /// endpoints stay bound.
    /// </summary>
    private static void Bind(IEnumerable<IPEndPoint> endPoints, SshFileServer server, FileServerProtocol protocol)
    {
        foreach (var endPoint in endPoints)
        {
            var address = endPoint.Address.AddressFamily != AddressFamily.InterNetworkV6
                ? endPoint.Address.ToString()
                : $"[{endPoint.Address}]";
            ConsoleReporter.Instance.Info($"Binding {protocol} server to {address}:{endPoint.Port}");
            server.Bind(endPoint, protocol);
        }
    }

    private void OnAuthentication(object? sender, UserAuthenticationEventArgs e)
    {
        // A first round, or a Tag of any other type, starts at the Initial stage with no token.
        var state = e.Session.Tag as AuthenticationState ?? new AuthenticationState(AuthenticationStage.Initial, null);

        // A fresh context is created for each round, with a logger that tags entries with the
        // session id.
        var context = _authenticationContextFactory(new SessionLogContext(Log.Logger, "Session {SessionId}", new object[] { e.Session.Id }));
        // The stored stage lets a multi-step flow resume where the last round stopped, and
        // challenges are answered through this event's arguments.
        var result = context.Authenticate(e.Credentials, challenge => ChallengeResponse.Create(e, challenge), state.Stage);
        // The first token obtained is kept for later rounds: if round one yields token A and round
        // two yields B, the state still holds A.
        state = new AuthenticationState(result.Stage, state.Token ?? result.Token);

        switch (result.Status)
        {
            // Further rounds are required, and the new state carries the stage to resume from.
            case AuthenticationStatus.Partial:
                e.Continue(state);
                return;
            case AuthenticationStatus.Cancelled:
                e.Reject();
                return;
            // Unknown users, denied access and plain failures are all rejected the same way.
            case AuthenticationStatus.Failure:
            case AuthenticationStatus.UserNotFound:
            case AuthenticationStatus.AccessDenied:
                e.Reject();
                return;
            case AuthenticationStatus.Success:
                // A success result must carry a user; otherwise an exception is thrown instead of
                // the session being accepted.
                if (result.User is null)
                    throw new InvalidOperationException("Authentication succeeded without a user.");
                // The kept token travels with the user and later reaches the file system factory
                // through CreateFileSystem.
                var user = SessionUser.Create(result.User, state.Token);
                e.Accept(user, state);
                return;
            default:
                // Any status not listed above throws.
                throw new NotSupportedException();
        }
    }

    private void OnPreAuthentication(object? sender, PreAuthenticationEventArgs e)
    {
        Log.Debug("Connection attempt from {ClientAddress}", e.ClientAddress);

        // Only a failed filter check changes Accept; otherwise the event's existing value stays as
        // it is.
        if (!_configuration.IpFilter.Check(e.ClientAddress))
        {
            Log.Information("Connection from {ClientAddress} rejected by the IP filter", e.ClientAddress);
            e.Accept = false;
        }
    }

    private void OnErrorOccurred(object? sender, SessionErrorEventArgs e)
    {
        // Errors the filter does not consider reportable are dropped without logging.
        if (!ExceptionFilter.IsReportable(e.Error))
            return;

        if (ExceptionFilter.IsConnectionError(e.Error))
        {
            // Connection errors are logged as warnings with only the message, and other errors are
            // logged with the full exception. Session may be null here, hence the null-conditional
            // access.
            Log.Warning("Connection error: {Message} (user {UserName}, port {Port}, address {ClientAddress})",
                e.Error?.Message, e.Session?.UserName, e.ClientPort, e.Session?.ClientAddress);
        }
        else
        {
            Log.Error(e.Error, "Session error (user {UserName}, port {Port}, address {ClientAddress})",
                e.Session?.UserName, e.ClientPort, e.Session?.ClientAddress);
        }
    }

    private void OnDisconnected(object? sender, SessionDisconnectedEventArgs e)
    {
        Log.Debug("User {UserName} disconnected from session {SessionId}", e.Session.UserName, e.Session.Id);

        // The token kept during authentication is disposed, then the user if it is disposable, and
        // only then is the session ended.
        if (e.Session.Tag is AuthenticationState state)
        {
            state.Token?.Dispose();
        }

        // Casting to object lets the type test run whatever the static type of User is.
        if ((object?)e.Session.User is IDisposable disposable)
        {
            disposable.Dispose();
        }

        _sessionManager.EndSession(e.Session);
    }

    private void OnTunnelRequested(object? sender, TunnelRequestEventArgs e)
    {
        Log.Information("Session {SessionId}: tunnel to {Host}:{Port} requested ({TunnelType})",
            e.Session.Id, e.Host, e.Port, e.TunnelType);

        // The cast assumes the user was accepted as a SessionUser in OnAuthentication; any other
        // type throws InvalidCastException.
        if (_tunnelAuthorizer.IsAllowed(e.TunnelType, e.Host, e.Port, ((SessionUser)e.User).Configuration))
        {
            e.Accept();
        }
        else
        {
            e.Reject();
        }
    }

    private void OnShellCommand(object? sender, ShellCommandRequestEventArgs e)
    {
        var user = (SessionUser)e.User;
        // The user's shell type overrides the server-wide one, and if neither is set the enum's
        // default value is compared.
        var shellType = user.Configuration.Shell.Type;

        // For example, with no user setting and Command set server-wide, the command is handed to
        // the session manager; otherwise the event is left untouched.
        if (shellType.GetValueOrDefault(_configuration.Shell.Type.GetValueOrDefault()) == ShellType.Command)
        {
            _sessionManager.HandleCommand(e, (SessionUser)e.User);
        }
    }

    internal static void CheckAlgorithms(string[] configured, string setting, AlgorithmSuite suite)
    {
        ArgumentNullException.ThrowIfNull(configured, nameof(configured));

        if (configured.Length == 0)
            throw new ArgumentException("At least one algorithm must be configured.", nameof(configured));

        Log.Debug(setting + " algorithms: {Algorithms}", configured);

        // Intersect yields distinct names, so a deprecated algorithm listed twice warns only once.
        var deprecated = configured.Intersect(suite.GetAlgorithms("deprecated"));
        foreach (var algorithm in deprecated)
        {
            Log.Warning(setting + " algorithm {Algorithm} is deprecated", algorithm);
        }
    }

    private static async Task<IPEndPoint[][]> ResolveEndPointsAsync(IEnumerable<EndPoint> endPoints)
    {
        // All endpoints are resolved concurrently, and Task.WhenAll keeps the results in input
        // order, so index i still matches binding i.
        var results = await Task.WhenAll(endPoints.Select(endPoint => EndPointResolver.ResolveAsync(endPoint))).ConfigureAwait(false);
        var resolved = ArrayHelper.Map(results, result => ResultExtensions.Unwrap(result));
        var duplicates = EndPointResolver.FindDuplicates(resolved);

        // Each group lists endpoints bound more than once; each offending endpoint is logged a
        // single time before startup fails.
        if (duplicates.Any(group => group.Any()))
        {
            foreach (var endPoint in duplicates.SelectMany(group => group).Distinct())
            {
                Log.Error($"Endpoint {endPoint} is bound more than once in the configuration.");
            }

            throw new InvalidOperationException();
        }

        return resolved;
    }

    internal static async Task<ResolvedBinding[]> ResolveBindingsAsync(BindingConfiguration[] bindings)
    {
        // No bindings is only reported, not thrown, so StartAsync goes on and returns an empty
        // array.
        if (bindings.Length == 0)
        {
            ConsoleReporter.Instance.Error("No bindings are configured.");
        }

        var endPoints = await ResolveEndPointsAsync(bindings.Select(binding => binding.EndPoint)).ConfigureAwait(false);

        // Zip pairs each binding with its resolved endpoints by position, relying on the order
        // kept during resolution.
        return bindings.Zip(endPoints, (binding, resolved) => new ResolvedBinding(resolved, binding.Sftp, binding.Scp)).ToArray();
    }

    internal static void BindSsh(ResolvedBinding binding, SshFileServer server)
    {
        // SCP is bound before SFTP on the same endpoints; with neither flag set, this binding's
        // server gets no SSH endpoint.
        if (binding.Scp)
        {
            Bind(binding.EndPoints, server, FileServerProtocol.Scp);
        }

        if (binding.Sftp)
        {
            Bind(binding.EndPoints, server, FileServerProtocol.Sftp);
        }
    }

    internal static HostKeyCollection LoadHostKeys(string[] paths)
    {
        string? error = default;
        // Each file may contribute several keys; all are flattened into one sequence that keeps
        // its source path.
        var entries = ArrayHelper.FlatMap(ArrayHelper.Map(paths, HostKeyFile.Load), file => file.Keys);
        var hostKeys = new HostKeyCollection();

        foreach (var entry in entries)
        {
            // A key the collection refuses stops startup with the path and the reason filled in by
            // TryAdd.
            if (!hostKeys.TryAdd(entry.Key, ref error))
                throw new InvalidOperationException("Unable to use host key " + entry.Path + ": " + error);

            Log.Information("Host key {Fingerprint} loaded from {Path}", KeyFormatter.GetFingerprint(entry.Key, true), entry.Path);
        }

        // Startup needs at least one key; with none, both errors are logged and an exception is
        // thrown.
        if (hostKeys.Keys.Count != 0)
            return hostKeys;

        Log.Error("No host key could be loaded. Check the {Setting} setting.", "hostKeys");
        Log.Error("At least one host key is required in {Setting}.", "hostKeys");
        throw new InvalidOperationException("No host key is available.");
    }

    internal void AddHostKeys(HostKeyCollection hostKeys, ICollection<ServerHostKey> target)
    {
        foreach (var key in hostKeys.Keys)
        {
            target.Add(key);
        }
    }

    private void RegisterFileSystemFactory()
    {
        FileSystemRegistry.Factory = CreateFileSystem;
    }

    internal static void ConfigureAlgorithms(SshConfiguration ssh, SshAlgorithmSettings parameters)
    {
        // Each category is first reset to Any, then narrowed to the supported names configured for
        // it.
        parameters.EncryptionAlgorithms = SshEncryptionAlgorithm.Any;
        ApplyAlgorithms("Encryption", ssh.Encryption, SshAlgorithmSettings.GetSupportedEncryptionAlgorithms(), parameters.SetEncryptionAlgorithms);

        parameters.HostKeyAlgorithms = SshHostKeyAlgorithm.Any;
        ApplyAlgorithms("HostKey", ssh.HostKey, SshAlgorithmSettings.GetSupportedHostKeyAlgorithms(), parameters.SetHostKeyAlgorithms);

        parameters.KeyExchangeAlgorithms = SshKeyExchangeAlgorithm.Any;
        ApplyAlgorithms("Kex", ssh.Kex, SshAlgorithmSettings.GetSupportedKeyExchangeAlgorithms(), parameters.SetKeyExchangeAlgorithms);

        parameters.MacAlgorithms = SshMacAlgorithm.Any;
        ApplyAlgorithms("Mac", ssh.Mac, SshAlgorithmSettings.GetSupportedMacAlgorithms(), parameters.SetMacAlgorithms);
    }

    internal static void ConfigureSettings(SshConfiguration ssh, ServerSettings settings)
    {
        settings.WelcomeMessage = ssh.WelcomeMessage;
        // The authentication timeout is fixed here and does not come from the configuration.
        settings.AuthenticationTimeout = 180;

        if (ssh.CustomParameter != null)
            PropertySetter.SetValue(settings.SshParameters, "CustomParameter", ssh.CustomParameter);

        // success response
        var successPhrase = ssh.SuccessResponse;
        // A blank or whitespace phrase leaves the server's existing success response in place.
        if (!string.IsNullOrWhiteSpace(successPhrase))
            settings.SuccessResponse = successPhrase;

        // limit time that the command can run for.
        settings.CommandInterpreterTimeout = (int)ssh.CommandInterpreterTimeout.TotalSeconds;

        // timeout for input.
        settings.ReceiveTimeout =
            ssh.DataReceiveTimeout == TimeSpan.MaxValue
                ? -1
                : (int)ssh.DataReceiveTimeout.TotalSeconds;

        // allow passing additional variables to the command
        settings.AllowSetEnvironmentVariables = ssh.AllowSetEnvironmentVariables;

        // UTF-8 without a byte order mark is used for both the main and the command connection
        // encodings.
        var encoding = new UTF8Encoding(false);
        settings.Encoding = encoding;
        settings.CommandConnectionEncoding = encoding;
    }

    internal static void BindShell(ShellListenerConfiguration shellListener, SshFileServer server)
    {
        // A disabled listener binds nothing, so the shell is reachable only when it is enabled.
        if (!shellListener.Enabled)
            return;

        Bind(shellListener.EndPoints, server, FileServerProtocol.Shell);
    }

    private ServerFileSystem CreateFileSystem(ServerUser user)
    {
        // Every authenticated user is a SessionUser, so the cast gives access to the configuration
        // and token kept at authentication.
        var sessionUser = (SessionUser)user;
        var provider = _fileSystemFactory.Create(sessionUser.Configuration, sessionUser.Token);
        return provider.Build();
    }

    internal static void ApplyAlgorithms(string setting, string[] inputAlgos, string[] supportedAlgos, Action<string[]> load)
    {
        // Unsupported names produce warnings and are left out of the list handed to the loader.
        var diff = inputAlgos.Except(supportedAlgos).ToArray();
        if (diff.Length != 0)
        {
            foreach (var invalid in diff)
            {
                ConsoleReporter.Instance.Warning($"{setting} - Ignoring configured algorithm {invalid} because it is not supported");
            }
        }

        // Supported names keep their configured order and duplicates: input [a, x, b] with
        // supported [a, b] warns about x and loads [a, b].
        load(inputAlgos.Where(algo => supportedAlgos.Contains(algo)).ToArray());
    }

    /// <summary>
    /// Immutable; a new instance is created for every authentication round rather than updated.
    /// </summary>
    private class AuthenticationState
    {
        public AuthenticationState(AuthenticationStage stage, UserToken? token)
        {
            Stage = stage;
            Token = token;
        }

        public UserToken? Token { get; }

        public AuthenticationStage Stage { get; }
    }
}
