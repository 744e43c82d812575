/*
 * Accepts TCP connections for a FileServer, gives each an SSH server session with a numeric client
 * id, and keeps the live clients in a dictionary guarded by one lock until each session's Closed
 * event removes them. Subsystem providers are registered by name; a subsystem request is matched
 * against that table, and every tunneling operation goes through whichever provider is registered
 * under "sftp", but only when it is a TunnelingModule. The nested SftpHostParameters object
 * answers the session's negotiation and credential callbacks from the current Settings and
 * HostKeys. It picks a concrete host key through GetPreferredHostKey and wraps it in a
 * KeyParameters signer for the negotiated algorithm name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;
using Crypto = Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Certificates;

namespace Rebex.Net.Servers.Internal
{
    internal class SftpHost : Host
    {
        /// <summary>
        /// Guards _clients and _lastClientId, which are touched by the accept path, the Closed
        /// handler and GetClients.
        /// </summary>
        private readonly object _syncRoot = new object();
        private readonly FileServer _server;
        private readonly Type _parentType;
        private readonly int _loggingObjectId;
        /// <summary>
        /// Last id handed out; ProcessAccept keeps it within 20 bits, so it runs from 0 to 1048575
        /// and then wraps.
        /// </summary>
        private int _lastClientId;
        private SftpSettings _settings;
        private HostKeys _hostKeys;
        /// <summary>
        /// Client id to client. A null value reserves an id while its session is still being built,
        /// and GetClients skips those entries.
        /// </summary>
        private readonly Dictionary<int, SshClient> _clients;
        private readonly SftpHostParameters _hostParameters;
        /// <summary>
        /// Keyed by SubsystemName, so only one provider can be registered for each name.
        /// </summary>
        private readonly Dictionary<string, SubsystemProvider> _subsystemProviders;

        public SftpHost(FileServer server) : base(server)
        {
            _server = server;
            _parentType = _server.GetType();
            _loggingObjectId = _server.LoggingObjectId;
            _clients = new Dictionary<int, SshClient>();
            _settings = new SftpSettings();
            _hostParameters = new SftpHostParameters(server, this);
            _subsystemProviders = new Dictionary<string, SubsystemProvider>();
        }

        /// <summary>
        /// Only SubsystemProvider instances are accepted. A duplicate name or any other provider
        /// kind throws before base.AddProvider runs, so the base class never registers a rejected
        /// provider.
        /// </summary>
        protected internal override void AddProvider(Provider provider)
        {
            switch (provider)
            {
                case SubsystemProvider subsystemProvider:
                    if (_subsystemProviders.ContainsKey(subsystemProvider.SubsystemName))
                    {
                        throw new InvalidOperationException(Res.GetString("SubsystemProviderExists"));
                    }
                    _subsystemProviders.Add(subsystemProvider.SubsystemName, subsystemProvider);
                    break;
                default:
                    throw new NotSupportedException(Res.GetString("NotSupportedWithFileServer"));
            }
            base.AddProvider(provider);
        }

        /// <summary>
        /// The base removal runs first, and the name entry is dropped only if it succeeded. The
        /// cast assumes a SubsystemProvider, the only kind AddProvider admits.
        /// </summary>
        protected internal override bool RemoveProvider(Provider provider)
        {
            var retVal = base.RemoveProvider(provider);
            if (retVal)
            {
                _subsystemProviders.Remove(((SubsystemProvider)provider).SubsystemName);
            }
            return retVal;
        }

        /// <summary>
        /// A null name means "sftp". On failure the method returns null with a message; for
        /// example, an unregistered "shell" yields "Requested subsystem name (shell) is not
        /// supported.". On success errorMessage is cleared, even if the provider set one.
        /// </summary>
        internal override IAcceptable GetSubsystem(ClientParameters parameters, SshClient client, string name, out string errorMessage)
        {
            if (name == null)
            {
                name = "sftp";
            }
            IAcceptable subsystem = null;

            SubsystemProvider currentProvider;
            _subsystemProviders.TryGetValue(name, out currentProvider);
            if (currentProvider != null)
            {
                var subsystemParameters = new SubsystemParameters(_server, currentProvider, this, client, parameters);
                _server.WriteLine(LogCategory.Debug, _parentType, client.ClientId, Res.GetString("LogSubsystemCreated"), currentProvider.GetType().Name, subsystemParameters.SubsystemName);
                subsystem = currentProvider.CreateSubsystem(subsystemParameters, out errorMessage);
            }
            else
            {
                errorMessage = "Requested subsystem name (" + name + ") is not supported.";
            }

            // A provider may return null without giving a reason, so a generic message is filled
            // in to keep errorMessage non-null on every failure.
            if (subsystem == null)
            {
                if (errorMessage == null)
                {
                    errorMessage = "Creation of subsystem " + name + " failed.";
                }
                _server.WriteLine(LogCategory.Debug, _parentType, client.ClientId, Res.GetString("LogSubsystemNotCreated"), name);
            }
            else
            {
                errorMessage = null;
            }
            return subsystem;
        }

        /// <summary>
        /// Returns false, leaving the channel to other handling, unless the "sftp" provider is a
        /// TunnelingModule and the server configuration is an enabled TunnelingServerConfiguration.
        /// Only then does TunnelHandler decide.
        /// </summary>
        internal override bool TryHandleDataChannel(ClientParameters parameters, SshClient client, string type, int openConfirmationPacketSize)
        {
            _subsystemProviders.TryGetValue("sftp", out var prov);
            var tunnelProvider = prov as TunnelingModule;
            if (tunnelProvider == null)
            {
                return false;
            }
            var cfg = _server.Configuration as TunnelingServerConfiguration;
            if ((cfg == null) || !cfg.Enabled)
            {
                return false;
            }
            if (TunnelHandler.TryHandleDataChannel(_server, parameters, client, type, openConfirmationPacketSize))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike TryHandleDataChannel, no configuration check is made here. tunnelId stays 0
        /// unless TunnelHandler accepts, and only then is a fresh id drawn.
        /// </summary>
        internal override bool TryAcceptTunnel(ClientParameters parameters, SshClient client, Socket socket, out int tunnelId)
        {
            tunnelId = 0;
            _subsystemProviders.TryGetValue("sftp", out var prov);
            if (!(prov is TunnelingModule))
            {
                return false;
            }
            if (TunnelHandler.TryAcceptTunnel(_server, parameters, client, socket))
            {
                tunnelId = SubsystemParameters.NextTunnelId();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the "sftp" provider is not a TunnelingModule, so callers must handle a
        /// missing channel.
        /// </summary>
        internal override TunnelChannel CreateTunnelChannel(SshClient client, Socket socket, int tunnelId)
        {
            _subsystemProviders.TryGetValue("sftp", out var prov);
            if (prov is TunnelingModule)
            {
                _server.WriteLine(LogCategory.Debug, _parentType, client.ClientId, Res.GetString("LogSubsystemCreated"), prov.GetType().Name, tunnelId);
                return new TunnelChannel(ForwardingInfo, socket, tunnelId, _server.InternalDebugLoggingMode);
            }
            return null;
        }

        /// <summary>
        /// The tunnel id is drawn before TunnelHandler is tried, so a failed attempt still uses up
        /// an id. The creation-failed log line is written only when no tunneling module is
        /// registered.
        /// </summary>
        internal override bool TryEstablishTunnel(ClientParameters parameters, SshClient client, string hostToConnect, int portToConnect, Action<IAcceptable> acceptCallback)
        {
            _subsystemProviders.TryGetValue("sftp", out var subsystemProvider);

            if (subsystemProvider is TunnelingModule tunnelingModule)
            {
                var tunnelId = SubsystemParameters.NextTunnelId();
                _server.WriteLine(LogCategory.Debug, _parentType, client.ClientId, Res.GetString("LogSubsystemCreated"), subsystemProvider.GetType().Name, tunnelId);
                return TunnelHandler.TryEstablishTunnel(_server, parameters, client, tunnelId, hostToConnect, portToConnect, acceptCallback);
            }
            else
            {
                _server.WriteLine(LogCategory.Debug, _parentType, client.ClientId, Res.GetString("LogNetworkProviderCreationFailed"), hostToConnect, portToConnect);
            }
            return false;
        }

        /// <summary>
        /// GetClients returns a copy, so Abort can raise Closed, whose handler removes entries from
        /// _clients, without changing the collection being enumerated.
        /// </summary>
        internal override void StopAllClients()
        {
            foreach (var client in GetClients())
            {
                client.Abort();
            }
        }

        /// <summary>
        /// Runs in two phases. The first reserves an id and builds the client; failures there only
        /// log and free the id. The second starts the handshake; failures there free the id and
        /// either log a lost connection or report a client error.
        /// </summary>
        protected internal override void ProcessAccept(Socket socket)
        {
            SshSession session;
            SshClient acceptable;
            int clientId = -1;
            EndPoint remoteEp;
            try
            {
                remoteEp = socket.RemoteEndPoint;
                _server.WriteServerLine(LogCategory.Debug, Res.GetString("LogConnectionAccepted"), remoteEp);

                // A socket rejected by the connection check is closed before any id is reserved.
                if (!_server.IsConnectionAllowed(remoteEp, socket.LocalEndPoint, out var banner))
                {
                    _server.WriteServerLine(LogCategory.Debug, Res.GetString("LogRejectedByFirewall"), remoteEp);
                    socket.Close();
                    return;
                }

                // Incrementing and masking with 0xFFFFF wraps the id, e.g. (1048575 + 1) & 0xFFFFF
                // = 0. Ids still in the dictionary are skipped. The null placeholder claims the id
                // inside the same lock, so concurrent accepts cannot pick it too.
                lock (_syncRoot)
                {
                    do
                    {
                        _lastClientId = (_lastClientId + 1) & 0xFFFFF;
                    }
                    while (_clients.ContainsKey(_lastClientId));
                    clientId = _lastClientId;
                    _clients.Add(clientId, null);
                }
                // The session is built outside the lock. Its id is already reserved, so no other
                // accept can take it meanwhile.
                session = CreateClient(socket, clientId);
                if (session == null)
                {
                    throw new NotSupportedException(Res.GetString("LogClientAcceptFailed"));
                }
                acceptable = new SshClient(session);
                acceptable.RemoteBanner = banner;
                // Owner links the session back to its SshClient. Client_ClientClosed and
                // CreateCredentials recover the client by casting session.Owner.
                session.Owner = acceptable;
                lock (_syncRoot)
                {
                    // Replaces the null placeholder, so from here GetClients and StopAllClients
                    // include this client.
                    _clients[clientId] = acceptable;
                }
            }
            catch (Exception ex)
            {
                _server.WriteServerLine(LogCategory.Information, Res.GetString("LogClientCreateError"), ex);
                lock (_syncRoot)
                {
                    _clients.Remove(clientId);
                }
                return;
            }

            try
            {
                _server.WriteLine(LogCategory.Information, _parentType, clientId, Res.GetString("LogHandshaking"), remoteEp);
                session.LoggingMode = _server.InternalDebugLoggingMode;
                // Subscribing before Start means a session that closes during or right after the
                // handshake still reaches the handler and is removed from the table.
                session.Closed += Client_ClientClosed;
                session.Start();
            }
            catch (Exception ex)
            {
                lock (_syncRoot)
                {
                    _clients.Remove(clientId);
                }
                // Only socket errors are inspected. Connection aborted or reset is treated as an
                // ordinary lost connection at Information level, and every other exception goes to
                // ReportClientError.
                var socketException = ex as SocketException;
                var errorCode = socketException == null ? 0 : SocketHelper.GetErrorCode(socketException);
                if (errorCode == (int)SocketError.ConnectionAborted || errorCode == (int)SocketError.ConnectionReset)
                {
                    _server.WriteLine(LogCategory.Information, _parentType, clientId, Res.GetString("LogConnectionLost"), remoteEp);
                }
                else
                {
                    _server.ReportClientError(acceptable, _parentType, ex);
                }
            }
        }

        /// <summary>
        /// Removing the id acts as a once-only guard. If the id is already gone, for example freed
        /// by the failed-start path, the handler returns without logging or calling OnClientClosed.
        /// Monitor.Enter/Exit is used so the early return inside try still releases the lock.
        /// </summary>
        void Client_ClientClosed(object sender, EventArgs<Exception> e)
        {
            var session = (SshSession)sender;
            var sshClient = (SshClient)session.Owner;
            var clientId = session.ClientId;
            Monitor.Enter(_syncRoot);
            try
            {
                if (!_clients.Remove(clientId))
                {
                    return;
                }
            }
            finally
            {
                Monitor.Exit(_syncRoot);
            }
            // Exceptions are reported unless they are SshException instances flagged IsSafe. A
            // null exception means a plain close and reports nothing.
            if (e.Value != null)
            {
                var isSshException = e.Value is SshException;
                if (!isSshException || !((SshException)e.Value).IsSafe)
                {
                    _server.ReportClientError(sshClient, _parentType, e.Value);
                }
            }
            _server.WriteLine(LogCategory.Information, _parentType, clientId, Res.GetString("LogConnectionClosed"), sshClient.RemoteEndPoint);
            _server.OnClientClosed(sshClient);
        }

        /// <summary>
        /// Every limit, handler and timeout is read from the server configuration and settings at
        /// the moment each session is built.
        /// </summary>
        SshSession CreateClient(Socket socket, int pClientId)
        {
            return new SshServerSession(socket, _parentType, _loggingObjectId, pClientId, _hostParameters)
            {
                MaxAuthenticationAttempts = _server.Configuration.MaxAuthenticationAttempts,
                AllowedAuthenticationMethods = _settings.GetAuthenticationMethods(),
                GlobalChannelRequestNames = _server.Configuration.GlobalChannelRequestNames,
                ChannelTypeNames = _server.Configuration.ChannelTypeNames,
                ForwardedTcpipHandler = _server.Configuration.ForwardedTcpipHandler,
                DirectTcpipHandler = _server.Configuration.DirectTcpipHandler,
                AtomicTcpWriteMaximumSize = _server.Configuration.AtomicTcpWriteMaximumSize,
                AtomicTcpWriteTriggerThreshold = _server.Configuration.AtomicTcpWriteTriggerThreshold,
                AtomicTcpWriteMode = _server.Configuration.AtomicTcpWriteMode,
                AtomicTcpWriteTimeout = _server.Configuration.AtomicTcpWriteTimeout,
                IdleTimeout = _server.Configuration.IdleTimeout
            };
        }

        /// <summary>
        /// The Certificate flag splits the search. Without it, only plain keys whose Algorithm
        /// equals the requested value match. With it, the flag is stripped and only
        /// certificate-backed keys whose certificate algorithm, and for ECDSA the curve, matches
        /// are taken. For RSA|Certificate, plain keys are skipped and the first certificate with
        /// KeyAlgorithm.RSA is returned. The first match in collection order wins.
        /// </summary>
        private HostKey GetPreferredHostKey(SshHostKeyAlgorithm hostKeyAlgorithms)
        {
            var allowCertificate = (hostKeyAlgorithms & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;
            // Clearing the flag leaves the bare algorithm, so the comparisons below are exact
            // equalities against single values.
            hostKeyAlgorithms &= ~SshHostKeyAlgorithm.Certificate;
            foreach (var key in _server.HostKeysCollection)
            {
                var cert = key.Certificate;
                if (cert == null)
                {
                    if (!allowCertificate && ((ISshHostKey)key).Algorithm == hostKeyAlgorithms)
                    {
                        return key;
                    }
                    continue;
                }

                if (!allowCertificate)
                {
                    continue;
                }

                // Only RSA, DSA and ECDSA on P-256, P-384 or P-521 certificates can match. A
                // certificate of any other algorithm or curve falls through and is never chosen.
                switch (cert.KeyAlgorithm)
                {
                    case KeyAlgorithm.RSA:
                        if (hostKeyAlgorithms == SshHostKeyAlgorithm.RSA)
                        {
                            return key;
                        }
                        break;
                    case KeyAlgorithm.ECDsa:
                        var curveName = cert.GetCurveName();
                        if (curveName == Crypto.AsymmetricKeyAlgorithmId.EcDsaP256)
                        {
                            if (hostKeyAlgorithms == SshHostKeyAlgorithm.ECDsaNistP256)
                            {
                                return key;
                            }
                        }
                        else if (curveName == Crypto.AsymmetricKeyAlgorithmId.EcDsaP384)
                        {
                            if (hostKeyAlgorithms == SshHostKeyAlgorithm.ECDsaNistP384)
                            {
                                return key;
                            }
                        }
                        else if (curveName == Crypto.AsymmetricKeyAlgorithmId.EcDsaP521)
                        {
                            if (hostKeyAlgorithms == SshHostKeyAlgorithm.ECDsaNistP521)
                            {
                                return key;
                            }
                        }
                        break;
                    case KeyAlgorithm.DSA:
                        if (hostKeyAlgorithms == SshHostKeyAlgorithm.DSS)
                        {
                            return key;
                        }
                        break;
                }
            }
            return null; // not found
        }

        /// <summary>
        /// Never null: assigning null installs a fresh default SftpSettings.
        /// </summary>
        internal SftpSettings Settings
        {
            get { return _settings; }
            set { _settings = value ?? new SftpSettings(); }
        }

        /// <summary>
        /// Same rule as Settings: null is replaced with a new HostKeys instance.
        /// </summary>
        internal HostKeys HostKeys
        {
            get { return _hostKeys; }
            set { _hostKeys = value ?? new HostKeys(); }
        }

        /// <summary>
        /// Copies the non-null entries under the lock and returns the copy, so callers can iterate
        /// without holding _syncRoot while clients close concurrently.
        /// </summary>
        internal override IEnumerable<SshClient> GetClients()
        {
            var clients = new List<SshClient>();
            lock (_syncRoot)
            {
                foreach (var c in _clients.Values)
                {
                    if (c != null)
                    {
                        clients.Add(c);
                    }
                }
            }
            return clients;
        }

        /// <summary>
        /// Binds one host key to the negotiated algorithm name, so the public key blob and every
        /// signature are produced under that same name.
        /// </summary>
        private class KeyParameters : IHostKeySigner
        {
            private readonly HostKey _key;
            private readonly string _hostKeyAlgorithm;

            public KeyParameters(HostKey key, string hostKeyAlgorithm)
            {
                this._key = key;
                this._hostKeyAlgorithm = hostKeyAlgorithm;
            }

            public byte[] GetPublicKey()
            {
                return ((ISshHostKey)_key).GetPublicKey(_hostKeyAlgorithm);
            }

            public byte[] Sign(byte[] data)
            {
                return _key.Sign(data, _hostKeyAlgorithm, false);
            }
        }

        /// <summary>
        /// Reads _sshHost.Settings and HostKeys on every call instead of caching them, so replacing
        /// either property on the host affects negotiations that run after the change.
        /// </summary>
        private class SftpHostParameters : ISshServerCallbacks, ISshNegotiationSettings
        {
            private readonly FileServer _server;
            private readonly SftpHost _sshHost;

            public SftpHostParameters(FileServer server, SftpHost host)
            {
                _server = server;
                _sshHost = host;
            }

            /// <summary>
            /// Indices below Settings.VersionsCount yield false with a default value; higher
            /// indices go to HostKeys. With VersionsCount 2, index 1 returns false and index 2
            /// returns HostKeys.GetHostKeyAlgorithm(2).
            /// </summary>
            bool ISshNegotiationSettings.TryGetHostKeyAlgorithm(int index, out HostKeyAlgorithmInfo algorithm)
            {
                var sftpSettings = _sshHost.Settings;
                var versionsCount = sftpSettings.VersionsCount;
                if (index < versionsCount)
                {
                    algorithm = default(HostKeyAlgorithmInfo);
                    return false;
                }
                algorithm = _sshHost.HostKeys.GetHostKeyAlgorithm(index);
                return true;
            }

            int[] ISshNegotiationSettings.GetVersionOrder()
            {
                return _sshHost.HostKeys.GetVersionOrder(_sshHost.Settings.VersionsCount);
            }

            /// <summary>
            /// Keys without a certificate add their own Algorithm flag to keysAvailable;
            /// certificate-backed keys add flags to keysToUse. Settings.CollectAlgorithms then
            /// builds the name list from both masks.
            /// </summary>
            string[] ISshNegotiationSettings.GetServerHostKeyAlgorithms()
            {
                var sftpSettings = _sshHost.Settings;

                SshHostKeyAlgorithm keysAvailable = 0, keysToUse = 0;
                var minimalRSAstrength = 0;
                foreach (var hkey in _server.HostKeysCollection)
                {
                    var hostKeyCertificate = hkey.Certificate;
                    if (hostKeyCertificate == null)
                    {
                        keysAvailable |= ((ISshHostKey)hkey).Algorithm;
                        continue;
                    }
                    switch (hostKeyCertificate.KeyAlgorithm)
                    {
                        case KeyAlgorithm.RSA:
                            keysToUse |= SshHostKeyAlgorithm.RSA;
                            // Each RSA certificate overwrites this value, so it ends up holding
                            // the key size of the last RSA certificate in collection order, or 0
                            // when there is none.
                            minimalRSAstrength = hostKeyCertificate.GetKeySize();
                            break;
                        case KeyAlgorithm.ECDsa:
                            // ECDSA certificates on curves other than P-256, P-384 or P-521 add no
                            // flag, matching what GetPreferredHostKey can later select.
                            var keyAlgorithmId = EllipticCurves.GetCurveName(hostKeyCertificate.GetKeyParameters());
                            if (keyAlgorithmId == Crypto.AsymmetricKeyAlgorithmId.EcDsaP256)
                            {
                                keysToUse |= SshHostKeyAlgorithm.ECDsaNistP256;
                            }
                            else if (keyAlgorithmId == Crypto.AsymmetricKeyAlgorithmId.EcDsaP384)
                            {
                                keysToUse |= SshHostKeyAlgorithm.ECDsaNistP384;
                            }
                            else if (keyAlgorithmId == Crypto.AsymmetricKeyAlgorithmId.EcDsaP521)
                            {
                                keysToUse |= SshHostKeyAlgorithm.ECDsaNistP521;
                            }
                            break;
                        case KeyAlgorithm.DSA:
                            keysToUse |= SshHostKeyAlgorithm.DSS;
                            break;
                    }
                }
                return sftpSettings.CollectAlgorithms(keysAvailable, keysToUse, minimalRSAstrength);
            }

            IHostKeySigner ISshNegotiationSettings.GetHostKeySigner(string algorithm)
            {
                return new KeyParameters(GetHostKey(algorithm), algorithm);
            }

            /// <summary>
            /// Maps a negotiated algorithm name to the flag search in GetPreferredHostKey. The
            /// plain RSA names, whether SHA-1 or SHA-2 based, all select the same plain RSA key.
            /// The X509V3 names add the Certificate flag. Any name not listed returns null.
            /// </summary>
            private HostKey GetHostKey(string algorithm)
            {
                switch (algorithm)
                {
                    case HostKeys.SshRsa:
                    case HostKeys.RsaSha1:
                    case HostKeys.RsaSha2_256:
                    case HostKeys.RsaSha2_512:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.RSA);
                        }
                    case HostKeys.X509V3_SshRsa:
                    case HostKeys.X509V3_RsaSha2_256:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);
                        }
                    case HostKeys.X509V3_EcdsaSha2Nistp256:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate);
                        }
                    case HostKeys.X509V3_EcdsaSha2Nistp384:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate);
                        }
                    case HostKeys.X509V3_EcdsaSha2Nistp521:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate);
                        }
                    case HostKeys.SshEd25519:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ED25519);
                        }
                    case HostKeys.SshEcdhNistp256:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ECDsaNistP256);
                        }
                    case HostKeys.SshEcdhNistp384:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ECDsaNistP384);
                        }
                    case HostKeys.SshEcdhNistp521:
                        {
                            return _sshHost.GetPreferredHostKey(SshHostKeyAlgorithm.ECDsaNistP521);
                        }
                }
                return null;
            }

            /// <summary>
            /// Depends on ProcessAccept having set session.Owner to the SshClient before Start,
            /// since the cast reads it back.
            /// </summary>
            IUserCredentials ISshServerCallbacks.CreateCredentials(SshSession session, EndPoint remoteEndPoint, string userName, string serviceName)
            {
                var sshClient = (SshClient)session.Owner;
                return new UserCredentials(_server, _sshHost, sshClient, remoteEndPoint, userName, serviceName);
            }

            bool ISshServerCallbacks.RequireSafeChannelRequests
            {
                get { return _sshHost.Settings.RequireSafeChannelRequests; }
            }

            ISshNegotiationSettings ISshServerCallbacks.GetNegotiationSettings()
            {
                return this;
            }

            string[] ISshNegotiationSettings.GetCiphers()
            {
                return _sshHost.Settings.CollectCiphers(null);
            }

            CipherParameters ISshNegotiationSettings.CreateCipherParameters(string cipher, bool isServer)
            {
                // A null cipher name yields null parameters instead of throwing.
                return cipher == null ? null : new CipherParameters(cipher, isServer, _sshHost.Settings);
            }

            string[] ISshNegotiationSettings.GetCompression(string cipher)
            {
                return _sshHost.Settings.GetCompression(cipher);
            }

            KeyExchangeAlgorithm ISshNegotiationSettings.CreateKeyExchange(string algorithm)
            {
                return KeyExchangeAlgorithm.Create(algorithm);
            }

            string[] ISshNegotiationSettings.GetMacs(string cipher)
            {
                return _sshHost.Settings.GetMacs(false, cipher);
            }

            /// <summary>
            /// Maps a MAC name to its hash, e.g. "hmac-sha2-512-256" maps to SHA256, not SHA512.
            /// Any other name returns null.
            /// </summary>
            KeyExchangeHashAlgorithm ISshNegotiationSettings.GetKeyExchangeHash(string algorithm)
            {
                switch (algorithm)
                {
                    case "hmac-sha1":
                    case "hmac-sha1-96":
                        {
                            return new KeyExchangeHashAlgorithm(HashingAlgorithmId.SHA1);
                        }
                    case "hmac-sha2-256":
                    case "hmac-sha2-512-256":
                        {
                            return new KeyExchangeHashAlgorithm(HashingAlgorithmId.SHA256);
                        }
                    case "hmac-sha2-384":
                        {
                            return new KeyExchangeHashAlgorithm(HashingAlgorithmId.SHA384);
                        }
                    case "hmac-sha2-512":
                        {
                            return new KeyExchangeHashAlgorithm(HashingAlgorithmId.SHA512);
                        }
                }
                return null;
            }

            /// <summary>
            /// The change-password method name is always listed first, and "password" is appended
            /// only when Settings allows password authentication, so the result has one or two
            /// entries.
            /// </summary>
            string[] ISshNegotiationSettings.GetAuthenticationMethods()
            {
                var sftpSettings = _sshHost.Settings;
                var methodNames = new List<string> { ChangePasswordServerAuthentication.InternalMethodName };
                if (sftpSettings.AllowPasswordAuthentication)
                {
                    methodNames.Add("password");
                }
                return methodNames.ToArray();
            }

            /// <summary>
            /// Only "password" gets a limit from Settings. Every other method returns null, meaning
            /// no per-method value from this source.
            /// </summary>
            int? ISshNegotiationSettings.GetMaxAuthenticationAttempts(string method)
            {
                if (method != "password")
                {
                    return null;
                }
                return _sshHost.Settings.MaxPasswordAuthenticationAttempts;
            }

            string[] ISshNegotiationSettings.GetHostKeyAlgorithms()
            {
                return _sshHost.Settings.GetHostKeyAlgorithms();
            }
        }
    }
}
