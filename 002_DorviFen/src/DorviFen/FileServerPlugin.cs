// Written from its callers (ServerHost.StartPluginsAsync starts the IServerPlugin components that
// ServerValidator resolves, and disposes them when the server stops): nothing implemented the plugin.
// It runs 028's server on the configuration's bindings and host keys, for the users of 058's user store,
// whose path mappings' access rights the first commit's path authorizer (garrito.siejz) checks; the
// configuration's algorithms, port forwarding, shell, address filter and lockout policy apply as the first
// commit's start (DorviFenInitiator) applies them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.SftpServer;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Tool;
using Rebex.SftpServer.Users;
using Serilog;
using garrito;
using ServerConfiguration = bovsh.ServerConfiguration;
using SftpBindingSection = bovsh.SftpBindingSection;
using FtpBindingSection = bovsh.FtpBindingSection;
using User = Rebex.SftpServer.Users.User;
using ConsoleOutput = zalbenor.Output;
using Path = System.IO.Path;
using AuthenticationMethods = Rebex.Net.Servers.Core.AuthenticationMethods;
using AlgorithmSuites = Rebex.DorviFen.Common.Data.AlgorithmSuites;

namespace DorviFen;

/// <summary>
/// The SFTP server: listens on each binding of the configuration (FTP bindings too) with the configuration's host keys,
/// and logs on the users of the user store with their passwords or public keys, each in its own root folder and the
/// folders of its other path mappings, where the access rights of the user's path mappings (user add
/// --read-only, --access) apply.
/// </summary>
public class FileServerPlugin : IServerPlugin
{
    private readonly ServerConfiguration _config;
    private readonly UserMan _users;
    private readonly siejz _pathAuthorizer;
    private readonly ILockoutService _lockouts;
    private Rebex.Net.Servers.Core.Server _server;

    public FileServerPlugin(ServerConfiguration config, UserMan users, siejz pathAuthorizer, ILockoutService lockouts)
    {
        _config = config ?? throw new ArgumentNullException(nameof(config));
        _users = users ?? throw new ArgumentNullException(nameof(users));
        _pathAuthorizer = pathAuthorizer ?? throw new ArgumentNullException(nameof(pathAuthorizer));
        _lockouts = lockouts ?? throw new ArgumentNullException(nameof(lockouts));
    }

