/*
 * Runs the server side of SSH user authentication for one session. It answers userauth requests,
 * keyboard-interactive info responses, and GSS-API token and MIC messages, asking an authenticator
 * from the factory to check each credential. A new authenticator and method list are obtained
 * whenever the requested user or service changes. Methods that succeed are removed from the list,
 * and a partial success reports the methods still required. Failed attempts count down from a
 * session limit and throw when used up. suhmr returns false only after a success message was sent,
 * and after that rppnv can create the requested service for the authenticated user.
 */
namespace kjxap {
    using System;
    using System.Collections.Generic;

    using Rebex;
    using Rebex.Net.Servers;
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Security.Authentication;
    using Rebex.Security.Cryptography;

    using SshPublicKey = Rebex.Net.SshPublicKey;
    using SshHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm;

    /// <summary>
    /// SSHv2 UserAuth service (RFC 4252).
    /// </summary>
    /// <remarks>
    /// The service understands publickey, password, keyboard-interactive
    /// and GSS-API authentication methods.
    /// </remarks>
    internal class vqyyo : brbuy {

        private readonly sfnry session;
        private readonly ofhls authFactory;
        private readonly nefge settings;
        private bnood authenticator;

        private string userName;
        private string serviceName;

        /// <summary>
        /// Methods still offered for the current user and service. Successful methods are removed,
        /// and the list is sent with every failure.
        /// </summary>
        private IList<string> methods;

        private xadie user;

        /// <summary>
        /// Active keyboard-interactive exchange; while it is set, info responses go to it.
        /// </summary>
        private jgdlw interactive;

        /// <summary>
        /// Active GSS-API context. sspiComplete becomes true when the token exchange finishes, and
        /// only then is a MIC accepted.
        /// </summary>
        private SspiAuthentication sspi;
        private bool sspiComplete;

        /// <summary>
        /// Failures still allowed before authentication is aborted.
        /// </summary>
        private int attemptsLeft;
        private bool bannerSent;

        private string banner;

        /// <summary>
        /// Changes default authentication banner sent to the client at the beggining of authentication process.
        /// </summary>
        public void pxsfd(string text) {
            // Carriage returns are removed and the text trimmed. Empty text disables the banner;
            // otherwise one newline is appended, so "Welcome\r\n" is stored as "Welcome\n".
            if (text != null) {
                text = text.Replace("\r", "").Trim();
            }

            if (string.IsNullOrEmpty(text)) {
                banner = null;
                return;
            }

            banner = text + "\n";
        }

        /// <summary>
        /// Creates the requested service for the authenticated user, and throws until a full
        /// success.
        /// </summary>
        public override kddeb rppnv() {

            // service has not yet authenticated a user
            if (this.user == null) {
                throw new SshException(true, zqqad.bgtik, "Not authenticated yet.");
            }

            return session.otyyy(this.serviceName, this.user);
        }

        public override string ksfwx {
            get {
                return this.userName;
            }
        }

        public vqyyo(sfnry session, ofhls authFactory, nefge settings) {
            this.session = session;
            this.authFactory = authFactory;
            this.settings = settings;

            // A configured limit of 3 allows two failures with failure replies, and the third
            // failure throws.
            attemptsLeft = session.poeur;
            if (attemptsLeft <= 0) {
                // 0 or less (e.g. -1) means the default limit
                attemptsLeft = 32767;
            }
        }

        /// <summary>
        /// Dispatches by message type: true keeps authentication running, false means success was
        /// sent. An info response goes to keyboard-interactive when one is active, otherwise to
        /// GSS-API; with neither, or for any unlisted type, it throws.
        /// </summary>
        public override bool suhmr(ygmcl type, fedld data) {
            switch (type) {
                case ygmcl.iabae: {
                    kwrad p = new kwrad(data);
                    return this.ProcessRequest(p);
                }

                case ygmcl.kleck: {
                    if (interactive != null) {
                        khisz p = new khisz(data);
                        return ProcessInfoResponse(p);
                    }
                    
                    if (sspi != null) {
                        assut p = new assut(data);
                        return ProcessGssapiToken(p);
                    }

                    break;
                }

                case ygmcl.vvkmy: {
                    krckk p = new krckk(data);
                    return ProcessGssapiMic(p);
                }

                case ygmcl.fjeqx: {
                    // ignore
                    return true;
                }
            }

            throw new SshException(true, zqqad.xbncm, "Unexpected packet.");
        }

