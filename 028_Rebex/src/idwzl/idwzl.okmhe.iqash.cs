namespace idwzl
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using Rebex;
    using Rebex.Net;
    using Rebex.Net.Servers;
    using Rebex.Net.Servers.Core;
    using Rebex.Net.Servers.Core.Server;

    /// <summary>
    /// SSH authentication implementation class.
    /// </summary>
    internal class iqash : dmmqp
    {
        private const string NoneMethod = "none";
        private const string PasswordMethod = "password";
        private const string KeyboardInteractiveMethod = "keyboard-interactive";
        private const string PublicKeyMethod = "publickey";

        private readonly FileServer server;
        private readonly ServerModuleHost moduleHost;

        private readonly ServerSession session;
        private readonly EndPoint remoteEndPoint;

        private readonly string serviceName;
        private readonly string userName;

        private bool initialized = false;
        private bool serviceSupported;

        private IList<string> allowedMethods;
        private AuthenticationMethods authenticationMethods;
        private ServerUser externalUser;

        private readonly bool trustPublicKeyQueries;
        private bool partiallyAuthenticated;
        private ServerUser authenticatedUser;
        private byte[] pendingPublicKey;
        private copzi pendingResult;

        /// <summary>
        /// SSH authentication implementation class constructor.
        /// </summary>
        public iqash(FileServer server, ServerModuleHost moduleHost, ServerSession session, EndPoint remoteEndPoint, string serviceName, string userName)
        {
            this.server = server;
            this.moduleHost = moduleHost;
            this.session = session;
            this.remoteEndPoint = remoteEndPoint;
            this.serviceName = serviceName;
            this.userName = userName;

            var settings = this.server.Settings;
            // Read once at construction, so later changes to the settings do not affect a session
            // already being authenticated.
            this.trustPublicKeyQueries = settings.wzkdd;
        }

        /// <summary>
        /// Determines available authentication methods.
        /// </summary>
        /// <returns>Awaitable object.</returns>
        public async uasit uqnia()
        {
            if (!this.initialized)
            {
                // Only the "ssh-connection" service is served; for any other service no methods
                // are set and the list reported is empty.
                this.serviceSupported = (this.serviceName == "ssh-connection");
                if (this.serviceSupported)
                {
                    // get assigned authentication information
                    var info = await cibgh.gkcfi(this.server.qicaq(this.session, this.userName), false);

                    var methods = info.skzqk;
                    var user = info.rejfn;
                    // The methods assigned to this user are masked by the methods enabled in the
                    // server SSH settings; a method is offered only when both allow it.
                    var sshMethods = (info.lghok &
                                      this.server.Settings.SshParameters.AuthenticationMethods);

                    // An external assignment overrides every other method bit: only "none" is
                    // offered, and the user already resolved by the host is kept for the session
                    // handler.
                    if ((methods & AuthenticationMethods.External) == AuthenticationMethods.External)
                    {
                        // only external authentication method can be specified
                        this.allowedMethods = new[] { NoneMethod };

                        // save user authenticated externally
                        this.externalUser = user;

                        // Marked initialized before returning so a repeated call does not query
                        // the host again.
                        this.initialized = true;
                        return;
                    }

                    // determine assigned authentication methods
                    this.allowedMethods = new List<string>();

                    // Password and keyboard-interactive both check a password, so both depend on
                    // the Password assignment and differ only in the SSH setting.
                    if ((methods & AuthenticationMethods.Password) == AuthenticationMethods.Password)
                    {
                        // authentication with password allowed
                        if ((sshMethods & SshAuthenticationMethod.Password) != 0)
                        {
                            this.allowedMethods.Add(PasswordMethod);
                        }

                        // authentication with keyboard-interactive allowed
                        if ((sshMethods & SshAuthenticationMethod.KeyboardInteractive) != 0)
                        {
                            this.allowedMethods.Add(KeyboardInteractiveMethod);
                        }
                    }

                    // authentication with publickey allowed
                    if ((methods & AuthenticationMethods.PublicKey) ==
                        AuthenticationMethods.PublicKey &&
                        (sshMethods & SshAuthenticationMethod.PublicKey) != 0)
                    {
                        // The order of additions fixes the order in which method names are
                        // reported to the client: password, keyboard-interactive, then publickey.
                        this.allowedMethods.Add(PublicKeyMethod);
                    }

                    // Reset so that methods recorded for this session start from none once the
                    // allowed list has been rebuilt.
                    this.authenticationMethods = AuthenticationMethods.None;

                    this.initialized = true;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the requested service is supported.
        /// </summary>
        bool dmmqp.ykuro()
        {
            return this.serviceSupported;
        }

        /// <summary>
        /// Gets available authentication method(s).
        /// </summary>
        /// <returns>List of authentication method(s) in SSH2 naming.</returns>
        IEnumerable<string> dmmqp.buhrh()
        {
            // allowedMethods is set only when the service is supported, so the empty list here
            // keeps callers from receiving null.
            return (this.serviceSupported) ?
                       this.allowedMethods :
                       new List<string>();
        }

        /// <summary>
        /// Gets the session handler for an externally authenticated user.
        /// </summary>
        /// <returns>Session handler, or null.</returns>
        kmcve dmmqp.ydkum()
        {
            // With an unsupported service there is no user to hand out.
            if (!this.serviceSupported)
            {
                return null;
            }

            // dispose of used objects
            this.ClearPendingPublicKey();

            var user = this.externalUser;
            // Null when the user was not assigned external sign-in, since externalUser is set only
            // on that path.
            return user != null ?
                new AuthenticatedSession(this.moduleHost, this.session, user) :
                null;
        }

        /// <summary>
        /// Clears pending public key state; no implementation is provided.
        /// </summary>
        /// <returns>Always null.</returns>
        qvnlv dmmqp.zfydj()
        {
            if (!this.serviceSupported)
            {
                return null;
            }

            // dispose of used objects
            this.ClearPendingPublicKey();

            return null;
        }

        /// <summary>
        /// Logging.
        /// </summary>
        /// <param name="level">Log level.</param>
        /// <param name="format">Log message.</param>
        /// <param name="args">Message arguments.</param>
        private void Log(LogLevel level, string format, params object[] args)
        {
            // Entries are tagged with the server type and session id so lines from concurrent
            // sessions can be told apart.
            this.server.ooyov(level, this.server.GetType(), this.session.Id, format, args);
        }

        /// <summary>
        /// Authenticates a server user with the given authentication options. 
        /// </summary>
        /// <param name="options">Authentication options.</param>
        /// <returns>Authentication result.</returns>
        private async uybxl<copzi> AuthenticateUserAsync(oqufv options)
        {
            // dispose of saved public key
            this.ClearPendingPublicKey();

            // authenticate user
            var res = await (cibgh.gkcfi(this.server.msxvm(
                this.session,
                this.userName,
                options,
                this.partiallyAuthenticated),
                            false));

            // if authentication callback is not implemented or user is not authenticated
            if (res == null)
            {
                // A null result from the host is turned into a rejection, so callers never see
                // null from this method.
                return (new copzi(null, false, null));
            }

            // authentication succeeded
            if (res.duzez != ServerUser.None)
            {
                // A user returned by an earlier sign-in step is remembered; every later step must
                // yield the same user, so a second method cannot switch the account that was
                // partly signed in.
                if (this.authenticatedUser != null)
                {
                    // check for user mismatch with previous authentication
                    if (res.duzez != this.authenticatedUser)
                    {
                        // log
                        this.Log(LogLevel.Debug,
                            "Authentication for '{0}' failed due to user mismatch.",
                            this.userName);

                        // reject authentication
                        return new copzi(null, false, null);
                    }
                }
                else
                {
                    // save user
                    this.authenticatedUser = res.duzez;
                }
            }

            // Rejections from the host (user equal to ServerUser.None) are passed through
            // unchanged and leave the remembered user as it was.
            return res;
        }

        /// <summary>
        /// Clears the saved public key and its authentication result.
        /// </summary>
        private void ClearPendingPublicKey()
        {
            // dispose of saved public key
            this.pendingPublicKey = null;
            // The stored result belongs to the stored key, so both are cleared together and never
            // left half-set.
            this.pendingResult = null;
        }

        /// <summary>
        /// Session handler for an authenticated user.
        /// </summary>
        internal class AuthenticatedSession : kmcve
        {
            private readonly ServerModuleHost moduleHost;
            private readonly ServerSession session;
            private readonly ServerUser user;

            /// <summary>
            /// Session handler constructor.
            /// </summary>
            public AuthenticatedSession(ServerModuleHost moduleHost, ServerSession session, ServerUser user)
            {
                this.moduleHost = moduleHost;
                this.session = session;
                this.user = user;
            }

            rkysm kmcve.wdyaa(string name, string argument, out string message)
            {
                // Every request is forwarded together with the signed-in user, so the host decides
                // rights per user; argument is not passed on.
                return this.moduleHost.evgrc(this.user, this.session, name, out message);
            }

            bool kmcve.ffajo(string address, int port)
            {
                // Returns the host's decision on whether this user may open a connection to the
                // given address and port.
                return this.moduleHost.ugekj(this.user, this.session, address, port);
            }

            bool kmcve.bxtde(Socket socket, out int port)
            {
                // The host receives the user and socket and reports the bound port through port.
                return this.moduleHost.etnag(this.user, this.session, socket, out port);
            }

            void kmcve.msmry(EndPoint endPoint, int port)
            {
                // Only the session is passed here; the user is not needed by this host call.
                this.moduleHost.tbeoz(this.session, endPoint, port);
            }

            bhwsd kmcve.yxjmc(Socket socket, int port)
            {
                return this.moduleHost.yhxua(this.session, socket, port);
            }

            /// <summary>
            /// Forwards the request to the module host.
            /// </summary>
            /// <param name="name">Request name.</param>
            /// <param name="value">Request value.</param>
            /// <returns>Awaitable result.</returns>
            public uybxl<quidn<fevry, rkysm>> dsgxd(string name, int value)
            {
                return this.moduleHost.yshiq(this.user, this.session, name, value);
            }

            object kmcve.pabgm()
            {
                // Exposes the signed-in user as an untyped object for callers that need to
                // identify the account.
                return this.user;
            }
        }
    }
}
