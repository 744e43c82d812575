/*
 * Hosts SSH subsystem modules for a server and runs each accepted connection as an SSH session.
 * Modules are registered by subsystem name, and channel requests are routed to the matching
 * module: a named subsystem, the "shell" default, or "tunneling" for forwarding. OnAccepted
 * reserves a session id under a lock, builds an SSH connection from the server settings and starts
 * it. OnConnectionClosed removes the session and reports how it ended. The nested SshHandler
 * answers each connection's negotiation queries from the current SshParameters, the Diffie-Hellman
 * cache and the server's host keys, and HostKeySigner pairs a chosen key with an algorithm name.
 */
namespace aymjo
{
    using Rebex;
    using Rebex.Net;
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Net.Servers;
    using Rebex.Net.Servers.Core;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using CertificateKeyAlgorithm = Rebex.Security.Certificates.KeyAlgorithm;
    using SshException = Rebex.Net.Protocols.Ssh.SshException;

    internal class juczx : ServerModuleHost
    {
        /// <summary>
        /// Guards sessions and lastSessionId; the accept, close and snapshot paths all lock on it.
        /// </summary>
        private readonly object syncRoot;
        private readonly Server server;
        private readonly Type serverType;
        /// <summary>
        /// Read once from the server at construction and handed to every new connection.
        /// </summary>
        private readonly int connectionOptions;
        /// <summary>
        /// Last id handed out; new ids wrap within 20 bits.
        /// </summary>
        private int lastSessionId;
        private SshParameters sshParameters;
        /// <summary>
        /// The constructor leaves this null, so it stays null until wpotc is assigned; the setter
        /// never stores null.
        /// </summary>
        private DiffieHellmanParametersCache dhParametersCache;
        /// <summary>
        /// Maps session id to session; a null value marks an id that is reserved while its
        /// connection is still being built.
        /// </summary>
        private readonly Dictionary<int, ServerSession> sessions;
        /// <summary>
        /// One handler instance serves every connection of this host.
        /// </summary>
        private readonly juczx.SshHandler handler;
        /// <summary>
        /// Keyed by SubsystemName, so at most one module can be bound per name.
        /// </summary>
        private readonly Dictionary<string, SshSubsystemModule> subsystems;

        public juczx(Server server) : base(server)
        {
            this.syncRoot = new object();
            this.server = server;
            this.serverType = this.server.GetType();
            this.connectionOptions = this.server.ltonx;
            this.sessions = new Dictionary<int, ServerSession>();
            this.sshParameters = new SshParameters();
            this.handler = new juczx.SshHandler(server, this);
            this.subsystems = new Dictionary<string, SshSubsystemModule>();
        }

        /// <summary>
        /// Accepts only SshSubsystemModule instances and refuses a second module whose name is
        /// already bound. The name is recorded before the base class registers the module.
        /// </summary>
        protected internal override void Add(ServerModule module)
        {
            SshSubsystemModule subsystem = module as SshSubsystemModule;
            if (subsystem == null)
            {
                throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");
            }
            if (this.subsystems.ContainsKey(subsystem.SubsystemName))
            {
                throw new InvalidOperationException("Module of same kind is already bound.");
            }
            this.subsystems.Add(subsystem.SubsystemName, subsystem);
            base.Add(module);
        }

        /// <summary>
        /// The name entry is dropped only when the base class reports that the module was removed,
        /// so the cast applies only to modules that Add accepted.
        /// </summary>
        protected internal override bool Remove(ServerModule module)
        {
            bool removed = base.Remove(module);
            if (removed)
            {
                this.subsystems.Remove(((SshSubsystemModule) module).SubsystemName);
            }
            return removed;
        }

