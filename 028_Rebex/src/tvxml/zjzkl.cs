/*
 * Runs server-side SSH user authentication for one session. bqfsg works out once which method
 * names the user may use, combining per-user flags from the server with server-wide settings. The
 * pzzyg members then send each attempt through AuthenticateAsync, which asks the server and pins
 * the first user it resolves. Full success returns a webyf bound to that user, while partial
 * success removes the used methods from allowedMethods and returns what is left. Public-key
 * attempts take two steps: agyhv caches the server's answer for an unsigned key in
 * pendingKey/pendingResult, and dssft reuses it after checking the signature.
 */
namespace tvxml
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System;
    using kimav;
    using System.Threading.Tasks;

    internal class zjzkl : pzzyg
    {
        /// <summary>
        /// Supplies settings, user lookup, password change, authentication decisions and logging
        /// for every step below.
        /// </summary>
        readonly fbijh server;

        readonly bykrj handler;
        readonly aeljp session;
        readonly EndPoint remoteEndPoint;

        readonly string serviceName;
        readonly string userName;

        /// <summary>
        /// Guards bqfsg so the user lookup runs at most once; it stays false for any service other
        /// than "ssh-connection", so a repeat call only re-tests the service name.
        /// </summary>
        bool initialized;
        /// <summary>
        /// When false, every pzzyg member returns null, false or an empty list, so nothing can
        /// authenticate outside "ssh-connection".
        /// </summary>
        bool isConnectionService;
        /// <summary>
        /// Live list of method names still offered; wdxat returns this same instance, so removals
        /// after a partial success show up there too.
        /// </summary>
        IList<string> allowedMethods;

        /// <summary>
        /// Holds the pazkk.uvfgr and pazkk.jdprk bits that jkinr tests to choose between Kerberos
        /// and NTLM.
        /// </summary>
        pazkk gssapiMechanisms;

        /// <summary>
        /// Set only when the "none" method is the sole offer; pfqfh returns null while it is unset.
        /// </summary>
        tledx noneUser;

        /// <summary>
        /// When true, agyhv accepts any queried key without asking the server, so the decision
        /// moves to dssft, which has the signature.
        /// </summary>
        readonly bool deferKeyCheck;

        /// <summary>
        /// Passed to server.tsamw on every later attempt once any method has succeeded partially.
        /// </summary>
        bool partiallyAuthenticated;

        /// <summary>
        /// First user the server resolved; any later attempt that resolves to a different user is
        /// turned into a failure by AuthenticateAsync.
        /// </summary>
        tledx authenticatedUser;

        /// <summary>
        /// Read from settings; when null, jkinr uses the machine name instead.
        /// </summary>
        string hostName;

        /// <summary>
        /// Key bytes (from rmglb) that agyhv accepted, kept with the server's answer so dssft can
        /// skip a second server call for the same key.
        /// </summary>
        byte[] pendingKey;
        csbqt pendingResult;
        /// <summary>
        /// Exposed to the session after success; it forwards channel, shell and forwarding requests
        /// to the handler together with the session, and passes the stored user to the calls that
        /// take one.
        /// </summary>
        internal class webyf : llhve
        {
            readonly bykrj handler;
            readonly aeljp session;
            readonly tledx user;

            public webyf(bykrj p0, aeljp p1, tledx p2)
            {
                handler = p0;
                session = p1;
                user = p2;
            }

            /// <summary>
            /// The shell factory dulhp.xgkqf is tried only when subsystem is null, the command does
            /// not start with "scp " and the client version does not start with "WinSCP". For
            /// example, the command "scp -t x" skips it. If the factory returns false, its message
            /// becomes the error; if it returns true but no shell, control falls through to
            /// handler.pielx.
            /// </summary>
            tsqay llhve.ittrm(string subsystem, string command, out string error)
            {
                var clientVersion = session.isfgl;

                if (!((command?.StartsWith("scp ", StringComparison.Ordinal) ?? false)
                    || (clientVersion?.StartsWith("WinSCP", StringComparison.Ordinal) ?? false)) && subsystem == null)
                {
                    var shellFactory = dulhp.xgkqf;

                    if (shellFactory != null)
                    {
                        tsqay shell;

                        if (!shellFactory(user, session, out shell, out var message))
                        {
                            error = message;
                            return null;
                        }

                        if (shell != null)
                        {
                            error = null;
                            return shell;
                        }
                    }

                }

                return handler.pielx(user, session, subsystem, out error);
            }

            bool llhve.dnfan(string host, int port)
            {
                return handler.duyop(user, session, host, port);
            }

            bool llhve.vtitr(Socket socket, out int port)
            {
                return handler.hgmmi(user, session, socket, out port);
            }

            void llhve.eajks(EndPoint endPoint, int port)
            {
                handler.jflpz(session, endPoint, port);
            }

            flohg llhve.vcixx(Socket socket, int port)
            {
                return handler.oivov(session, socket, port);
            }

            public Task<iksyc<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, tsqay>> vdmse(string p0, int p1)
            {
                return handler.fekic(user, session, p0, p1);
            }

            /// <summary>
            /// Returns the user this wrapper was built for.
            /// </summary>
            object llhve.moqop()
            {
                return user;
            }
        }

        /// <summary>
        /// Settings are read once here, so later changes to server.xopix do not reach deferKeyCheck
        /// or hostName for this instance.
        /// </summary>
        public zjzkl(fbijh p0, bykrj p1, aeljp p2, EndPoint p3, string p4, string p5)
        {
            server = p0;
            handler = p1;
            session = p2;
            remoteEndPoint = p3;
            serviceName = p4;
            userName = p5;

            var settings = server.xopix;

            deferKeyCheck = settings.qtyle;
            hostName = settings.xopqj;
        }

        /// <summary>
        /// Must complete before the other members are used; until then isConnectionService is false
        /// and every attempt is refused.
        /// </summary>
        public async Task bqfsg()
        {
            if (!initialized)
            {
                isConnectionService = serviceName == "ssh-connection";
                if (isConnectionService)
                {
                    var userInfo = await server.crofo(session, userName)
                        .ConfigureAwait(false);

                    var allowed = userInfo.fudcq;
                    var user = userInfo.hshwr;
                    var methods = userInfo.comjk;

                    // A method counts only if both the user's flags and the server-wide mask allow
                    // it.
                    methods &= server.xopix.mncgi.zbbth;

                    // When every pazkk.dlfzo bit is set, only "none" is offered and the other
                    // flags are ignored.
                    if ((allowed & pazkk.dlfzo) == pazkk.dlfzo)
                    {
                        allowedMethods = new[] { MethodNone };
                        noneUser = user;
                        initialized = true;
                    }
                    else
                    {
                        var methodNames = new List<string>();

                        // Password and keyboard-interactive need the pazkk.iyxpy bits, and
                        // publickey needs pazkk.wlgfy. For example, allowed = wlgfy with methods =
                        // Password|PublicKey yields just ["publickey"].
                        if ((allowed & pazkk.iyxpy) == pazkk.iyxpy)
                        {
                            if ((methods & fhurb.Password) != 0) methodNames.Add(MethodPassword);
                            if ((methods & fhurb.KeyboardInteractive) != 0) methodNames.Add(MethodKeyboardInteractive);
                        }
                        if ((allowed & pazkk.wlgfy) == pazkk.wlgfy)
                        {
                            if ((methods & fhurb.PublicKey) != 0) methodNames.Add(MethodPublicKey);
                        }

                        var mechanisms = pazkk.wwkwp;

                        if ((methods & fhurb.Gssapi) != 0)
                        {
                            var osVersion = Environment.OSVersion;

                            // GSSAPI is offered only on Windows NT major version 5 or later, and
                            // only if allowed contains uvfgr or jdprk; otherwise gssapiMechanisms
                            // keeps pazkk.wwkwp.
                            if (osVersion.Platform == PlatformID.Win32NT && osVersion.Version.Major >= 5)
                            {
                                mechanisms = allowed & (pazkk.uvfgr | pazkk.jdprk);

                                if (mechanisms != 0)
                                {
                                    methodNames.Add(MethodGssapi);
                                }
                            }
                        }

                        allowedMethods = methodNames;
                        gssapiMechanisms = mechanisms;

                        initialized = true;
                    }
                }
            }
        }

        bool pzzyg.ipfzh()
        {
            return isConnectionService;
        }

        IEnumerable<string> pzzyg.wdxat()
        {
            return !isConnectionService ? new List<string>() : allowedMethods;
        }

        /// <summary>
        /// Handles the "none" method; clearing the pending key means an earlier public-key query
        /// cannot be completed afterwards.
        /// </summary>
        llhve pzzyg.pfqfh()
        {
            if (!isConnectionService)
            {
                return null;
            }

            ClearPendingKey();

            var user = noneUser;

            return user != null ? new webyf(handler, session, user) : null;
        }

        /// <summary>
        /// After clearing the pending key, this member returns null in every case.
        /// </summary>
        qkgwd pzzyg.odsmg()
        {
            if (!isConnectionService)
            {
                return null;
            }

            ClearPendingKey();
            return null;
        }

        /// <summary>
        /// Asks the server to check the password and apply the new one, and reports only the first
        /// item of its answer.
        /// </summary>
        async Task<bool> pzzyg.bdmvp(string password, string newPassword)
        {
            if (!isConnectionService)
            {
                return false;
            }

            ClearPendingKey();

            var result = await server.unotx(session, userName, password, newPassword)
                .ConfigureAwait(false);

            return result.Item1;
        }

        /// <summary>
        /// Tags each entry with the server's type and the session's mfgig.
        /// </summary>
        private void Log(fqkvi level, string format, params object[] args)
        {
            server.uxakg(level, server.GetType(), session.mfgig, format, args);
        }

        /// <summary>
        /// Every server-backed attempt passes through here. It clears the pending key, treats a
        /// null server answer as failure, and when the answer names a user other than tledx.neqqd,
        /// either records it or fails with a log entry if it differs from the user pinned earlier.
        /// </summary>
        async Task<csbqt> AuthenticateAsync(kgojm request)
        {
            ClearPendingKey();

            var result = await server.tsamw(session, userName, request, partiallyAuthenticated)
                .ConfigureAwait(false);

            if (result == null)
            {
                return new csbqt(null, false, null);
            }

            if (result.wnewb != tledx.neqqd)
            {
                if (authenticatedUser != null)
                {
                    if (result.wnewb != authenticatedUser)
                    {
                        Log(
                            fqkvi.arbpe,
                            "Authentication for '{0}' failed due to user mismatch.",
                            userName);

                        return new csbqt(null, false, null);
                    }
                }
                else
                {
                    authenticatedUser = result.wnewb;
                }
            }

            return result;
        }

        /// <summary>
        /// Handles password authentication; it returns null on failure, a hiybm with a webyf on
        /// full success, and a hiybm with the remaining methods on partial success.
        /// </summary>
        async Task<hiybm> pzzyg.ubvgx(string password)
        {
            if (!isConnectionService)
            {
                return null;
            }

            Log(
                fqkvi.wwrtr,
                "Authenticating '{0}' using a password.",
                userName);

            var result = await AuthenticateAsync(
                new kgojm(password))
                .ConfigureAwait(false);

            if (result.wnewb != tledx.neqqd)
            {
                if (result.zbenx)
                {
                    Log(
                        fqkvi.wwrtr,
                        "Authentication for '{0}' succeeded.",
                        userName);

                    return new hiybm(new webyf(handler, session, result.wnewb));
                }

                // A partial success removes both password-based methods. If nothing else remains,
                // it falls through to failure. For example, ["password","publickey"] leaves
                // ["publickey"].
                if (result.zzhlt)
                {
                    allowedMethods.Remove(MethodPassword);
                    allowedMethods.Remove(MethodKeyboardInteractive);

                    if (allowedMethods.Count > 0)
                    {
                        Log(
                            fqkvi.wwrtr,
                            "Authentication for '{0}' succeeded partially.",
                            userName);

                        partiallyAuthenticated = true;
                        return new hiybm(allowedMethods, result.wnewb);
                    }
                }
            }

            Log(
                fqkvi.wwrtr,
                "Authentication for '{0}' failed.",
                userName);

            return null;
        }

        /// <summary>
        /// Same flow as the password path, but it hands the SSPI token to the server.
        /// </summary>
        async Task<hiybm> pzzyg.veopk(nint token)
        {
            if (!isConnectionService)
            {
                return null;
            }

            Log(
                fqkvi.wwrtr,
                "Authenticating '{0}' using SSPI.",
                userName);

            var result = await AuthenticateAsync(
                new kgojm(token))
                .ConfigureAwait(false);

            if (result.wnewb != tledx.neqqd)
            {
                if (result.zbenx)
                {
                    Log(
                        fqkvi.wwrtr,
                        "Authentication for '{0}' succeeded.",
                        userName);

                    return new hiybm(new webyf(handler, session, result.wnewb));
                }

                if (result.zzhlt)
                {
                    // Only gssapi-with-mic is removed on partial success.
                    allowedMethods.Remove(MethodGssapi);

                    if (allowedMethods.Count > 0)
                    {
                        Log(
                            fqkvi.wwrtr,
                            "Authentication for '{0}' succeeded partially.",
                            userName);

                        partiallyAuthenticated = true;
                        return new hiybm(allowedMethods, result.wnewb);
                    }
                }
            }

            Log(
                fqkvi.wwrtr,
                "Authentication for '{0}' failed.",
                userName);

            return null;
        }

        /// <summary>
        /// Answers whether a key would be acceptable before any signature is sent; a true result
        /// lets the client sign and call dssft.
        /// </summary>
        async Task<bool> pzzyg.agyhv(rbrbk key, string algorithm)
        {
            if (!isConnectionService)
            {
                return false;
            }

            // Re-querying the key already cached returns true without another server call.
            if (pendingKey != null && auwxi.slxvq(pendingKey, key.rmglb()))
            {
                return true;
            }

            // Returns true before logging or consulting the server; dssft will then send the full
            // signed request.
            if (deferKeyCheck)
            {
                return true;
            }

            Log(
                fqkvi.wwrtr,
                "Authenticating '{0}' with '{1}' key (SHA256:{2})",
                userName, algorithm, key.eutpn);

            var result = await AuthenticateAsync(
                new kgojm(key, algorithm))
                .ConfigureAwait(false);

            // Success and partial success are cached the same way; which of them applies is
            // decided only when dssft uses pendingResult.
            var partial = result.zzhlt;
            if (result.zbenx || partial)
            {
                if (partial)
                {
                    Log(
                        fqkvi.wwrtr,
                        "Authentication for '{0}' will succeed partially when signature has been verified.",
                        userName);
                }
                else
                {
                    Log(
                        fqkvi.wwrtr,
                        "Authentication for '{0}' will succeed when signature has been verified.",
                        userName);
                }

                pendingKey = key.rmglb();
                pendingResult = result;

                return true;
            }

            Log(
                fqkvi.wwrtr,
                "Authentication for '{0}' failed.",
                userName);

            return false;
        }

        /// <summary>
        /// Walks the client's mechanisms in order and picks the first Kerberos (OID
        /// 1.2.840.113554.1.2.2) or NTLM (OID 1.3.6.1.4.1.311.2.2.10) that gssapiMechanisms
        /// permits. It returns null with selected null when nothing matches or mechanisms is null.
        /// </summary>
        euzeb pzzyg.jkinr(IEnumerable<rlvzv> mechanisms, out rlvzv selected)
        {
            selected = null;

            if (mechanisms == null)
            {
                return null;
            }

            // The same requirement flags are used for both mechanisms.
            var requirements = tzcty.huxrj |
                tzcty.yxqyo;

            var host = hostName;

            if (host == null)
            {
                host = Environment.MachineName;
            }

            foreach (var mechanism in mechanisms)
            {
                if (mechanism.cumbv == "1.2.840.113554.1.2.2" &&
                    (gssapiMechanisms & pazkk.uvfgr) != 0)
                {
                    selected = mechanism;

                    // Kerberos gets a service-style target, for example "host/SRV1" when hostName
                    // is null and the machine is SRV1, whereas NTLM below gets the bare host name.
                    return new euzeb(
                         "Kerberos",
                         tratw.Inbound,
                         xcrgi.NativeDataRepresentation,
                         "host/" + host,
                         requirements,
                         null,
                         null,
                         null);
                }

                if (mechanism.cumbv == "1.3.6.1.4.1.311.2.2.10" &&
                    (gssapiMechanisms & pazkk.jdprk) != 0)
                {
                    selected = mechanism;

                    return new euzeb(
                         "NTLM",
                         tratw.Inbound,
                         xcrgi.NativeDataRepresentation,
                         host,
                         requirements,
                         null,
                         null,
                         null);
                }
            }

            return null;
        }

        /// <summary>
        /// Finishes public-key authentication. The signature over data is checked locally before
        /// anything else, and a bad signature also discards the cached key.
        /// </summary>
        async Task<hiybm> pzzyg.dssft(
            
            rbrbk key, 
            byte[] data,
            byte[] signature,
            string algorithm)
        {
            if (!isConnectionService)
            {
                return null;
            }

            if (!key.bedvx(data, signature, algorithm))
            {
                ClearPendingKey();
                Log(
                    fqkvi.wwrtr,
                    "Authentication for '{0}' failed due to invalid signature.",
                    userName);

                return null;
            }

            var result = default(csbqt);

            // The cached answer is used only for the same key bytes, and it is cleared at once, so
            // each cached answer is used at most once.
            if (pendingKey != null && auwxi.slxvq(pendingKey, key.rmglb()))
            {
                result = pendingResult;
                ClearPendingKey();
            }

            // When nothing was cached (no prior query, deferKeyCheck, or a different key) or the
            // cache has no user, the server is asked with the signed request.
            if (result == null || result.wnewb == tledx.neqqd)
            {
                Log(
                    fqkvi.wwrtr,
                    "Authenticating '{0}' with '{1}' key (SHA256:{2})",
                    userName, algorithm, key.eutpn);

                var request = new kgojm(key, data, signature, algorithm);

                result = await AuthenticateAsync(request)
                    .ConfigureAwait(false);
            }

            if (result.wnewb != tledx.neqqd)
            {
                if (result.zbenx)
                {
                    Log(
                        fqkvi.wwrtr,
                        "Authentication for '{0}' succeeded.",
                        userName);

                    return new hiybm(new webyf(handler, session, result.wnewb));
                }

                if (result.zzhlt)
                {
                    // Only publickey is removed, so a partial success still leaves password or
                    // GSSAPI if they were offered.
                    allowedMethods.Remove(MethodPublicKey);

                    if (allowedMethods.Count > 0)
                    {
                        Log(
                            fqkvi.wwrtr,
                            "Authentication for '{0}' succeeded partially.",
                            userName);

                        partiallyAuthenticated = true;
                        return new hiybm(allowedMethods, result.wnewb);
                    }
                }
            }

            Log(
                fqkvi.wwrtr,
                "Authentication for '{0}' failed.",
                userName);

            return null;
        }

        /// <summary>
        /// Drops both halves of the cache together so pendingKey never points to a stale
        /// pendingResult.
        /// </summary>
        void ClearPendingKey()
        {
            pendingKey = null;
            pendingResult = null;
        }

        /// <summary>
        /// These are the method names as sent on the wire; wdxat reports them and the
        /// partial-success branches remove them.
        /// </summary>
        const string MethodNone = "none";
        const string MethodPassword = "password";
        const string MethodKeyboardInteractive = "keyboard-interactive";
        const string MethodPublicKey = "publickey";
        const string MethodGssapi = "gssapi-with-mic";
    }
}
