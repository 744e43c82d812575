/*
 * Decides how a client may authenticate for one SSH session and user name, and carries out each
 * attempt by asking the owning server. The constructor fixes the method list once: empty for
 * services other than "ssh-connection", just "none" for an externally authenticated user,
 * otherwise the password, keyboard-interactive and publickey methods that both the server and the
 * SSH module enable. Public-key sign-in takes two steps: a query whose server answer is cached as
 * a pending key, then a signed request that reuses that answer for the same key. A full success
 * yields a kbcyu handler bound to the user; a partial one removes the used methods and returns the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace wvwnv
{
    internal class ucrec : qcgil
    {
        private const string NoneMethod = "none";

        private const string PasswordMethod = "password";

        private const string KeyboardInteractiveMethod = "keyboard-interactive";

        private const string PublicKeyMethod = "publickey";

        private readonly Server server;

        private readonly ServerModuleHost module;

        private readonly ServerSession session;

        private readonly EndPoint endPoint;

        private readonly string serviceName;

        private readonly string userName;

        private readonly bool isServiceSupported;

        /// <summary>
        /// Mutable: partial successes remove entries from it, while wrldh hands out copies.
        /// </summary>
        private readonly IList<string> methods;

        private readonly AuthenticationMethods allowedMethods;

        private readonly ServerUser externalUser;

        /// <summary>
        /// Read from FileServerSettings when the server uses them; when true, a public-key query is
        /// accepted without asking the server, leaving the check to the signed request.
        /// </summary>
        private readonly bool skipKeyQueryCheck;

        /// <summary>
        /// Set after a partial success and passed into later server checks, so the server knows an
        /// earlier method already succeeded.
        /// </summary>
        private bool partiallyAuthenticated;

        private ServerUser pendingUser;

        /// <summary>
        /// Public key bytes from the last accepted query; pendingUser and pendingPartial hold the
        /// server's answer for that key until ClearPendingKey.
        /// </summary>
        private byte[] pendingKey;

        private bool pendingPartial;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="server">The <see cref="T:Rebex.Net.Servers.Core.Server"/> object that owns the session.</param>
        /// <param name="module"><see cref="T:Rebex.Net.Servers.Core.ServerModuleHost"/> for this session.</param>
        /// <param name="session">The server session.</param>
        /// <param name="endPoint">The session's end point.</param>
        /// <param name="serviceName">Requested service name.</param>
        /// <param name="username">The user name requested by the client.</param>
        public ucrec(Server server, ServerModuleHost module, ServerSession session, EndPoint endPoint, string serviceName, string username)
        {
            this.server = server;
            this.module = module;
            this.session = session;
            this.endPoint = endPoint;
            this.serviceName = serviceName;
            userName = username;
            isServiceSupported = IsSupportedService(this.serviceName);
            ServerUser user;
            methods = GetAuthenticationMethods(out user, out allowedMethods);
            externalUser = user;
            FileServerSettings settings = this.server.Settings as FileServerSettings;
            if (settings != null)
            {
                skipKeyQueryCheck = settings.hhsag;
            }
        }

        private bool IsSupportedService(string name)
        {
            return serviceName == "ssh-connection";
        }

        private IList<string> GetAuthenticationMethods(out ServerUser user, out AuthenticationMethods authenticationMethods)
        {
            user = null;
            authenticationMethods = AuthenticationMethods.None;
            if (!isServiceSupported)
            {
                return new string[0];
            }

            ServerUser externalCandidate;
            SshAuthenticationMethod sshMethods;
            string message;
            // wmgoc reports what the user may use and which SSH methods are offered; if the module
            // is an omxjs, its configured methods are intersected in, so a method must be enabled
            // in both.
            AuthenticationMethods allowed = server.wmgoc(session, userName, out externalCandidate, out sshMethods, out message);
            SshAuthenticationMethod enabled = sshMethods;
            omxjs sshModule = module as omxjs;
            if (sshModule != null)
            {
                enabled &= (SshAuthenticationMethod)(int)sshModule.veosr.AuthenticationMethods;
            }

            // External authentication takes precedence: the list is only "none", and the external
            // user is kept for fizyp.
            if ((allowed & AuthenticationMethods.External) == AuthenticationMethods.External)
            {
                user = externalCandidate;
                string[] array = new string[1] { NoneMethod };
                return array;
            }

            List<string> list = new List<string>();
            // Keyboard-interactive is offered only under the password permission, alongside or
            // instead of plain password, depending on the enabled SSH methods.
            if ((allowed & AuthenticationMethods.Password) == AuthenticationMethods.Password)
            {
                if ((enabled & SshAuthenticationMethod.Password) != 0)
                {
                    list.Add(PasswordMethod);
                }

                if ((enabled & SshAuthenticationMethod.KeyboardInteractive) != 0)
                {
                    list.Add(KeyboardInteractiveMethod);
                }
            }

            if ((allowed & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey && (enabled & SshAuthenticationMethod.PublicKey) != 0)
            {
                list.Add(PublicKeyMethod);
            }

            return list;
        }

        bool qcgil.clqrg()
        {
            return isServiceSupported;
        }

        IList<string> qcgil.wrldh()
        {
            // A copy, so callers can't alter the list that partial successes trim.
            return new List<string>(methods);
        }

        /// <summary>
        /// Takes "none" authentication.
        /// </summary>
        /// <returns>Success indicator.</returns>
        yptcd qcgil.fizyp()
        {
            if (!isServiceSupported)
            {
                return null;
            }

            ClearPendingKey();
            // "none" succeeds only when the constructor found an external user.
            if (externalUser != null)
            {
                return new kbcyu(module, session, externalUser);
            }

            return null;
        }

        fybah qcgil.kmpim()
        {
            if (!isServiceSupported)
            {
                return null;
            }

            // Keyboard-interactive attempts only clear the pending key and return null.
            ClearPendingKey();
            return null;
        }

        bool qcgil.thcau(string password, string newPassword)
        {
            if (!isServiceSupported)
            {
                return false;
            }

            ClearPendingKey();
            string message;
            // The server decides on the change; its message is not passed back.
            return server.wterr(session, userName, password, newPassword, out message);
        }

        private void Log(LogLevel level, string format, params object[] args)
        {
            server.jnmxy(level, server.GetType(), session.Id, format, args);
        }

        fdspk qcgil.vhagz(string password)
        {
            if (!isServiceSupported)
            {
                return null;
            }

            ClearPendingKey();
            string message;
            // The current partial state goes into the server call, and the server's answer comes
            // back in the same variable.
            bool partial = partiallyAuthenticated;
            ServerUser user = server.iuovo(session, userName, password, null, IntPtr.Zero, ref partial, out message);
            if (user != null)
            {
                Log(LogLevel.Info, "Authentication for '{0}' succeeded.", userName);
                kbcyu handler = new kbcyu(module, session, user);
                return new fdspk(handler);
            }

            // With methods password, keyboard-interactive and publickey, a partial password result
            // leaves publickey, which is returned as the method still needed; if nothing remains,
            // the attempt counts as failed.
            if (partial)
            {
                methods.Remove(PasswordMethod);
                methods.Remove(KeyboardInteractiveMethod);
                if (methods.Count > 0)
                {
                    Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", userName);
                    partiallyAuthenticated = true;
                    return new fdspk(methods);
                }
            }

            Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
            return null;
        }

        bool qcgil.bomul(SshPublicKey key)
        {
            if (!isServiceSupported)
            {
                return false;
            }

            // A repeated query for the key already accepted returns true without asking the server
            // again and keeps the cached answer.
            if (pendingKey != null && xchwd.rwymv(pendingKey, key.GetPublicKey()))
            {
                return true;
            }

            ClearPendingKey();
            // The key is accepted unchecked; the later signed request then finds no pending key
            // and asks the server itself.
            if (skipKeyQueryCheck)
            {
                return true;
            }

            string message;
            bool partial = partiallyAuthenticated;
            ServerUser user = server.iuovo(session, userName, null, key, IntPtr.Zero, ref partial, out message);
            if (user != null || partial)
            {
                if (partial)
                {
                    Log(LogLevel.Info, "Authentication for '{0}' will succeed partially when signature has been verified.", userName);
                }
                else
                {
                    Log(LogLevel.Info, "Authentication for '{0}' will succeed when signature has been verified.", userName);
                }

                // The answer is cached so that the signed request for the same key need not ask
                // the server again.
                pendingKey = key.GetPublicKey();
                pendingUser = user;
                pendingPartial = partial;
                return true;
            }

            Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
            return false;
        }

        /// <summary>
        /// Takes "publickey" authentication.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="dataToSign">The data to sign.</param>
        /// <param name="signature">The signature.</param>
        /// <param name="keyAlgorithm">The key algorithm.</param>
        /// <returns>Success indicator.</returns>
        fdspk qcgil.xiuyg(SshPublicKey key, byte[] dataToSign, byte[] signature, string keyAlgorithm)
        {
            if (!isServiceSupported)
            {
                return null;
            }

            // A pending answer is used only for a matching key and is cleared in either case, so
            // it serves at most one signed request.
            bool isPending = false;
            bool partial = false;
            ServerUser user = null;
            if (pendingKey != null)
            {
                if (xchwd.rwymv(pendingKey, key.GetPublicKey()))
                {
                    isPending = true;
                    user = pendingUser;
                    partial = pendingPartial;
                }

                ClearPendingKey();
            }

            string message;
            if (!isPending)
            {
                partial = partiallyAuthenticated;
                user = server.iuovo(session, userName, null, key, IntPtr.Zero, ref partial, out message);
            }

            if (user != null || partial)
            {
                // The signature is checked only after the server has accepted the key fully or
                // partially; a bad signature fails the attempt even then.
                if (!key.lamcq(dataToSign, signature, keyAlgorithm))
                {
                    Log(LogLevel.Info, "Authentication for '{0}' failed due to invalid signature.", userName);
                    return null;
                }

                if (user != null)
                {
                    Log(LogLevel.Info, "Authentication for '{0}' succeeded.", userName);
                    kbcyu handler = new kbcyu(module, session, user);
                    return new fdspk(handler);
                }

                // A partial result removes publickey; other remaining methods are returned, and if
                // none remain the attempt fails.
                if (partial)
                {
                    methods.Remove(PublicKeyMethod);
                    if (methods.Count > 0)
                    {
                        Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", userName);
                        partiallyAuthenticated = true;
                        return new fdspk(methods);
                    }
                }
            }

            Log(LogLevel.Info, "Authentication for '{0}' failed.", userName);
            return null;
        }

        private void ClearPendingKey()
        {
            pendingKey = null;
            pendingUser = null;
            pendingPartial = false;
        }

        /// <summary>
        /// Handler for an authenticated user: each request is passed to the module host together
        /// with the session, all but noqfc also pass the user, and txiii returns the user.
        /// </summary>
        internal class kbcyu : yptcd
        {
            private readonly ServerModuleHost module;

            private readonly ServerSession session;

            private readonly ServerUser user;

            public kbcyu(ServerModuleHost module, ServerSession session, ServerUser user)
            {
                this.module = module;
                this.session = session;
                this.user = user;
            }

            izjmk yptcd.wzklz(string name, string argument, out string message)
            {
                return module.wggoi(user, session, name, out message);
            }

            bool yptcd.cvvsx(string host, int port)
            {
                return module.mgsqk(user, session, host, port);
            }

            bool yptcd.mmchp(Socket socket, out int port)
            {
                return module.ymlkh(user, session, socket, out port);
            }

            ohqlq yptcd.noqfc(Socket socket, int port)
            {
                return module.gfkpj(session, socket, port);
            }

            bool yptcd.xvqps(string host, int port, Action<izjmk> callback)
            {
                return module.linzw(user, session, host, port, callback);
            }

            object yptcd.txiii()
            {
                return user;
            }
        }
    }
}