        /// <summary>
        /// Handles one userauth request. Method names missing from the list become the empty string
        /// and get a plain failure reply without using up an attempt, while a request with no
        /// method name falls through to FailAttempt. Every break in the switch counts as a failed
        /// attempt.
        /// </summary>
        private bool ProcessRequest(kwrad request) {

            // first request or a user switch request
            System.Net.EndPoint remote = session.jjpir.nopbx;
            // A new user or service name restarts the exchange with a fresh authenticator and its
            // method list. Any keyboard-interactive or GSS-API state from the previous one is
            // dropped.
            if (this.userName != request.tdmqq || this.serviceName != request.knend) {

                this.authenticator = this.authFactory.vzagp(this.session, remote, request.knend, request.tdmqq);
                if (this.authenticator == null) {
                    throw new SshException(true, zqqad.bgtik, "Authentication is not possible.");
                }

                this.userName = request.tdmqq;
                this.serviceName = request.knend;

                if (interactive != null) {
                    interactive.iqzge();
                    interactive = null;
                }

                if (sspi != null) {
                  sspi.Dispose();
                  sspi = null;
                }

                session.olqaz(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", this.userName, this.serviceName);
                this.methods = this.authenticator.rvtjn();
            }

            // Checked on every request, so the authenticator can refuse the service.
            if (!this.authenticator.cjtcu()) {
                throw new SshException(true, zqqad.lrvmy, "Unsupported service.");
            }

            // The banner goes out before the first reply and is never sent again, even when there
            // is no banner text.
            if (!bannerSent) {
                if (banner != null) {
                    ansgl bannerMessage = new ansgl(banner);
                    session.ggzah(bannerMessage, null);
                }
                bannerSent = true;
            }

            string method = request.jogcd;
            if (method != null) {
                if (!methods.Contains(method)) {
                    method = "";
                }
            }

            switch (method) {

                // password, optionally changed
                case zybdd: {
                    // When a new password is supplied it is changed first and then checked; a
                    // refused change counts as a failed attempt.
                    string password = request.vsxfe;
                    if (request.hepha != null) {
                        string newPassword = request.hepha;
                        if (!this.authenticator.wgugd(password, newPassword)) {
                            break;
                        }

                        session.olqaz(LogLevel.Info, "Password changed for '{0}'.", this.userName);
                        password = newPassword;
                    }

                    xnjrg result = this.authenticator.zzxvj(password);
                    if (result == null) {
                        session.olqaz(LogLevel.Info, "Invalid password for '{0}'.", this.userName);
                        break;
                    }

                    // A method that succeeded is not offered again. A partial success replies with
                    // the methods still needed, taken from loftv.
                    methods.Remove(zybdd);

                    // partial - authentication not complete
                    if (result.uqwct) {
                        session.olqaz(LogLevel.Info, "Partially authenticated '{0}'.", this.userName);
                        session.ggzah(new rwxzo(true, result.loftv), null);
                        return true;
                    }

                    this.user = result.caout;
                    session.ggzah(new awpue(), null);
                    return false;
                }

                // keyboard-interactive
                case fdxts: {
                    // A second keyboard-interactive request while one is in progress counts as a
                    // failure. If the authenticator has no prompts of its own, the built-in
                    // password prompt is used.
                    if (this.interactive != null) {
                        break;
                    }

                    this.interactive = this.authenticator.tjmgw();
                    if (this.interactive == null) {
                        this.interactive = new PasswordPrompt(this.authenticator, this.serviceName, this.userName);
                    }

                    this.SendInfoRequest();
                    return true;
                }

                // GSS-API
                case uuwdh: {
                    // Only one GSS-API context exists at a time. The authenticator picks a
                    // mechanism from the client's list in tfhdd, and a null context counts as a
                    // failure. The chosen OID is sent back, and tokens then flow through
                    // ProcessGssapiToken.
                    if (this.sspi != null) {
                        break;
                    }

                    ObjectIdentifier mechanism;
                    this.sspiComplete = false;
                    this.sspi = this.authenticator.fyknw(request.tfhdd, out mechanism);
                    if (this.sspi == null) {
                        break;
                    }

                    // send the selected mechanism OID
                    meiqe response = new meiqe(mechanism);
                    session.ggzah(response, null);
                    return true;
                }

                // check user's public key or challenge it
                case dcntn: {

                    // An algorithm the platform cannot handle gets a failure reply without using
                    // up an attempt.
                    SshHostKeyAlgorithm algorithm = SshPublicKey.muxls(request.otneh);
                    if (!this.IsKeyAlgorithmSupported(algorithm)) {
                        SendFailure();
                        return true;
                    }

                    byte[] blob = request.tgyys;
                    SshPublicKey key_query;
                    // Certificates are parsed with the algorithm name. Other keys are parsed from
                    // the blob alone, and the blob's own algorithm must match the requested one.
                    if (algorithm == SshHostKeyAlgorithm.Certificate) {
                        key_query = SshPublicKey.mjzcw(blob, request.otneh);
                        if (key_query?.GetCertificate() == null) {
                            throw new SshException(true, zqqad.xbncm, "Unexpected key algorithm.");
                        }

                    } else {

                        // check that the blob represents a public key with the correct algorithm
                        key_query = SshPublicKey.yctbx(blob);
                        if (key_query.KeyAlgorithm != algorithm) {
                            throw new SshException(true, zqqad.xbncm, "Unexpected key algorithm.");
                        }
                    }

                    // no signature in a key query
                    byte[] signature = request.yvlfm;
                    // Without a signature the client is only asking whether the key would be
                    // accepted; an acceptable key gets epbnp echoing the algorithm and blob.
                    if (signature == null) {
                        if (!this.authenticator.sesqn(key_query)) {
                            SendFailure();
                            return true;
                        }
                        session.ggzah(new epbnp(request.otneh, blob), null);
                        return true;
                    }
                    
                    // build local responce, to be signed
                    fedld packet = new fedld();
                    packet.ebqcm(session.bqwcx);      // exchange hash
                    packet.ohotc((byte)50);          // SSH_MSG_USERAUTH_REQUEST
                    packet.vwejl(this.userName);     // username
                    packet.vwejl(this.serviceName);  // service
                    packet.vwejl(request.jogcd);     // authmethod
                    packet.mtnyf(true);
                    packet.vwejl(request.otneh);     // signature algorithm
                    packet.ebqcm(blob);              // key blob

                    byte[] local_signature = packet.aaqpp();

                    // The authenticator checks the client's signature over local_signature with
                    // key_query; null means rejected.
                    xnjrg u = authenticator.sqdog(key_query, local_signature, signature, request.otneh);
                    if (u == null) {
                        session.olqaz(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", this.userName);
                        break;
                    }

                    methods.Remove(dcntn);
                    
                    // partial - authentication not complete
                    if (u.uqwct) {
                        session.olqaz(LogLevel.Info, "Partially authenticated '{0}'.", this.userName);
                        session.ggzah(new rwxzo(true, u.loftv), null);
                        return true;
                    }

                    this.user = u.caout;
                    session.ggzah(new awpue(), null);
                    return false;
                }

                // no credentials needed
                case epbeh: {
                    // Succeeds only if the authenticator accepts the user without credentials;
                    // otherwise a failure reply is sent without using up an attempt.
                    this.user = this.authenticator.xxgwh();
                    if (this.user == null) {
                        SendFailure();
                        return true;
                    }

                    session.ggzah(new awpue(), null);
                    return false;
                }

                // A request with no method name counts as a failed attempt.
                case null:
                    break;

                // Other names get a failure reply without using up an attempt.
                default:
                    SendFailure();
                    return true;
            }

            FailAttempt();
            return true;
        }


        /// <summary>
        /// returns false if the key algorithm is unsupported
        /// </summary>
        private bool IsKeyAlgorithmSupported(SshHostKeyAlgorithm algorithm) {
            // RSA, DSS and certificates are accepted directly. The elliptic-curve and Ed25519
            // cases ask the platform whether that algorithm with the given curve OID is available.
            switch (algorithm) {
                case SshHostKeyAlgorithm.RSA:
                case SshHostKeyAlgorithm.DSS:
                case SshHostKeyAlgorithm.Certificate:
                    return true;
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    return AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    return AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    return AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
                case SshHostKeyAlgorithm.ECDsaSecp256K1:
                    return AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0);
                case SshHostKeyAlgorithm.ED25519:
                    return AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
            }

            return false;
        }

        /// <summary>
        /// The failure reply lists the remaining methods and is not a partial success.
        /// </summary>
        private void SendFailure() {
            session.ggzah(new rwxzo(false, this.methods), null);
        }

        /// <summary>
        /// The counter is decremented first, so the last allowed attempt throws instead of sending
        /// a failure.
        /// </summary>
        private void FailAttempt() {
            this.attemptsLeft--;
            if (this.attemptsLeft <= 0) {
                throw new SshException(true, true, zqqad.bgtik, "Too many authentication attempts.");
            }

            SendFailure();
        }

        /// <summary>
        /// Processes a GSS-API token received from the client.
        /// </summary>
        private bool ProcessGssapiToken(assut message) {
            // Tokens are accepted only after a mechanism was chosen and before the exchange
            // completes.
            if ((this.sspi == null) || this.sspiComplete) {
                throw new SshException(true, zqqad.xbncm, "Unexpected packet.");
            }

            byte[] buffer = message.yhfzi;
            // The context reports completion through sspiComplete, and an empty reply token is not
            // sent.
            byte[] tokenValue = this.sspi.GetNextMessage(buffer, out this.sspiComplete);
            if (tokenValue.Length != 0) {
                assut response = new assut(tokenValue);
                session.ggzah(response, null);
            }

            return true;
        }

        /// <summary>
        /// Calculates the integrity on the received data and validates
        /// the user's credentials.
        /// </summary>
        private bool ProcessGssapiMic(krckk message) {

            // illegal std: exch_complete has to be preceded by at least
            //              single exch_token.
            if ((this.sspi == null) || !this.sspiComplete) {
                throw new SshException(true, zqqad.xbncm, "Unexpected packet.");
            }

            // The MIC covers the exchange hash, the request type byte, the user, the literal
            // service ssh-connection and the method name. A bad MIC counts as a failed attempt.
            rltug ms = new rltug(EncodingTools.UTF8);
            pkzzt.dscug(ms, this.session.bqwcx, false);
            pkzzt.onggz(ms, (byte)50); // SSH_MSG_USERAUTH_REQUEST
            pkzzt.gspdd(ms, this.userName);
            pkzzt.gspdd(ms, "ssh-connection");
            pkzzt.gspdd(ms, uuwdh);

            bool v = this.sspi.VerifySignature(message.bftdb, ms.ToArray());
            try {
                if (!v) {
                    this.FailAttempt();
                    return true;
                }

                // The authenticator maps what ovaci returns to a user, and null counts as a failed
                // attempt.
                xnjrg u = this.authenticator.jpbmx(this.sspi.ovaci());
                if (u == null) {
                    session.olqaz(LogLevel.Info, "Unable to authenticate '{0}' using GSS-API.", this.userName);
                    this.FailAttempt();
                    return true;
                }

                methods.Remove(uuwdh);

                // partial - authentication not complete
                if (u.uqwct) {
                    session.olqaz(LogLevel.Info, "Partially authenticated '{0}'.", this.userName);
                    session.ggzah(new rwxzo(true, u.loftv), null);
                    return true;
                }

                this.user = u.caout;
                session.ggzah(new awpue(), null);
                return false;
            } finally {
                // The context is disposed after verification whatever the result, so another
                // GSS-API exchange needs a new request.
                sspi.Dispose();
                sspi = null;
            }
        }

        private bool ProcessInfoResponse(khisz message) {
          
            // A rejected response counts as one failed attempt and sends a failure. The prompt
            // object is dropped, so a later keyboard-interactive request starts new prompts.
            if (!interactive.dimfl(message.okqwv)) {
                session.olqaz(LogLevel.Info, "Response from '{0}' not accepted.", userName);
                interactive.iqzge();
                interactive = null;
                FailAttempt();
                return true;
            }

            // ejthc returns null while more rounds are needed, and then another info request is
            // sent.
            xnjrg answer_data = interactive.ejthc();

            // continue with the next auth
            if (answer_data == null) {
              SendInfoRequest();
              return true;
            }

            // Keyboard-interactive succeeded and is not offered again.
            this.methods.Remove(fdxts);

            // partial - authentication not complete
            if (answer_data.uqwct) {
                session.olqaz(LogLevel.Info, "Partially authenticated '{0}'.", this.userName);
                session.ggzah(new rwxzo(true, answer_data.loftv), null);
                return true;
            }

            this.user = answer_data.caout;
            session.ggzah(new awpue(), null);
            return false;
        }

        /// <summary>
        /// Asks the prompt object for the next round and sends it as an info request.
        /// </summary>
        private void SendInfoRequest() {
            string name, instruction;
            string[] prompts;
            bool[] echos;
            interactive.qylwk(out name, out instruction, out prompts, out echos);

            zdtxb infoRequest = new zdtxb(name, instruction, prompts, echos);
            session.ggzah(infoRequest, null);
        }

        /// <summary>
        /// Built-in keyboard-interactive fallback with one hidden password prompt. If the
        /// authenticated FileServerUser supplies a code verifier, a second round follows that asks
        /// for a verification code.
        /// </summary>
        private class PasswordPrompt : jgdlw {

            private readonly bnood authenticator;
            private readonly string serviceName;
            private readonly string userName;

            /// <summary>
            /// prompted marks the password prompt as issued, and result holds the user accepted by
            /// the password.
            /// </summary>
            private bool prompted;
            private xnjrg result;

            /// <summary>
            /// Set after a correct password when a second factor is required. While it is set,
            /// ejthc returns null, so another round is requested.
            /// </summary>
            private Func<string, bool?> codeVerifier;
            private IDictionary<string, object> promptSettings;

            public PasswordPrompt(bnood authenticator, string serviceName, string userName) {
                this.authenticator = authenticator;
                this.serviceName = serviceName;
                this.userName = userName;
            }

            /// <summary>
            /// Builds the code round when a verifier exists, with name, instruction, prompt and
            /// echo taken from promptSettings or from defaults. Otherwise it builds the password
            /// prompt the first time and all-null fields afterwards.
            /// </summary>
            void jgdlw.qylwk(out string name, out string instruction, out string[] prompts, out bool[] echos) {
                if (this.codeVerifier != null) {
                    // 2FA
                    name = this.GetSetting("name") as string ?? "";
                    instruction = this.GetSetting("instruction") as string ?? "Verification code:";
                    prompts = new string[] { this.GetSetting("prompt") as string ?? "Enter code:" };

                    object v = this.GetSetting("echo");
                    // Echo is on only when the setting is a boolean true; a missing or non-boolean
                    // value hides input.
                    echos = new bool[] { (v is bool) && (bool)v };

                } else if (this.prompted) {
                    name = null;
                    instruction = null;
                    prompts = null;
                    echos = null;

                } else {
                    // password
                    this.prompted = true;

                    name = "";
                    instruction = "";
                    prompts = new string[] { "Password: " };
                    // A new bool[1] holds false, so the password is not echoed.
                    echos = new bool[1];

                }
            }

            /// <summary>
            /// A missing dictionary and a missing key both give null.
            /// </summary>
            private object GetSetting(string key) {
                object v;
                if (this.promptSettings == null || !this.promptSettings.TryGetValue(key, out v)) {
                    v = null;
                }
                return v;
            }

            xnjrg jgdlw.ejthc() {
                if (this.codeVerifier != null) {
                    return null;
                }

                return this.result;
            }

            /// <summary>
            /// In the code round exactly one response is required. A verifier result of true clears
            /// the verifier so ejthc returns the stored result, false drops the result and rejects,
            /// and null keeps the verifier so the code is asked for again. In the password round,
            /// exactly one response and no earlier accepted password are required, and zzxvj
            /// decides.
            /// </summary>
            bool jgdlw.dimfl(string[] responses) {

                if (this.codeVerifier != null) {
                    if (responses.Length != 1) {
                        return false;
                    }

                    string v = responses[0];

                    bool? pss = this.codeVerifier.Invoke(v);
                    if (pss == true) {
                        this.codeVerifier = null;
                        return true;
                    } else if (pss == false) {
                        this.result = null;
                        this.codeVerifier = null;
                        return false;
                    }

                    return true;
                }

                if ((responses.Length != 1) || (this.result != null)) {
                    return false;
                }

                string w = responses[0];
                this.result = this.authenticator.zzxvj(w);
                if (this.result != null) {
                    xadie authenticatedUser = this.result.caout;
                    var serverUser = authenticatedUser?.trprh() as FileServerUser;

                    if (serverUser != null) {
                        IDictionary<string, object> settings;
                        // xvoeo may return a verifier and prompt settings for a second factor;
                        // without one, the password result stands alone.
                        Func<string, bool?> verifier = serverUser.xvoeo(out settings); 
                        if (verifier != null) {
                            codeVerifier = verifier;
                            promptSettings = settings;
                        }
                    }
                }

                return this.result != null;
            }

            /// <summary>
            /// Clears the stored result and second-factor state, while the prompted flag stays set.
            /// </summary>
            void jgdlw.iqzge() {
                this.result = null;
                codeVerifier = null;
                promptSettings = null;
            }
        }
    }
}