        /// <summary>
        /// Resolves a channel's subsystem request to a bound module and lets the module build the
        /// channel object through lyvjs. It returns null with errorMessage set when the name isn't
        /// bound or the module returns null. On success errorMessage is null.
        /// </summary>
        internal override acacl eyhie(ServerUser user, ServerSession session, string subsystemName, out string errorMessage)
        {
            // A request with no name is treated as "shell", so whatever module is bound under that
            // name handles it.
            if (subsystemName == null)
            {
                subsystemName = "shell";
            }
            acacl result = null;
            SshSubsystemModule module;
            this.subsystems.TryGetValue(subsystemName, out module);
            if (module != null)
            {
                nkhtm context = new nkhtm(this.server, module, this, session, user);
                this.server.oucpt(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
                {
                    module.GetType().Name,
                    context.acxms
                });
                result = module.lyvjs(context, out errorMessage);
            }
            else
            {
                errorMessage = "The '" + subsystemName + "' subsystem is not enabled.";
            }
            // Covers both failure paths: an unbound name already has its message, while a module
            // that returned null without one gets the generic "Unable to initialize" text.
            if (result == null)
            {
                if (errorMessage == null)
                {
                    errorMessage = "Unable to initialize '" + subsystemName + "' subsystem.";
                }
                this.server.oucpt(LogLevel.Debug, this.serverType, session.Id, "Rejected '{0}' subsystem.", new object[]
                {
                    subsystemName
                });
                return result;
            }
            // Clears any message the module may have set alongside a non-null result.
            errorMessage = null;
            return result;
        }

        /// <summary>
        /// A reverse tunneling request passes this gate only when all three checks hold: a
        /// TunnelingModule is bound under "tunneling", the settings are FileServerSettings, and
        /// EnableReverseTunneling is on. glaxo.xxjev then makes the final decision.
        /// </summary>
        internal override bool iwvfo(ServerUser user, ServerSession session, string address, int port)
        {
            SshSubsystemModule module;
            this.subsystems.TryGetValue("tunneling", out module);
            if (!(module is TunnelingModule))
            {
                return false;
            }
            FileServerSettings settings = this.server.Settings as FileServerSettings;
            if (settings == null)
            {
                return false;
            }
            if (!settings.EnableReverseTunneling)
            {
                return false;
            }
            return glaxo.xxjev(this.server, user, session, address, port);
        }

        /// <summary>
        /// channelId is 0 whenever the result is false. A new id from nkhtm.tpuhl is taken only
        /// after glaxo.klwye accepts the socket.
        /// </summary>
        internal override bool rhdji(ServerUser user, ServerSession session, Socket socket, out int channelId)
        {
            channelId = 0;
            SshSubsystemModule module;
            this.subsystems.TryGetValue("tunneling", out module);
            if (!(module is TunnelingModule))
            {
                return false;
            }
            if (!glaxo.klwye(this.server, user, session, socket))
            {
                return false;
            }
            channelId = nkhtm.tpuhl();
            return true;
        }

        /// <summary>
        /// Wraps an already accepted socket as a "forwarded-tcpip" channel with the given id.
        /// Returns null when no TunnelingModule is bound.
        /// </summary>
        internal override xtdvm nlyqm(ServerSession session, Socket socket, int channelId)
        {
            SshSubsystemModule module;
            this.subsystems.TryGetValue("tunneling", out module);
            if (!(module is TunnelingModule))
            {
                return null;
            }
            this.server.oucpt(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
            {
                module.GetType().Name,
                channelId
            });
            return new xtdvm("forwarded-tcpip", socket, channelId, this.server.LogWriter);
        }

        /// <summary>
        /// For a forwarding request, allocates a channel id and hands the rest to glaxo.wxwjq
        /// together with the callback. Without a TunnelingModule it reports the rejection with the
        /// address and port and returns false.
        /// </summary>
        internal override bool hbgxw(ServerUser user, ServerSession session, string address, int port, Action<acacl> callback)
        {
            SshSubsystemModule module;
            this.subsystems.TryGetValue("tunneling", out module);
            if (module is TunnelingModule)
            {
                int channelId = nkhtm.tpuhl();
                this.server.oucpt(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
                {
                    module.GetType().Name,
                    channelId
                });
                return glaxo.wxwjq(this.server, user, session, channelId, address, port, callback);
            }
            this.server.oucpt(LogLevel.Debug, this.serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", new object[]
            {
                address,
                port
            });
            return false;
        }

        /// <summary>
        /// Closes every session in a snapshot taken by olzia. Because the loop walks a copy,
        /// entries removed from the dictionary while sessions close do not disturb it.
        /// </summary>
        internal override void bjamj()
        {
            using (IEnumerator<ServerSession> enumerator = this.olzia().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Close();
                }
            }
        }