    public void Start()
    {
        var server = new UserStoreServer(_users, _lockouts);
        server.PathAccessAuthorization += OnPathAccessCheck;
        server.Connecting += OnConnecting;
        InitEncryptionSettings(_config.Security, server.Settings.SshParameters);
        // As DorviFenInitiator.AddServerKeys does: a key that can't be had is logged and left out; the
        // server can't offer a host key without at least one, so the start stops there.
        foreach (string keyFile in _config.ServerKeys)
        {
            try
            {
                server.Keys.Add(LoadHostKey(keyFile));
            }
            catch (Exception ex)
            {
                ConsoleOutput.Report.Warning($"Host key {keyFile} not used: {ex.Message}");
            }
        }
        if (server.Keys.Count == 0)
        {
            ConsoleOutput.Report.Error("No server keys could be loaded. Check the keys of the configuration.");
            throw new InvalidOperationException("No server keys available.");
        }

        bool bound = false;
        foreach (SftpBindingSection binding in _config.SftpBindings)
        {
            if (!binding.EnableSftp && !binding.EnableScp && !binding.EnableShell)
                continue;
            foreach (IPEndPoint endPoint in EndPointUtils.ResolveAllAsync(new[] { binding.Endpoint }).GetAwaiter().GetResult())
            {
                if (binding.EnableSftp)
                    server.Bind(endPoint, new SftpModule());
                // SCP and the shell share the SSH "shell" request: one module a binding; the shell also serves scp.
                if (binding.EnableShell)
                    server.Bind(endPoint, new ShellModule());
                else if (binding.EnableScp)
                    server.Bind(endPoint, new ScpModule());
                // As DorviFenInitiator.AddTunnelingListeners: port forwarding only where the binding allows it.
                if (binding.EnableTunnel)
                    server.Bind(endPoint, new TunnelingModule());
                ConsoleOutput.Report.Info($"Listening on {endPoint}.");
                bound = true;
            }
        }

        // As the first commit's start (qzkcw/snejn.cs) starts its FTP listeners: each FTP binding gets the FTP module.
        foreach (FtpBindingSection binding in _config.Ftp.Enabled ? _config.Ftp.Bindings : Array.Empty<FtpBindingSection>())
        {
            // The server's certificates are the ones its secured FTP modules present (Server.Certificates).
            foreach (Rebex.Security.Certificates.Certificate certificate in binding.Certificates ?? Array.Empty<Rebex.Security.Certificates.Certificate>())
                server.Certificates.Add(new Rebex.Security.Certificates.CertificateChain(certificate.X509Certificate));
            // Its passive data ports (a binding without them holds 0-0: any port) and the IPv4 address PASV replies advertise.
            Rebex.Net.PortRange dataPorts = binding.DataPortRange.Max == 0 ? null : Utils.PortRangeExtensions.ToServerPortRange(binding.DataPortRange).GetValueOrThrow(error => new ArgumentException(error));
            IPAddress externalAddress = binding.ExternalAddress?.gmgdm().GetAwaiter().GetResult().GetValueOrThrow(error => new ArgumentException(error))
                .FirstOrDefault(address => address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            foreach (IPEndPoint endPoint in EndPointUtils.ResolveAllAsync(new[] { binding.Endpoint }).GetAwaiter().GetResult())
            {
                try
                {
                    server.Bind(endPoint, new FtpModule(binding.Mode) { FtpDataPortRange = dataPorts, FtpServerAddress = externalAddress });
                }
                catch (NotSupportedException ex)
                {
                    ConsoleOutput.Report.Warning($"FTP binding {endPoint} not used: {ex.Message}");
                    continue;
                }
                ConsoleOutput.Report.Info($"Listening on {endPoint} (FTP).");
                bound = true;
            }
        }

        // As DorviFenInitiator.AddListeners does: no listener is only a warning; nothing accepts connections.
        if (!bound)
        {
            ConsoleOutput.Report.Warning("No listeners to accept connections.");
            return;
        }
        server.Start();
        _server = server;
    }

    public void Dispose()
    {
        _server?.Stop();
        _server = null;
    }

    /// <summary>
    /// As DorviFenInitiator.InitEncryptionSettings: the host key, key exchange and MAC flags are reset to Any before a
    /// listed set is applied, so the server offers exactly the listed names that it runs; weak algorithms are only
    /// warned of and stay enabled. A list the file leaves out keeps the defaults. The ciphers keep their default flags
    /// (AES and 3DES): Any would offer the Twofish, Blowfish and arcfour names that the validator accepts and no cipher
    /// of the server (OGM) runs.
    /// </summary>
    internal static void InitEncryptionSettings(Rebex.SftpServer.Config.RuntimeConfig.SshConfig config, SshParameters sshParameters)
    {
        WarnOfWeakAlgorithms(config.EncryptionAlgorithms, "encryptionAlgorithms", AlgorithmSuites.Encryption);
        sshParameters.SetEncryptionAlgorithms(config.EncryptionAlgorithms);
        WarnOfWeakAlgorithms(config.HostKeyAlgorithms, "hostKeyAlgorithms", AlgorithmSuites.HostKey);
        sshParameters.HostKeyAlgorithms = SshHostKeyAlgorithm.Any;
        sshParameters.SetHostKeyAlgorithms(config.HostKeyAlgorithms);
        WarnOfWeakAlgorithms(config.KeyExchangeAlgorithms, "kexAlgorithms", AlgorithmSuites.Kex);
        if (config.KeyExchangeAlgorithms.Length > 0)
            sshParameters.KeyExchangeAlgorithms = SshKeyExchangeAlgorithm.Any;
        sshParameters.SetKeyExchangeAlgorithms(config.KeyExchangeAlgorithms);
        WarnOfWeakAlgorithms(config.MacAlgorithms, "macAlgorithms", AlgorithmSuites.Mac);
        if (config.MacAlgorithms.Length > 0)
            sshParameters.MacAlgorithms = SshMacAlgorithm.Any;
        sshParameters.SetMacAlgorithms(config.MacAlgorithms);
    }

    /// <summary>
    /// The algorithms of the intermediate and all suites that the modern one leaves out are weak.
    /// </summary>
    private static void WarnOfWeakAlgorithms(string[] algorithms, string settingName, Categories.CategoryMap suite)
    {
        foreach (string algorithm in algorithms.Except(suite.Expand(new[] { AlgorithmSuites.ModernMacro })))
            Log.Warning("Setting '" + settingName + "' contains weak algorithm {Algorithm}.", algorithm);
    }

    /// <summary>
    /// As DorviFenInitiator.OnServerConnecting: a client outside the allowed ranges, or inside a denied one, is refused
    /// before any SSH exchange.
    /// </summary>
    private void OnConnecting(object sender, ConnectingEventArgs e)
    {
        if (e.RemoteAddress != null && !_config.IPFilter.Check(e.RemoteAddress))
        {
            Log.Information("Connection from {Address} denied by the address filter.", e.RemoteAddress);
            e.Accept = false;
        }
    }

    /// <summary>
    /// As the first commit's OnPathAccessCheck (garrito.lqdsa): the path authorizer decides by the logged-on
    /// user's path mappings. The server asks with the operations alone; the action is the one that asks so.
    /// </summary>
    private void OnPathAccessCheck(object sender, PathAccessAuthorizationEventArgs e)
    {
        FileSystemOperation operations = e.Action;
        FileServerAction action = operations switch
        {
            FileSystemOperation.Delete => FileServerAction.Delete,
            FileSystemOperation.Create => FileServerAction.CreateDirectory,
            FileSystemOperation.Write => FileServerAction.SetAttributes,
            FileSystemOperation.Read | FileSystemOperation.Delete => FileServerAction.Rename,
            _ => operations.HasFlag(FileSystemOperation.Create) ? FileServerAction.Create : FileServerAction.Open,
        };
        // Writing into an open file is the authorizer's Append (it needs the Write right).
        if (operations.HasFlag(FileSystemOperation.Write))
            operations |= FileSystemOperation.Append;

        if (e.User is StoreUser user && _pathAuthorizer.yvmuz(e.Path, action, operations, user.Account))
            e.Allow();
        else
            e.Deny();
    }

    /// <summary>
    /// Loads a host key; the server's two default keys (PathUtils.PrimaryHostKeyFile, RSA, and
    /// SecondaryHostKeyFile, Ed25519) are generated and saved on first start.
    /// </summary>
    private static SshPrivateKey LoadHostKey(string path)
    {
        if (File.Exists(path))
            return new SshPrivateKey(path);

        SshPrivateKey key;
        if (path == PathUtils.PrimaryHostKeyFile)
            key = SshPrivateKey.Generate(SshHostKeyAlgorithm.RSA, 2048);
        else if (path == PathUtils.SecondaryHostKeyFile)
            key = SshPrivateKey.Generate(SshHostKeyAlgorithm.ED25519);
        else
            throw new FileNotFoundException("Host key file not found.", path);

        Directory.CreateDirectory(Path.GetDirectoryName(path));
        key.Save(path, null, PrivateKeyFormat.NewOpenSsh);
        ConsoleOutput.Report.Info($"Host key created: {path}.");
        return key;
    }

    /// <summary>
    /// Checks a logon by password or public key against the user store.
    /// </summary>
    private sealed class UserStoreServer : Rebex.Net.Servers.Core.FileServer
    {
        private readonly UserMan _users;
        private readonly ILockoutService _lockouts;

        public UserStoreServer(UserMan users, ILockoutService lockouts)
        {
            _users = users;
            _lockouts = lockouts;
        }

        // As the first commit's server (garrito.lqdsa: PasswordOrPublicKey): every client may log on with a
        // password or a public key; the user's settings decide in CD.
        internal override AuthenticationMethods HD(PEA session, string userName, EndPoint remoteEndPoint)
        {
            return AuthenticationMethods.Password | AuthenticationMethods.PublicKey;
        }

        // A public key comes here with its signature checked (CFA); it must be one of the user's keys, as the
        // first commit's Validator.ValidatePublicKey has it. User.HasAllCredentials refuses a logon that lacks a
        // method the user requires (there is no second logon step here).
        // A locked-out user is refused whatever the credentials (as the first commit's StandardAuthenticationHandler);
        // a wrong password counts towards the lockout, a logon resets the count.
        internal override ServerUser CD(PEA session, string userName, EndPoint remoteEndPoint, string password, SshPublicKey publicKey)
        {
            bool exists = _users.GetUser(userName, out User user);
            if (exists && _lockouts.IsLockedOut(user.Username))
            {
                Log.Information("User {User} is locked out - logon from {Address} refused.", userName, remoteEndPoint);
                return null;
            }
            if (!exists
                || !user.HasAllCredentials(password != null ? CredentialType.Password : CredentialType.PublicKey)
                || (password != null
                    ? !user.PasswordAuthLocalActive || !_users.ValidatePassword(user, password)
                    : publicKey == null || !user.PublicKeyAuthActive || !user.Keys.Any(key => publicKey.Equals(key.PublicKey))))
            {
                Log.Information("Logon of {User} from {Address} refused.", userName, remoteEndPoint);
                if (user != null && password != null)
                    _lockouts.RegisterFailedLogin(user.Username);
                return null;
            }
            _lockouts.RegisterSuccessfulLogin(user.Username);

            // The user's root folder is the physical folder mapped to "/" (user add --root).
            PathMapping root = user.PathMappings.FirstOrDefault(mapping => mapping.VirtualPath == "/");
            if (root == null || !Directory.Exists(root.PhysicalPath))
            {
                Log.Warning("User {User} has no root folder.", userName);
                return null;
            }
            // Each of the user's path mappings serves its physical folder at its virtual path; one whose folder
            // is missing is left out.
            var folders = user.PathMappings
                .Where(mapping => mapping.VirtualPath == "/" || Directory.Exists(mapping.PhysicalPath) || LogMissing(userName, mapping))
                .Select(mapping => new KeyValuePair<string, string>(mapping.VirtualPath, Path.GetFullPath(mapping.PhysicalPath)));
            return new StoreUser(userName, folders, user);
        }

        private static bool LogMissing(string userName, PathMapping mapping)
        {
            Log.Warning("Folder {Folder} mapped to {Path} of user {User} not found.", mapping.PhysicalPath, mapping.VirtualPath, userName);
            return false;
        }
    }

    /// <summary>
    /// A logged-on user with the user store's record, whose path mappings the path access check reads.
    /// </summary>
    private sealed class StoreUser : ServerUser
    {
        public StoreUser(string userName, IEnumerable<KeyValuePair<string, string>> folders, User account)
            : base(userName, null, folders)
        {
            Account = account;
        }

        public User Account { get; }
    }
}
