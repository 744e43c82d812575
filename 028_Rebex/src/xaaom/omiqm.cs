/*
 * Runs SSH user authentication for one session of a file server. ktvos must run first: it keeps
 * only the "ssh-connection" service and builds the list of allowed method names from the server's
 * per-user methods masked by the server-wide SSH settings. Until it has run, isServiceSupported is
 * false and the sspfh members return false, null or an empty list. The password, public-key, SSPI
 * and password-change members pass their credentials to the server through AuthenticateAsync and
 * share state between steps. That state is the shrinking method list, the partial-authentication
 * flag, the user pinned by the first step, and a key-query result held for the later signature
 * step. A successful login yields a tkjin, which sends later channel and forwarding decisions to
 * the module host for that user and session.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ftp.CommandParser;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Core.Server;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace xaaom
{
    internal class omiqm : sspfh
    {
        /// <summary>
        /// Only stores its arguments and copies two server settings. It does no checking, so ktvos
        /// must run before the handler is used.
        /// </summary>
        public omiqm(FileServer server, ServerModuleHost moduleHost, ServerSession session, EndPoint remoteEndPoint, string serviceName, string userName)
        {
            this.server = server;
            this.moduleHost = moduleHost;
            this.session = session;
            this.remoteEndPoint = remoteEndPoint;
            this.serviceName = serviceName;
            this.userName = userName;
            FileServerSettings settings = this.server.Settings;
            this.allowNoneWithPublicKey = settings.yfnzz;
            this.sspiHostName = settings.phbyf;
        }

        /// <summary>
        /// Is idempotent once it succeeds. On an unsupported service it returns before setting
        /// initialized, so a later call tests the service name again.
        /// </summary>
        public async Task ktvos()
        {
            if (this.initialized)
            {
                return;
            }
            this.isServiceSupported = (this.serviceName == "ssh-connection");
            if (!this.isServiceSupported)
            {
                return;
            }
            // rokgq supplies the per-user method flags, the user itself and an SSH method mask.
            // The mask is then ANDed with the server-wide SshParameters, so a method must be
            // allowed in both places.
            kbzrm kbzrm = await this.server.rokgq(this.session, this.userName).ConfigureAwait(false);
            AuthenticationMethods methods = kbzrm.sygzx;
            ServerUser user = kbzrm.cmgxt;
            SshAuthenticationMethod sshAuthenticationMethod = kbzrm.mmaib;
            sshAuthenticationMethod &= this.server.Settings.SshParameters.AuthenticationMethods;
            // A user marked External is offered only "none". externalUser is stored so that ukkld
            // can hand back a session without any credential.
            if ((methods & AuthenticationMethods.External) == AuthenticationMethods.External)
            {
                this.allowedMethods = new string[]
                {
                    MethodNone
                };
                this.externalUser = user;
            }
            else
            {
                List<string> list = new List<string>();
                // Password and keyboard-interactive both depend on the per-user Password flag,
                // because both end up checking the same secret. Each is then gated separately by
                // the SSH mask.
                if ((methods & AuthenticationMethods.Password) == AuthenticationMethods.Password)
                {
                    if ((sshAuthenticationMethod & SshAuthenticationMethod.Password) != SshAuthenticationMethod.None)
                    {
                        list.Add(MethodPassword);
                    }
                    if ((sshAuthenticationMethod & SshAuthenticationMethod.KeyboardInteractive) != SshAuthenticationMethod.None)
                    {
                        list.Add(MethodKeyboardInteractive);
                    }
                }
                if ((methods & AuthenticationMethods.PublicKey) == AuthenticationMethods.PublicKey && (sshAuthenticationMethod & SshAuthenticationMethod.PublicKey) != SshAuthenticationMethod.None)
                {
                    list.Add(MethodPublicKey);
                }
                AuthenticationMethods sspiMethods = AuthenticationMethods.None;
                // gssapi-with-mic is offered only on Windows NT with a major version of 5 or
                // higher, and only if the user allows GssnApi or Ntlm. sspiMethods keeps which of
                // the two is allowed so that jzsal can pick a matching mechanism.
                if ((sshAuthenticationMethod & SshAuthenticationMethod.GssapiWithMic) != SshAuthenticationMethod.None)
                {
                    OperatingSystem osversion = Environment.OSVersion;
                    if (osversion.Platform == PlatformID.Win32NT && osversion.Version.Major >= 5)
                    {
                        sspiMethods = (methods & (AuthenticationMethods.GssnApi | AuthenticationMethods.Ntlm));
                        if (sspiMethods != AuthenticationMethods.None)
                        {
                            list.Add(MethodGssApiWithMic);
                        }
                    }
                }
                this.allowedMethods = list;
                this.sspiMethods = sspiMethods;
            }
            this.initialized = true;
        }

        bool sspfh.znlny()
        {
            return this.isServiceSupported;
        }

        /// <summary>
        /// Returns the live allowedMethods list, not a copy. Partial successes remove entries from
        /// it, so later calls see the reduced set.
        /// </summary>
        IEnumerable<string> sspfh.uekcg()
        {
            if (!this.isServiceSupported)
                return new List<string>();

            return this.allowedMethods;
        }

        /// <summary>
        /// Succeeds only for an external user set up by ktvos. It clears any pending key query
        /// first, so a later signature cannot reuse a result from before this step.
        /// </summary>
        nqtss sspfh.ukkld()
        {
            if (!this.isServiceSupported)
            {
                return null;
            }
            this.ClearPendingPublicKey();
            ServerUser serverUser = this.externalUser;
            if (serverUser != null)
                return new omiqm.tkjin(this.moduleHost, this.session, serverUser);

            return null;
        }

        /// <summary>
        /// Returns null in every case. When the service is supported it first discards the pending
        /// key query.
        /// </summary>
        oinrc sspfh.sxhqb()
        {
            if (!this.isServiceSupported)
            {
                return null;
            }
            this.ClearPendingPublicKey();
            return null;
        }

        /// <summary>
        /// Forwards the old and new password to the server's ftvvv and keeps only the Boolean part
        /// of the returned pair.
        /// </summary>
        async Task<bool> sspfh.vqluo(string oldPassword, string newPassword)
        {
            if (!this.isServiceSupported)
            {
                return false;
            }
            this.ClearPendingPublicKey();
            Tuple<bool, string> result = await this.server.ftvvv(this.session, this.userName, oldPassword, newPassword).ConfigureAwait(false);
            return result.Item1;
        }

        private void Log(LogLevel level, string format, params object[] args)
        {
            this.server.lebmz(level, this.server.GetType(), this.session.Id, format, args);
        }

        /// <summary>
        /// Shared path for every credential type. It passes partiallyAuthenticated so the server
        /// knows an earlier step already succeeded partially. A null server result becomes a
        /// failure result.
        /// </summary>
        private async Task<lwbxv> AuthenticateAsync(clzhi request)
        {
            this.ClearPendingPublicKey();
            lwbxv result = await this.server.uhbzk(this.session, this.userName, request, this.partiallyAuthenticated).ConfigureAwait(false);
            if (result == null)
            {
                return new lwbxv(null, false, null);
            }
            // Pins the identity across steps. For example, if a password step partially succeeds
            // as user A and a later key step maps to user B, the mismatch is logged and the step
            // fails.
            if (result.vvysv != ServerUser.None)
            {
                if (this.authenticatedUser != null)
                {
                    if (result.vvysv != this.authenticatedUser)
                    {
                        this.Log(LogLevel.Debug, "Authentication for '{0}' failed due to user mismatch.", new object[]
                        {
                            this.userName
                        });
                        return new lwbxv(null, false, null);
                    }
                }
                else
                {
                    this.authenticatedUser = result.vvysv;
                }
            }
            return result;
        }

        async Task<qnoui> sspfh.ahghe(string password)
        {
            if (!this.isServiceSupported)
            {
                return null;
            }
            this.Log(LogLevel.Info, "Authenticating '{0}' using a password.", new object[]
            {
                this.userName
            });
            clzhi request = new clzhi(password);
            lwbxv result = await this.AuthenticateAsync(request).ConfigureAwait(false);
            // A full success wraps the user in tkjin. A partial success removes both
            // password-backed methods so the same secret cannot finish the login. For example,
            // from {password, publickey} the client is left with {publickey}. If nothing remains,
            // a partial result falls through to failure.
            if (result.vvysv != ServerUser.None)
            {
                if (result.dcmpa)
                {
                    this.Log(LogLevel.Info, "Authentication for '{0}' succeeded.", new object[]
                    {
                        this.userName
                    });
                    return new qnoui(new omiqm.tkjin(this.moduleHost, this.session, result.vvysv));
                }
                if (result.wzngg)
                {
                    this.allowedMethods.Remove(MethodPassword);
                    this.allowedMethods.Remove(MethodKeyboardInteractive);
                    if (this.allowedMethods.Count > 0)
                    {
                        this.Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", new object[]
                        {
                            this.userName
                        });
                        this.partiallyAuthenticated = true;
                        return new qnoui(this.allowedMethods, result.vvysv);
                    }
                }
            }
            this.Log(LogLevel.Info, "Authentication for '{0}' failed.", new object[]
            {
                this.userName
            });
            return null;
        }

        /// <summary>
        /// Answers the client's key query without a signature. A key matching the pending one is
        /// accepted immediately.
        /// </summary>
        async Task<bool> sspfh.uybby(SshPublicKey publicKey, string algorithm)
        {
            if (!this.isServiceSupported)
            {
                return false;
            }
            if (this.pendingPublicKey != null && mdpdo.lugwj(this.pendingPublicKey, publicKey.GetPublicKey()))
            {
                return true;
            }
            // With this setting any key is accepted at query time without asking the server. The
            // real check then happens in pfvjz, because no pending result is stored here.
            if (this.allowNoneWithPublicKey)
            {
                return true;
            }
            this.Log(LogLevel.Info, "Authenticating '{0}' with '{1}' key (SHA256:{2})", new object[]
            {
                this.userName,
                algorithm,
                publicKey.Fingerprint
            });
            clzhi request = new clzhi(publicKey, algorithm);
            // AuthenticateAsync clears the pending key before it queries the server, so the key
            // and result must be stored after this await.
            lwbxv result = await this.AuthenticateAsync(request).ConfigureAwait(false);
            bool partial = result.wzngg;
            if (result.dcmpa || partial)
            {
                if (partial)
                {
                    this.Log(LogLevel.Info, "Authentication for '{0}' will succeed partially when signature has been verified.", new object[]
                    {
                        this.userName
                    });
                }
                else
                {
                    this.Log(LogLevel.Info, "Authentication for '{0}' will succeed when signature has been verified.", new object[]
                    {
                        this.userName
                    });
                }
                // Stores the raw key bytes and the server's verdict so that pfvjz can skip a
                // second lookup for the same key.
                this.pendingPublicKey = publicKey.GetPublicKey();
                this.pendingResult = result;
                return true;
            }
            this.Log(LogLevel.Info, "Authentication for '{0}' failed.", new object[]
            {
                this.userName
            });
            return false;
        }

        /// <summary>
        /// Walks the client's mechanisms in the client's order and returns an inbound context for
        /// the first one that sspiMethods allows. It returns null when no mechanism matches or the
        /// list is null. The target name comes from settings, or the machine name if that setting
        /// is null.
        /// </summary>
        Rebex.Security.Authentication.SspiAuthentication sspfh.jzsal(IEnumerable<ObjectIdentifier> supportedMechanismTypes, out ObjectIdentifier selectedMechanismType)
        {
            selectedMechanismType = null;
            if (supportedMechanismTypes == null)
            {
                return null;
            }
            SspiRequirements sspiRequirements = SspiRequirements.Confidentiality | SspiRequirements.Integrity;
            string targetName = this.sspiHostName ?? Environment.MachineName;
            foreach (ObjectIdentifier objectIdentifier in supportedMechanismTypes)
            {
                // The Kerberos package gets the "host/" prefixed service name, while NTLM below
                // uses the bare host name. Both require confidentiality and integrity.
                if (objectIdentifier.Value == "1.2.840.113554.1.2.2" && (this.sspiMethods & AuthenticationMethods.GssnApi) != AuthenticationMethods.None)
                {
                    selectedMechanismType = objectIdentifier;
                    return new Rebex.Security.Authentication.SspiAuthentication("Kerberos", SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, "host/" + targetName, sspiRequirements, null, null, null);
                }
                if (objectIdentifier.Value == "1.3.6.1.4.1.311.2.2.10" && (this.sspiMethods & AuthenticationMethods.Ntlm) != AuthenticationMethods.None)
                {
                    selectedMechanismType = objectIdentifier;
                    return new Rebex.Security.Authentication.SspiAuthentication("NTLM", SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, targetName, sspiRequirements, null, null, null);
                }
            }
            return null;
        }

        /// <summary>
        /// Authenticates with an SSPI security context already set up through jzsal. A partial
        /// success removes only gssapi-with-mic, following the same rules as the password path.
        /// </summary>
        async Task<qnoui> sspfh.gdtoj(nint securityContext)
        {
            if (!this.isServiceSupported)
            {
                return null;
            }
            this.Log(LogLevel.Info, "Authenticating '{0}' using SSPI.", new object[]
            {
                this.userName
            });
            clzhi request = new clzhi(securityContext);
            lwbxv result = await this.AuthenticateAsync(request).ConfigureAwait(false);
            if (result.vvysv != ServerUser.None)
            {
                if (result.dcmpa)
                {
                    this.Log(LogLevel.Info, "Authentication for '{0}' succeeded.", new object[]
                    {
                        this.userName
                    });
                    return new qnoui(new omiqm.tkjin(this.moduleHost, this.session, result.vvysv));
                }
                if (result.wzngg)
                {
                    this.allowedMethods.Remove(MethodGssApiWithMic);
                    if (this.allowedMethods.Count > 0)
                    {
                        this.Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", new object[]
                        {
                            this.userName
                        });
                        this.partiallyAuthenticated = true;
                        return new qnoui(this.allowedMethods, result.vvysv);
                    }
                }
            }
            this.Log(LogLevel.Info, "Authentication for '{0}' failed.", new object[]
            {
                this.userName
            });
            return null;
        }

        /// <summary>
        /// Verifies the signature first, so a bad signature fails before any server lookup and also
        /// drops the pending query.
        /// </summary>
        async Task<qnoui> sspfh.pfvjz(SshPublicKey publicKey, byte[] data, byte[] signature, string algorithm)
        {
            if (!this.isServiceSupported)
            {
                return null;
            }
            if (!publicKey.jldqz(data, signature, algorithm))
            {
                this.ClearPendingPublicKey();
                this.Log(LogLevel.Info, "Authentication for '{0}' failed due to invalid signature.", new object[]
                {
                    this.userName
                });
                return null;
            }
            lwbxv result = null;
            // A stored verdict is reused only for the same key bytes, and it is cleared once used.
            // A later signature with that key therefore goes through the server again.
            if (this.pendingPublicKey != null && mdpdo.lugwj(this.pendingPublicKey, publicKey.GetPublicKey()))
            {
                result = this.pendingResult;
                this.ClearPendingPublicKey();
            }
            // With no matching pending result, or one that named no user, the full request,
            // including data and signature, is sent to the server. This case covers keys accepted
            // under allowNoneWithPublicKey.
            if (result == null || result.vvysv == ServerUser.None)
            {
                this.Log(LogLevel.Info, "Authenticating '{0}' with '{1}' key (SHA256:{2})", new object[]
                {
                    this.userName,
                    algorithm,
                    publicKey.Fingerprint
                });
                clzhi request = new clzhi(publicKey, data, signature, algorithm);
                result = await this.AuthenticateAsync(request).ConfigureAwait(false);
            }
            if (result.vvysv != ServerUser.None)
            {
                if (result.dcmpa)
                {
                    this.Log(LogLevel.Info, "Authentication for '{0}' succeeded.", new object[]
                    {
                        this.userName
                    });
                    return new qnoui(new omiqm.tkjin(this.moduleHost, this.session, result.vvysv));
                }
                // A partial success removes publickey and leaves the other remaining methods for
                // the next step.
                if (result.wzngg)
                {
                    this.allowedMethods.Remove(MethodPublicKey);
                    if (this.allowedMethods.Count > 0)
                    {
                        this.Log(LogLevel.Info, "Authentication for '{0}' succeeded partially.", new object[]
                        {
                            this.userName
                        });
                        this.partiallyAuthenticated = true;
                        return new qnoui(this.allowedMethods, result.vvysv);
                    }
                }
            }
            this.Log(LogLevel.Info, "Authentication for '{0}' failed.", new object[]
            {
                this.userName
            });
            return null;
        }

        /// <summary>
        /// Called at the start of every other step, so a pending result can carry over only from a
        /// key query straight to its signature.
        /// </summary>
        private void ClearPendingPublicKey()
        {
            this.pendingPublicKey = null;
            this.pendingResult = null;
        }

        private readonly FileServer server;

        private readonly ServerModuleHost moduleHost;

        private readonly ServerSession session;

        private readonly EndPoint remoteEndPoint;

        private readonly string serviceName;

        private readonly string userName;

        private bool initialized;

        private bool isServiceSupported;

        /// <summary>
        /// Set by ktvos and shared by reference with partial results, so removing entries changes
        /// what the client is offered next.
        /// </summary>
        private IList<string> allowedMethods;

        private AuthenticationMethods sspiMethods;

        private ServerUser externalUser;

        private readonly bool allowNoneWithPublicKey;

        /// <summary>
        /// Becomes true after the first partial success and is passed to the server on every later
        /// attempt.
        /// </summary>
        private bool partiallyAuthenticated;

        /// <summary>
        /// Set by the first step that returns a user, and compared against the user from each later
        /// step.
        /// </summary>
        private ServerUser authenticatedUser;

        private string sspiHostName;

        /// <summary>
        /// Raw key bytes from the last accepted key query, paired with pendingResult. Both are null
        /// when nothing is pending.
        /// </summary>
        private byte[] pendingPublicKey;

        private lwbxv pendingResult;

        private const string MethodNone = "none";

        private const string MethodPassword = "password";

        private const string MethodKeyboardInteractive = "keyboard-interactive";

        private const string MethodPublicKey = "publickey";

        private const string MethodGssApiWithMic = "gssapi-with-mic";

        /// <summary>
        /// Session object returned after successful authentication. It binds one user and session
        /// and sends each channel or forwarding decision to the module host.
        /// </summary>
        internal class tkjin : nqtss
        {
            public tkjin(ServerModuleHost moduleHost, ServerSession session, ServerUser user)
            {
                this.moduleHost = moduleHost;
                this.session = session;
                this.user = user;
            }

            bqowx nqtss.qmrhf(string host, string originator, out string message)
            {
                return this.moduleHost.aunfi(this.user, this.session, host, out message);
            }

            bool nqtss.uklti(string host, int port)
            {
                return this.moduleHost.dvvkg(this.user, this.session, host, port);
            }

            bool nqtss.eexle(Socket socket, out int port)
            {
                return this.moduleHost.hscrq(this.user, this.session, socket, out port);
            }

            /// <summary>
            /// Unlike the other checks, this call and bfxbq pass only the session, not the user.
            /// </summary>
            void nqtss.ffpjk(EndPoint endPoint, int port)
            {
                this.moduleHost.zfkxn(this.session, endPoint, port);
            }

            neqmu nqtss.bfxbq(Socket socket, int port)
            {
                return this.moduleHost.myqqa(this.session, socket, port);
            }

            public Task<nmdip<SSH_OPEN_RESULT, bqowx>> dhzuv(string host, int port)
            {
                return this.moduleHost.wivjp(this.user, this.session, host, port);
            }

            /// <summary>
            /// Returns the authenticated user as an untyped object.
            /// </summary>
            object nqtss.snsbv()
            {
                return this.user;
            }

            private readonly ServerModuleHost moduleHost;

            private readonly ServerSession session;

            private readonly ServerUser user;
        }
    }
}