        /// <summary>
        /// Handles one accepted socket in two phases. The first phase reserves an id and builds the
        /// session; a failure there drops the reservation and returns. The second phase starts the
        /// connection; a failure there drops the session and reports the error.
        /// </summary>
        protected internal override void OnAccepted(Socket socket)
        {
            prncq connection;
            ServerSession session;
            // Stays -1 if the failure happens before an id is reserved. Real ids are masked to
            // non-negative values, so Remove(-1) in the catch removes nothing.
            int sessionId = -1;
            EndPoint remoteEndPoint;
            object context;
            string reason;
            try
            {
                remoteEndPoint = socket.RemoteEndPoint;
                this.server.fgjap(LogLevel.Debug, "Accepted connection from {0}.", new object[]
                {
                    remoteEndPoint
                });
                // jizxr can refuse the endpoint pair, in which case the socket is closed before
                // any id is reserved. The context it returns is later stored on the session.
                if (!this.server.jizxr(remoteEndPoint, socket.LocalEndPoint, out context, out reason))
                {
                    this.server.fgjap(LogLevel.Debug, "Rejecting connection from {0}.", new object[]
                    {
                        remoteEndPoint
                    });
                    socket.Close();
                    return;
                }
                lock (this.syncRoot)
                {
                    do
                    {
                        // Ids run up to 0xFFFFF (1048575) and then wrap to 0, and ids still in the
                        // dictionary are skipped. Example: a last id of 0xFFFFF gives (0xFFFFF +
                        // 1) & 0xFFFFF = 0, which is used if 0 is free.
                        this.lastSessionId = (this.lastSessionId + 1) & 0xFFFFF;
                    }
                    while (this.sessions.ContainsKey(this.lastSessionId));
                    sessionId = this.lastSessionId;
                    // The null entry reserves the id before the lock is released, so a concurrent
                    // accept cannot pick the same id. olzia skips such entries.
                    this.sessions.Add(sessionId, null);
                }
                connection = this.fkazi(socket, sessionId);
                if (connection == null)
                {
                    throw new NotSupportedException("Unsupported protocol.");
                }
                session = new ServerSession(connection);
                session.Context = context;
                // Attached before the connection starts, because OnConnectionClosed and
                // SshHandler.syhpa read the session back from mxxdz.
                connection.mxxdz = session;
                lock (this.syncRoot)
                {
                    // Replaces the null reservation with the real session under the same lock.
                    this.sessions[sessionId] = session;
                }
            }
            catch (Exception ex)
            {
                this.server.fgjap(LogLevel.Info, "Error while initializing session: {0}", new object[]
                {
                    ex
                });
                lock (this.syncRoot)
                {
                    this.sessions.Remove(sessionId);
                }
                return;
            }
            try
            {
                this.server.oucpt(LogLevel.Info, this.serverType, sessionId, "Started on connection from {0}.", new object[]
                {
                    remoteEndPoint
                });
                connection.idcrs = this.server.LogWriter;
                // Subscribed before cfwlh starts the connection, so any close raised from then on
                // reaches OnConnectionClosed.
                connection.ypltc += new EventHandler<iabuw<Exception>>(this.OnConnectionClosed);
                connection.cfwlh();
            }
            catch (Exception ex)
            {
                // Removing the entry here also makes a later OnConnectionClosed for this id return
                // early, so the failure is not reported twice.
                lock (this.syncRoot)
                {
                    this.sessions.Remove(sessionId);
                }
                SocketException socketError = ex as SocketException;
                // Non-socket exceptions get code 0 and go to the general report; only aborted or
                // reset connections get the short "aborted by client" message.
                int errorCode = (socketError == null) ? 0 : pirap.aarju(socketError);
                if (errorCode == (int) SocketError.ConnectionAborted || errorCode == (int) SocketError.ConnectionReset)
                {
                    this.server.oucpt(LogLevel.Info, this.serverType, sessionId, "Connection from {0} aborted by client before negotiation.", new object[]
                    {
                        remoteEndPoint
                    });
                }
                else
                {
                    this.server.mdxlo(session, this.serverType, ex);
                }
            }
        }

