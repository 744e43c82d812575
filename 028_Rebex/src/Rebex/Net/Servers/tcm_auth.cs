/*
 * Answers SSH user-authentication attempts for one connection and user on top of a
 * ServerAuthentication parent. The constructor checks the requested service, asks the parent which
 * methods apply to the user, and trims them by the SSH module's allowed set. Each attempt then
 * ends in one of three ways: full success wrapped in an AuthenticatedUser, partial success listing
 * the remaining methods, or null. A public key found acceptable is cached, so the following signed
 * attempt with the same key skips a second lookup; other attempts clear that cache first.
 * UserSessionResolver holds a static callback that AuthenticatedUser may use to produce a token
 * before falling back to the module.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net.Servers
{
    public static class UserSessionResolver
    {
        /// <summary>
        /// Static, so a single callback is shared by every session in the process.
        /// </summary>
        private static ResolveUserFromIdentityCallback resolveUserFromIdentityCallback;

        public static ResolveUserFromIdentityCallback ResolveUserFromIdentity
        {
            get
            {
                return resolveUserFromIdentityCallback;
            }
            set
            {
                resolveUserFromIdentityCallback = value;
            }
        }

        public delegate SecurityToken ResolveUserFromIdentityCallback(UserIdentity user);
    }

    internal class SynthesizedAuthenticator : IAuthenticationModule
    {
        private readonly ServerAuthentication parent;
        private readonly ServerModule module;
        private readonly ConnectionInfo connectionInfo;
        private readonly EndPoint remoteEndPoint;
        private readonly string serviceName;
        private readonly string userName;
        /// <summary>
        /// Computed once in the constructor. When it is false, the password, public-key, GSSAPI,
        /// keyboard-interactive, password-change and preauthenticated entry points return null or
        /// false without consulting the parent.
        /// </summary>
        private readonly bool serviceSupported;
        /// <summary>
        /// Names of the methods still open. Partial-success handling removes the method just used
        /// before returning this list.
        /// </summary>
        private readonly IList<string> allowedMethods;
        private readonly UserResult gssapiResult;
        private readonly UserIdentity preauthenticatedUser;
        private readonly bool acceptAnyPublicKey;

        /// <summary>
        /// Set once any method reports partial success. It is then passed into later parent lookups
        /// as the starting value of their partial flag.
        /// </summary>
        private bool partialSuccess;
        private string hostName;
        /// <summary>
        /// Cache filled by IsPublicKeyAcceptable and consumed by AuthenticateByPublicKey. A null
        /// cachedPublicKey means the cache is empty.
        /// </summary>
        private UserIdentity cachedUser;
        private byte[] cachedPublicKey;
        private bool cachedPartialSuccess;

        private const string NoneMethod = "none";
        private const string PasswordMethod = "password";
        private const string KeyboardInteractiveMethod = "keyboard-interactive";
        private const string PublicKeyMethod = "publickey";
        private const string GssapiMethod = "gssapi-with-mic";

        public SynthesizedAuthenticator(ServerAuthentication parent, ServerModule module, ConnectionInfo connectionInfo, EndPoint remoteEndPoint, string serviceName, string userName)
        {
            this.parent = parent;
            this.module = module;
            this.connectionInfo = connectionInfo;
            this.remoteEndPoint = remoteEndPoint;
            this.serviceName = serviceName;
            this.userName = userName;
            // Must be set before GetAllowedMethods runs, because that method reads it.
            serviceSupported = IsServiceSupported(this.serviceName);
            UserIdentity user;
            allowedMethods = GetAllowedMethods(out user, out gssapiResult);
            preauthenticatedUser = user;
            // When Options is not AuthenticationOptions, acceptAnyPublicKey stays false and
            // hostName stays null, so GSSAPI falls back to the machine name.
            AuthenticationOptions options = parent.Options as AuthenticationOptions;
            if (options != null)
            {
                acceptAnyPublicKey = options.AcceptAnyPublicKey;
                hostName = options.HostName;
            }
        }

        private bool IsServiceSupported(string service)
        {
            return service == cf.cu(27136);
        }

        private IList<string> GetAllowedMethods(out UserIdentity user, out UserResult gssapiFlags)
        {
            user = null;
            gssapiFlags = 0;
            // An unsupported service yields no methods and no preauthenticated user.
            if (!serviceSupported)
            {
                return new string[0];
            }

            UserIdentity account;
            AuthenticationMethods methods;
            string login;
            UserResult result = parent.GetUserAuthenticationInfo(connectionInfo, userName, out account, out methods, out login);
            AuthenticationMethods permittedMethods = methods;
            SshServerModule sshModule = module as SshServerModule;
            if (sshModule != null)
            {
                // A method must be allowed both by the parent's per-user answer and by the SSH
                // module settings. For example, user methods PASSWORD|PUBLICKEY with a module
                // setting of PUBLICKEY leave only PUBLICKEY.
                permittedMethods &= sshModule.Settings.AllowedAuthenticationMethods;
            }

            // No-authentication short-circuits the rest. The account becomes the preauthenticated
            // user, and the result holds a single name regardless of permittedMethods.
            if ((result & UserResult.NoAuthentication) == UserResult.NoAuthentication)
            {
                user = account;
                return new string[] { cf.cu(26884) };
            }

            List<string> list = new List<string>();
            // The one password result can add up to two names, one for each of PASSWORD and
            // KEYBOARD that is permitted.
            if ((result & UserResult.PasswordAuthentication) == UserResult.PasswordAuthentication)
            {
                if ((permittedMethods & AuthenticationMethods.PASSWORD) != 0)
                {
                    list.Add(cf.cu(26956));
                }

                if ((permittedMethods & AuthenticationMethods.KEYBOARD) != 0)
                {
                    list.Add(cf.cu(26963));
                }
            }

            if ((result & UserResult.PublicKeyAuthentication) == UserResult.PublicKeyAuthentication && (permittedMethods & AuthenticationMethods.PUBLICKEY) != 0)
            {
                list.Add(cf.cu(27006));
            }

            // GSSAPI is offered only on Windows NT-family version 5 or later, and only when the
            // parent's result carries at least one of the two SSPI flags. Those flags are kept for
            // SelectGssapiMechanism.
            if ((permittedMethods & AuthenticationMethods.GSSAPI) != 0)
            {
                OperatingSystem oSVersion = Environment.OSVersion;
                if (oSVersion.Platform == PlatformID.Win32NT && oSVersion.Version.Major >= 5)
                {
                    gssapiFlags = result & (UserResult.SspiWithDomain | UserResult.SspiWithSpn);
                    if (gssapiFlags != 0)
                    {
                        list.Add(cf.cu(26990));
                    }
                }
            }

            return list;
        }

        bool IAuthenticationModule.IsAvailable()
        {
            return serviceSupported;
        }

        IList<string> IAuthenticationModule.GetMethods()
        {
            // Returns a copy, so callers cannot change the internal list.
            return new List<string>(allowedMethods);
        }

        IUserSession IAuthenticationModule.GetPreauthenticatedSession()
        {
            if (!serviceSupported)
            {
                return null;
            }

            // Every attempt other than the signed public-key step drops the cached key, so a
            // cached acceptance never carries over into a different kind of attempt.
            Cleanup();
            UserIdentity user = preauthenticatedUser;
            if (user != null)
            {
                return new AuthenticatedUser(module, connectionInfo, user);
            }

            return null;
        }

        KeyboardInteractiveSession IAuthenticationModule.StartKeyboardInteractive()
        {
            if (!serviceSupported)
            {
                return null;
            }

            Cleanup();
            // Keyboard-interactive is never started here; a supported service only clears the
            // cache.
            return null;
        }

        bool IAuthenticationModule.ChangePassword(string password, string newPassword)
        {
            if (!serviceSupported)
            {
                return false;
            }

            Cleanup();
            string login;
            return parent.ChangePassword(connectionInfo, userName, password, newPassword, out login);
        }

        private void Audit(AuditLog level, string msg, params object[] args)
        {
            parent.Audit(level, parent.GetType(), connectionInfo.SessionId, msg, args);
        }

        AuthenticationResult IAuthenticationModule.AuthenticateByPassword(string password)
        {
            if (!serviceSupported)
            {
                return null;
            }

            Cleanup();
            // The parent receives the current partial state and may set it. It works on a local
            // copy, so partialSuccess changes only when a partial result is actually returned.
            bool flag = partialSuccess;
            string login;
            UserIdentity userIdentity = parent.GetUserIdentity(connectionInfo, userName, password, null, IntPtr.Zero, ref flag, out login);
            if (userIdentity != null)
            {
                Audit(AuditLog.Info, cf.cu(24139), userName);
                return new AuthenticationResult(new AuthenticatedUser(module, connectionInfo, userIdentity));
            }

            // Both the password and keyboard-interactive names leave the list together, because
            // both came from the same password result. If no methods remain, the attempt is
            // reported as a failure.
            if (flag)
            {
                allowedMethods.Remove(cf.cu(26956));
                allowedMethods.Remove(cf.cu(26963));
                if (allowedMethods.Count > 0)
                {
                    Audit(AuditLog.Info, cf.cu(22151), userName);
                    partialSuccess = true;
                    return new AuthenticationResult(allowedMethods);
                }
            }

            Audit(AuditLog.Info, cf.cu(22185), userName);
            return null;
        }

        bool IAuthenticationModule.IsPublicKeyAcceptable(ClientPublicKey key)
        {
            if (!serviceSupported)
            {
                return false;
            }

            // Repeating the query for the key already accepted returns true without another lookup
            // or audit entry, and the cache is kept.
            byte[] publicKey = cachedPublicKey;
            if (publicKey != null && Utils.EqualsData(cachedPublicKey, key.GetPublicKeyBlob()))
            {
                return true;
            }

            Cleanup();
            // With AcceptAnyPublicKey every key passes this query, but nothing is cached. The
            // later signed attempt therefore still does a full lookup.
            if (acceptAnyPublicKey)
            {
                return true;
            }

            string login;
            bool flag = partialSuccess;
            UserIdentity userIdentity = parent.GetUserIdentity(connectionInfo, userName, null, key, IntPtr.Zero, ref flag, out login);
            // A key is acceptable when the parent returns an identity or reports only partial
            // success. The identity, flag and key blob are then cached for
            // AuthenticateByPublicKey.
            if (userIdentity != null || flag)
            {
                if (flag)
                {
                    Audit(AuditLog.Info, cf.cu(22088), userName);
                }
                else
                {
                    Audit(AuditLog.Info, cf.cu(22054), userName);
                }

                cachedPublicKey = key.GetPublicKeyBlob();
                cachedUser = userIdentity;
                cachedPartialSuccess = flag;
                return true;
            }

            Audit(AuditLog.Info, cf.cu(22185), userName);
            return false;
        }

        SspiContext IAuthenticationModule.SelectGssapiMechanism(IEnumerable<GssapiMechanism> mechanisms, out GssapiMechanism selectedMechanism)
        {
            // Walks the client's mechanisms in order and takes the first one whose matching SSPI
            // flag was kept in gssapiResult. A null input or no match leaves selectedMechanism
            // null.
            selectedMechanism = null;
            if (mechanisms == null)
            {
                return null;
            }

            SspiContextFlags contextFlags = SspiContextFlags.Confidentiality | SspiContextFlags.Integrity;
            string serverName = hostName;
            if (serverName == null)
            {
                serverName = Environment.MachineName;
            }

            foreach (GssapiMechanism mechanism in mechanisms)
            {
                if (mechanism.Oid == cf.cu(22510) && (gssapiResult & UserResult.SspiWithDomain) != 0)
                {
                    selectedMechanism = mechanism;
                    // This branch prefixes the server name; the branch below passes it unchanged.
                    return new SspiContext(cf.cu(22521), SspiCredentialUse.Inbound, SspiDataRepresentation.Native, cf.cu(22400) + serverName, contextFlags, null, null, null);
                }

                if (mechanism.Oid == cf.cu(22410) && (gssapiResult & UserResult.SspiWithSpn) != 0)
                {
                    selectedMechanism = mechanism;
                    return new SspiContext(cf.cu(22435), SspiCredentialUse.Inbound, SspiDataRepresentation.Native, serverName, contextFlags, null, null, null);
                }
            }

            return null;
        }

        AuthenticationResult IAuthenticationModule.AuthenticateByGssapi(IntPtr gssCtx)
        {
            if (!serviceSupported)
            {
                return null;
            }

            Cleanup();
            bool flag = partialSuccess;
            string login;
            UserIdentity userIdentity = parent.GetUserIdentity(connectionInfo, userName, null, null, gssCtx, ref flag, out login);
            if (userIdentity != null)
            {
                Audit(AuditLog.Info, cf.cu(24139), userName);
                return new AuthenticationResult(new AuthenticatedUser(module, connectionInfo, userIdentity));
            }

            if (flag)
            {
                // Only the GSSAPI name is removed. The remaining methods are returned only if at
                // least one is left.
                allowedMethods.Remove(cf.cu(26990));
                if (allowedMethods.Count > 0)
                {
                    Audit(AuditLog.Info, cf.cu(22151), userName);
                    partialSuccess = true;
                    return new AuthenticationResult(allowedMethods);
                }
            }

            Audit(AuditLog.Info, cf.cu(22185), userName);
            return null;
        }

        AuthenticationResult IAuthenticationModule.AuthenticateByPublicKey(ClientPublicKey key, byte[] signedData, byte[] signature, string algorithm)
        {
            if (!serviceSupported)
            {
                return null;
            }

            // wasDisabled carries the partial-success flag, taken either from the cache or from
            // the parent lookup.
            bool found = false;
            bool wasDisabled = false;
            UserIdentity userIdentity = null;
            if (cachedPublicKey != null)
            {
                // A cached entry for a different key is discarded. The cache is cleared in either
                // case, so it is used at most once.
                if (Utils.EqualsData(cachedPublicKey, key.GetPublicKeyBlob()))
                {
                    found = true;
                    userIdentity = cachedUser;
                    wasDisabled = cachedPartialSuccess;
                }

                Cleanup();
            }

            if (!found)
            {
                wasDisabled = partialSuccess;
                string login;
                userIdentity = parent.GetUserIdentity(connectionInfo, userName, null, key, IntPtr.Zero, ref wasDisabled, out login);
            }

            if (userIdentity != null || wasDisabled)
            {
                // The signature is checked only after the key is known to be acceptable. A bad
                // signature fails even when the lookup gave only partial success.
                if (!key.VerifyData(signedData, signature, algorithm))
                {
                    Audit(AuditLog.Info, cf.cu(22446), userName);
                    return null;
                }

                if (userIdentity != null)
                {
                    Audit(AuditLog.Info, cf.cu(24139), userName);
                    return new AuthenticationResult(new AuthenticatedUser(module, connectionInfo, userIdentity));
                }

                // Partial success with a verified signature removes the public-key name and
                // returns the rest, or fails if none are left.
                allowedMethods.Remove(cf.cu(27006));
                if (allowedMethods.Count > 0)
                {
                    Audit(AuditLog.Info, cf.cu(22151), userName);
                    partialSuccess = true;
                    return new AuthenticationResult(allowedMethods);
                }
            }

            Audit(AuditLog.Info, cf.cu(22185), userName);
            return null;
        }

        private void Cleanup()
        {
            cachedPublicKey = null;
            cachedUser = null;
            cachedPartialSuccess = false;
        }

        internal class AuthenticatedUser : IUserSession
        {
            private readonly ServerModule module;

            private readonly ConnectionInfo connectionInfo;

            private readonly UserIdentity user;

            public AuthenticatedUser(ServerModule module, ConnectionInfo connectionInfo, UserIdentity user)
            {
                this.module = module;
                this.connectionInfo = connectionInfo;
                this.user = user;
            }

            /// <summary>
            /// A session type or client version with the given prefix sends the request straight to
            /// the module. Otherwise, a request with no command first asks the static resolver for
            /// a token. A null resolver or a null token falls through to module.OpenSession.
            /// </summary>
            SecurityToken IUserSession.OpenSession(string command, string type, out string message)
            {
                bool handledByModule;
                if (type != null && type.StartsWith(cf.cu(22372), StringComparison.Ordinal))
                {
                    handledByModule = true;
                }
                else
                {
                    string clientVersion = connectionInfo.ClientVersion;
                    handledByModule = clientVersion != null && clientVersion.StartsWith(cf.cu(31043), StringComparison.Ordinal);
                }

                if (!handledByModule && command == null)
                {
                    UserSessionResolver.ResolveUserFromIdentityCallback resolver = UserSessionResolver.ResolveUserFromIdentity;
                    if (resolver != null)
                    {
                        SecurityToken token = resolver(user);
                        if (token != null)
                        {
                            message = null;
                            return token;
                        }
                    }
                }

                return module.OpenSession(user, connectionInfo, command, out message);
            }

            bool IUserSession.CanForward(string host, int port)
            {
                return module.CanForward(user, connectionInfo, host, port);
            }

            bool IUserSession.TryBind(Socket socket, out int port)
            {
                return module.TryBind(user, connectionInfo, socket, out port);
            }

            ForwardingChannel IUserSession.Accept(Socket socket, int port)
            {
                return module.Accept(connectionInfo, socket, port);
            }

            bool IUserSession.Connect(string host, int port, Action<SecurityToken> handler)
            {
                return module.Connect(user, connectionInfo, host, port, handler);
            }

            object IUserSession.GetUser()
            {
                return user;
            }
        }
    }
}
