/*
 * Decides which SSH user-authentication methods a session may use, and checks credentials for one
 * username and requested service. The constructor fixes the method list once: it asks the server
 * which methods it allows for the user and intersects that with the SSH module's own settings. The
 * password and public-key entry points then ask the server to verify credentials. A full success
 * yields a handler wrapping the authenticated user. A partial success instead yields the remaining
 * method names and sets a flag that is fed into the next check, so two methods can be chained.
 * When the requested service is not ssh-connection, no methods are offered and the entry points
 * return null or false.
 */
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using System;
using System.Collections.Generic;
using System.Net;
namespace oflwg
{
    internal class cgvzk : wljnb
    {
        const string MethodNone = "none";
        const string MethodPassword = "password";
        const string MethodKeyboardInteractive = "keyboard-interactive";
        const string MethodPublicKey = "publickey";
        /// <summary>
        /// Binds an authenticated user to its host and session, forwarding both lookups to the host
        /// with that user and session and returning the user itself as its object.
        /// </summary>
        internal class gjhzi : ttvul
        {
            readonly ServerModuleHost host;
            readonly ServerUser user;
            readonly ServerSession session;
            public gjhzi(ServerModuleHost host, ServerSession session, ServerUser user)
            {
                this.host = host;
                this.session = session;
                this.user = user;
            }
            pipfr ttvul.wtkdg(string name, string data, out string message)
            {
                return this.host.qakrm(this.user, this.session, name, out message);
            }
            bool ttvul.tyfqe(string name, int value, Action<pipfr> callback)
            {
                return this.host.xasbu(this.user, this.session, name, value, callback);
            }
            object ttvul.jxgrs()
            {
                return this.user;
            }
        }
        readonly Server server;
        readonly ServerModuleHost host;
        readonly ServerSession session;
        readonly EndPoint remoteEndPoint;
        readonly string userauthService;
        readonly string username;
        readonly bool isConnectionService;
        readonly string[] methods;
        readonly ServerUser externalUser;
        /// <summary>
        /// Set once a method succeeded only partially; it seeds the ref flag of the next server
        /// check and stays true afterwards.
        /// </summary>
        bool partialSuccess;
        public cgvzk(Server server, ServerModuleHost host, ServerSession session, EndPoint remoteEndPoint, string userauthService, string username)
        {
            this.server = server;
            this.host = host;
            this.session = session;
            this.remoteEndPoint = remoteEndPoint;
            this.userauthService = userauthService;
            this.username = username;
            // Must be set before GetMethods runs, since GetMethods returns an empty list for any
            // other service.
            isConnectionService = IsConnectionService(this.userauthService);
            ServerUser user;
            methods = GetMethods(out user);
            externalUser = user;
        }
        bool IsConnectionService(string service)
        {
            return (this.userauthService == "ssh-connection");
        }
        string[] GetMethods(out ServerUser externalUser)
        {
            externalUser = null;
            if (!isConnectionService)
            {
                return new string[0];
            }
            ServerUser user;
            // The user from this call is kept only when External is allowed; otherwise the user
            // comes from the later credential checks.
            AuthenticationMethods allowed = server.fyfdb(session, username, out user);
            SshAuthenticationMethod sshMethods;
            ijfax sshModule = host as ijfax;
            if (sshModule != null)
            {
                sshMethods = sshModule.thmzt.AuthenticationMethods;
            }
            else
            {
                // Without the SSH module, its method filter is treated as Any, so only the
                // server's allowed methods narrow the list.
                sshMethods = SshAuthenticationMethod.Any;
            }
            // External overrides every other allowed method: the list is just none, and ipoud
            // hands out a handler for the user found here.
            if ((allowed & AuthenticationMethods.External) == AuthenticationMethods.External)
            {
                externalUser = user;
                return new string[] { MethodNone };
            }
            List<string> names = new List<string>();
            // Password permission covers both password and keyboard-interactive, each still gated
            // by the module flags; e.g. allowed Password|PublicKey with module flags
            // Password|PublicKey gives password, publickey.
            if ((allowed & AuthenticationMethods.Password) == AuthenticationMethods.Password)
            {
                if ((sshMethods & SshAuthenticationMethod.Password) != 0)
                {
                    names.Add(MethodPassword);
                }
                if ((sshMethods & SshAuthenticationMethod.KeyboardInteractive) != 0)
                {
                    names.Add(MethodKeyboardInteractive);
                }
            }
            if ((allowed & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey && (sshMethods & SshAuthenticationMethod.PublicKey) != 0)
            {
                names.Add(MethodPublicKey);
            }
            return names.ToArray();
        }
        bool wljnb.vngqr()
        {
            return isConnectionService;
        }
        string[] wljnb.yzwzw()
        {
            return methods;
        }
        ttvul wljnb.ipoud()
        {
            if (!isConnectionService)
            {
                return null;
            }
            if (externalUser != null)
            {
                return new gjhzi(host, session, externalUser);
            }
            return null;
        }
        shtkg wljnb.mfyfe()
        {
            return null;
        }
        bool wljnb.hitla(string name, string value)
        {
            return false;
        }
        nsyxf wljnb.mmwlb(string password)
        {
            if (!isConnectionService)
            {
                return null;
            }
            // The field is copied so the server can see an earlier partial success and report a
            // new one through the ref argument.
            bool partial = this.partialSuccess;
            ServerUser user = server.jgqpa(this.session, this.username, password, null, ref partial);
            if (user != null)
            {
                gjhzi handler = new gjhzi(this.host, this.session, user);
                return new nsyxf(handler);
            }
            // A partial password success is only useful if public key is still offered; otherwise
            // the attempt fails and the flag is left unchanged.
            if (partial && Array.IndexOf<string>(methods, MethodPublicKey) >= 0)
            {
                partialSuccess = true;
                return new nsyxf(new string[] { MethodPublicKey });
            }
            return null;
        }
        bool wljnb.gayim(SshPublicKey key)
        {
            if (!isConnectionService)
            {
                return false;
            }
            // Any key is accepted at this stage; the real decision is made in sjday by the server
            // check.
            return true;
        }
        nsyxf wljnb.sjday(SshPublicKey key)
        {
            if (!isConnectionService)
            {
                return null;
            }
            bool partial = this.partialSuccess;
            ServerUser user = server.jgqpa(this.session, this.username, null, key, ref partial);
            if (user != null)
            {
                gjhzi handler = new gjhzi(this.host, this.session, user);
                return new nsyxf(handler);
            }
            // After a partial key success, whichever password-based methods are still listed are
            // offered next; if neither is listed, the attempt returns null.
            if (partial)
            {
                List<string> names = new List<string>();
                if (Array.IndexOf<string>(methods, MethodPassword) >= 0)
                {
                    names.Add(MethodPassword);
                }
                if (Array.IndexOf<string>(methods, MethodKeyboardInteractive) >= 0)
                {
                    names.Add(MethodKeyboardInteractive);
                }
                if (names.Count > 0)
                {
                    partialSuccess = true;
                    return new nsyxf(names.ToArray());
                }
            }
            return null;
        }
    }
}