        /// <summary>
        /// Handles the end of a connection. Only the call that actually removes the session id
        /// continues, so each id is reported closed at most once, and never after the accept path
        /// has already dropped it.
        /// </summary>
        private void OnConnectionClosed(object sender, iabuw<Exception> e)
        {
            prncq connection = (prncq) sender;
            ServerSession session = (ServerSession) connection.mxxdz;
            int sessionId = connection.oynun;
            lock (this.syncRoot)
            {
                if (!this.sessions.Remove(sessionId))
                {
                    return;
                }
            }
            Exception error = e.rdnio;
            SshException sshError = error as SshException;
            // A close with no exception skips error reporting. An SshException flagged IsSafe is
            // not passed on; every other exception is.
            if (error != null)
            {
                if (sshError == null || !sshError.IsSafe)
                {
                    this.server.mdxlo(session, this.serverType, e.rdnio);
                }
            }
            this.server.oucpt(LogLevel.Info, this.serverType, sessionId, "Closed connection from {0}.", new object[]
            {
                session.ClientEndPoint
            });
            // Final notification to the server, made after the session has left the dictionary.
            this.server.siffk(session);
        }

        /// <summary>
        /// Builds the SSH connection around the shared handler. It copies the banner, limits and
        /// keep-alive settings from the server's Settings, and the ptxbw output from the
        /// SshParameters, as they stand at accept time.
        /// </summary>
        private prncq fkazi(Socket socket, int sessionId)
        {
            return new zssxx(socket, this.serverType, this.connectionOptions, sessionId, this.handler)
            {
                firqc = this.server.Settings.Banner,
                icons = this.sshParameters.ptxbw(),
                dzupc = this.server.Settings.MaxAuthenticationAttempts,
                jvgve = this.server.Settings.MaxSessionTransferredBytes,
                udkco = this.server.Settings.MaxSessionDuration,
                ugsja = this.server.Settings.MaxIdleDuration,
                itzqe = this.server.Settings.MaxAuthenticationDuration,
                isagp = this.server.Settings.IgnoreKeepAlive,
                lqmnn = this.server.Settings.KeepAlivePeriod,
                ckqlq = this.server.Settings.qspgx,
                pskps = this.server.Settings.dfovj
            };
        }

        /// <summary>
        /// Finds the first key in server.Keys that matches a host key algorithm, or returns null.
        /// The Certificate flag chooses between plain keys, matched on their own KeyAlgorithm, and
        /// certificate-bearing keys, matched on the certificate's algorithm and, for ECDSA, its
        /// curve. Example: ECDsaNistP256|Certificate has its flag cleared, and only a key whose
        /// ECDSA certificate reports curve "1.2.840.10045.3.1.7" can match.
        /// </summary>
        private SshPrivateKey gehye(SshHostKeyAlgorithm algorithm)
        {
            bool useCertificate = (algorithm & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;
            // The flag is cleared so the remaining bits compare directly with the plain algorithm
            // values.
            algorithm &= ~SshHostKeyAlgorithm.Certificate;
            using (IEnumerator<SshPrivateKey> enumerator = this.server.Keys.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SshPrivateKey current = enumerator.Current;
                    Certificate certificate = current.Certificate;
                    if (certificate == null)
                    {
                        if (!useCertificate && ((SshPublicKey) current).KeyAlgorithm == algorithm)
                        {
                            return current;
                        }
                    }
                    else if (useCertificate)
                    {
                        // Certificates of any algorithm not listed here never match.
                        switch (certificate.KeyAlgorithm)
                        {
                            case CertificateKeyAlgorithm.RSA:
                                if (algorithm == SshHostKeyAlgorithm.RSA)
                                {
                                    return current;
                                }
                                break;

                            case CertificateKeyAlgorithm.ECDsa:
                                // Each curve string is paired with one ECDsaNistP value exactly as
                                // these branches show; any other curve matches nothing.
                                string curve = certificate.imvrw();
                                if (curve == "1.2.840.10045.3.1.7")
                                {
                                    if (algorithm == SshHostKeyAlgorithm.ECDsaNistP256)
                                    {
                                        return current;
                                    }
                                }
                                else if (curve == "1.3.132.0.34")
                                {
                                    if (algorithm == SshHostKeyAlgorithm.ECDsaNistP384)
                                    {
                                        return current;
                                    }
                                }
                                else if (curve == "1.3.132.0.35")
                                {
                                    if (algorithm == SshHostKeyAlgorithm.ECDsaNistP521)
                                    {
                                        return current;
                                    }
                                }
                                break;

                            case CertificateKeyAlgorithm.DSA:
                                if (algorithm == SshHostKeyAlgorithm.DSS)
                                {
                                    return current;
                                }
                                break;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Assigning null installs a fresh default cache, so after any assignment the getter never
        /// returns null.
        /// </summary>
        internal DiffieHellmanParametersCache wpotc
        {
            get
            {
                return this.dhParametersCache;
            }
            set
            {
                DiffieHellmanParametersCache cache = value;
                if (value == null)
                {
                    cache = new DiffieHellmanParametersCache();
                }
                this.dhParametersCache = cache;
            }
        }

        /// <summary>
        /// Starts as a default SshParameters and, like wpotc, replaces null with a new default.
        /// SshHandler reads this property on every query, so a new value applies to later
        /// negotiations.
        /// </summary>
        internal SshParameters ovkkx
        {
            get
            {
                return this.sshParameters;
            }
            set
            {
                SshParameters parameters = value;
                if (value == null)
                {
                    parameters = new SshParameters();
                }
                this.sshParameters = parameters;
            }
        }

        /// <summary>
        /// Returns a copy built under the lock that leaves out ids reserved but not yet filled, so
        /// callers can iterate without holding syncRoot.
        /// </summary>
        internal override IEnumerable<ServerSession> olzia()
        {
            List<ServerSession> list = new List<ServerSession>();
            lock (this.syncRoot)
            {
                foreach (ServerSession session in this.sessions.Values)
                {
                    if (session != null)
                    {
                        list.Add(session);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Binds a host key to the algorithm name negotiated for it, so the public key blob from
        /// cidau and the signature from dhcvx are both produced for that same name.
        /// </summary>
        private class HostKeySigner : wiqmm
        {
            private readonly SshPrivateKey privateKey;
            private readonly string algorithmName;

            public HostKeySigner(SshPrivateKey privateKey, string algorithmName)
            {
                this.privateKey = privateKey;
                this.algorithmName = algorithmName;
            }

            public byte[] cidau()
            {
                return ((SshPublicKey) this.privateKey).uvuxx(this.algorithmName);
            }

            public byte[] dhcvx(byte[] data)
            {
                return this.privateKey.rrgyp(data, this.algorithmName, false);
            }
        }

        /// <summary>
        /// Answers a connection's negotiation queries. The same object serves as slkcy and, through
        /// nsdww, as rqaai, and each method reads host.ovkkx at call time rather than keeping a
        /// copy.
        /// </summary>
        private class SshHandler : slkcy, rqaai
        {
            /// <summary>
            /// A cast value used only for the "ecdsa-sha2-1.3.132.0.10" name in FindHostKey.
            /// </summary>
            private const SshHostKeyAlgorithm Secp256K1HostKeyAlgorithm = (SshHostKeyAlgorithm) 128;

            private readonly Server server;
            private readonly juczx host;

            public SshHandler(Server server, juczx host)
            {
                this.server = server;
                this.host = host;
            }

            /// <summary>
            /// Rejects sizes below MinimumDiffieHellmanKeySize, returning false and default
            /// parameters; otherwise it takes the parameters from the cache. Example: with a
            /// minimum of 2048, a request for 1024 returns false.
            /// </summary>
            bool rqaai.undzd(int keySize, out DiffieHellmanParameters parameters)
            {
                SshParameters sshParameters = this.host.ovkkx;
                if (keySize < sshParameters.MinimumDiffieHellmanKeySize)
                {
                    parameters = default(DiffieHellmanParameters);
                    return false;
                }
                parameters = this.host.wpotc.GetDiffieHellmanParameters(keySize);
                return true;
            }

            /// <summary>
            /// Asks the cache only for sizes at or above the same minimum that undzd enforces.
            /// </summary>
            int[] rqaai.ifxke()
            {
                return this.host.wpotc.GetSupportedKeySizes(this.host.ovkkx.MinimumDiffieHellmanKeySize);
            }

            /// <summary>
            /// Collects the host key algorithms the server can offer as two flag sets, one for
            /// plain keys and one for certificate-bearing keys, and lets dxhzx turn them into
            /// names. A key with a certificate never adds to plainKeys.
            /// </summary>
            string[] rqaai.ajner()
            {
                SshParameters parameters = this.host.ovkkx;
                SshHostKeyAlgorithm plainKeys = 0;
                SshHostKeyAlgorithm certificateKeys = 0;
                int rsaKeySize = 0;
                using (IEnumerator<SshPrivateKey> enumerator = this.server.Keys.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SshPrivateKey current = enumerator.Current;
                        Certificate certificate = current.Certificate;
                        if (certificate == null)
                        {
                            plainKeys |= ((SshPublicKey) current).KeyAlgorithm;
                            continue;
                        }
                        switch (certificate.KeyAlgorithm)
                        {
                            case CertificateKeyAlgorithm.RSA:
                                certificateKeys |= SshHostKeyAlgorithm.RSA;
                                // Overwritten for each RSA certificate, so the size passed on is
                                // that of the last such key in server.Keys.
                                rsaKeySize = certificate.GetKeySize();
                                break;

                            case CertificateKeyAlgorithm.ECDsa:
                                // Uses a different curve lookup than gehye; a curve not listed
                                // here adds no flag.
                                string curve = wbuva.qtior(certificate.pjdxu());
                                if (curve == "1.2.840.10045.3.1.7")
                                {
                                    certificateKeys |= SshHostKeyAlgorithm.ECDsaNistP256;
                                }
                                else if (curve == "1.3.132.0.34")
                                {
                                    certificateKeys |= SshHostKeyAlgorithm.ECDsaNistP384;
                                }
                                else if (curve == "1.3.132.0.35")
                                {
                                    certificateKeys |= SshHostKeyAlgorithm.ECDsaNistP521;
                                }
                                break;

                            case CertificateKeyAlgorithm.DSA:
                                certificateKeys |= SshHostKeyAlgorithm.DSS;
                                break;
                        }
                    }
                }
                return parameters.dxhzx(plainKeys, certificateKeys, rsaKeySize);
            }

            /// <summary>
            /// Pairs the key that FindHostKey selects for the name with that same name.
            /// </summary>
            wiqmm rqaai.ntqpq(string algorithmName)
            {
                return new juczx.HostKeySigner(this.FindHostKey(algorithmName), algorithmName);
            }

            /// <summary>
            /// Maps a host key algorithm name to the flag value gehye searches for. The several RSA
            /// signature names share one RSA key, and the x509v3 names add the Certificate flag so
            /// that only certificate-bearing keys qualify.
            /// </summary>
            private SshPrivateKey FindHostKey(string algorithmName)
            {
                switch (algorithmName)
                {
                    case "rsa-sha2-512":
                    case "rsa-sha2-256":
                    case "ssh-rsa-sha256@ssh.com":
                    case "ssh-rsa":
                        return this.host.gehye(SshHostKeyAlgorithm.RSA);

                    case "ssh-dss":
                        return this.host.gehye(SshHostKeyAlgorithm.DSS);

                    case "x509v3-sign-rsa":
                    case "x509v3-sign-rsa-sha256@ssh.com":
                    case "x509v3-rsa2048-sha256":
                        return this.host.gehye(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);

                    case "x509v3-ecdsa-sha2-nistp256":
                        return this.host.gehye(SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate);

                    case "x509v3-ecdsa-sha2-nistp384":
                        return this.host.gehye(SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate);

                    case "x509v3-ecdsa-sha2-nistp521":
                        return this.host.gehye(SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate);

                    case "x509v3-sign-dss":
                        return this.host.gehye(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);

                    case "ssh-ed25519":
                        return this.host.gehye(SshHostKeyAlgorithm.ED25519);

                    case "ecdsa-sha2-nistp256":
                        return this.host.gehye(SshHostKeyAlgorithm.ECDsaNistP256);

                    case "ecdsa-sha2-nistp384":
                        return this.host.gehye(SshHostKeyAlgorithm.ECDsaNistP384);

                    case "ecdsa-sha2-nistp521":
                        return this.host.gehye(SshHostKeyAlgorithm.ECDsaNistP521);

                    case "ecdsa-sha2-1.3.132.0.10":
                        return this.host.gehye(Secp256K1HostKeyAlgorithm);

                    default:
                        return null;
                }
            }

            /// <summary>
            /// Reads the session attached in OnAccepted and builds an atgbz for it with the client
            /// and server version strings.
            /// </summary>
            buyua slkcy.syhpa(prncq connection, EndPoint endPoint, string clientVersion, string serverVersion)
            {
                ServerSession session = (ServerSession) connection.mxxdz;
                return new atgbz(this.server, this.host, session, endPoint, clientVersion, serverVersion);
            }

            bool slkcy.sfoaz
            {
                get
                {
                    return this.host.ovkkx.UseStrictKeyExchange;
                }
            }

            /// <summary>
            /// Returns the handler itself, since it also implements rqaai.
            /// </summary>
            rqaai slkcy.nsdww()
            {
                return this;
            }

            string[] rqaai.enfam()
            {
                return this.host.ovkkx.eqsme(null);
            }

            /// <summary>
            /// A null name yields null; otherwise a new bccie is built with the current parameters.
            /// </summary>
            bccie rqaai.rmysp(string algorithmName, bool isServer)
            {
                if (algorithmName == null)
                {
                    return null;
                }
                SshParameters parameters = this.host.ovkkx;
                return new bccie(algorithmName, isServer, parameters);
            }

            string[] rqaai.qrmlq(string algorithmName)
            {
                return this.host.ovkkx.tszcf(algorithmName);
            }

            uswzo rqaai.aupne(string algorithmName)
            {
                return uswzo.rnzis(algorithmName);
            }

            string[] rqaai.tmtdx(string algorithmName)
            {
                return this.host.ovkkx.ghsbh(false, algorithmName);
            }

            /// <summary>
            /// Maps a key exchange name to its hash: SHA-1 for the listed sha1 names, and SHA-256,
            /// SHA-384 or SHA-512 by name suffix and curve. Any unlisted name returns null.
            /// </summary>
            HashingAlgorithm rqaai.fwauy(string algorithmName)
            {
                HashingAlgorithmId id;
                switch (algorithmName)
                {
                    case "diffie-hellman-group1-sha1":
                    case "diffie-hellman-group14-sha1":
                    case "diffie-hellman-group-exchange-sha1":
                        id = HashingAlgorithmId.SHA1;
                        break;

                    case "ecdh-sha2-nistp256":
                    case "ecdh-sha2-1.3.132.0.10":
                    case "curve25519-sha256":
                    case "curve25519-sha256@libssh.org":
                    case "diffie-hellman-group-exchange-sha256":
                    case "diffie-hellman-group14-sha256":
                        id = HashingAlgorithmId.SHA256;
                        break;

                    case "ecdh-sha2-nistp384":
                        id = HashingAlgorithmId.SHA384;
                        break;

                    case "ecdh-sha2-nistp521":
                    case "diffie-hellman-group15-sha512":
                    case "diffie-hellman-group16-sha512":
                    case "diffie-hellman-group17-sha512":
                    case "diffie-hellman-group18-sha512":
                        id = HashingAlgorithmId.SHA512;
                        break;

                    default:
                        return null;
                }
                return new HashingAlgorithm(id);
            }

            /// <summary>
            /// "none" is always offered first; "zlib" follows only when Compression is on.
            /// </summary>
            string[] rqaai.mlova()
            {
                SshParameters parameters = this.host.ovkkx;
                List<string> list = new List<string>();
                list.Add("none");
                if (parameters.Compression)
                {
                    list.Add("zlib");
                }
                return list.ToArray();
            }

            /// <summary>
            /// A level applies only to "zlib" and comes from the current parameters; every other
            /// name gets null.
            /// </summary>
            int? rqaai.zbcvx(string algorithmName)
            {
                if (algorithmName != "zlib")
                {
                    return new int?();
                }
                return new int?(this.host.ovkkx.CompressionLevel);
            }

            string[] rqaai.qocex()
            {
                return this.host.ovkkx.bfjii();
            }
        }
    }
}
