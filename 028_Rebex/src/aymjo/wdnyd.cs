/*
 * Runs the server side of SSH user authentication for one session. tirvu sends each incoming
 * packet, by its qvvie kind, to a handler for the request, keyboard-interactive response, GSS-API
 * token or GSS-API MIC. Those handlers verify credentials through a buyua authenticator obtained
 * from the slkcy provider. Failures, partial successes and the final success are reported back
 * through session.ittrz. State is kept across packets: the current user and service, the methods
 * still allowed, the in-progress keyboard-interactive or GSS-API exchange, and the failed-attempt
 * budget. jlbqw may only be called once a user has been fully authenticated.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using SshException = Rebex.Net.Protocols.Ssh.SshException;
using FileServerUser = Rebex.Net.Servers.FileServerUser;

namespace aymjo {
    internal class wdnyd : hiyby {
        private readonly zssxx session;
        private readonly slkcy authenticationProvider;
        private readonly kvodq context;
        private buyua authenticator;
        private string userName;
        private string serviceName;
        private IList<string> remainingMethods;
        private yrecz authenticatedUser;
        private ukjnx keyboardInteractive;
        private SspiAuthentication gssapiAuthentication;
        private bool gssapiComplete;
        private int remainingAttempts;
        private bool bannerSent;
        private string banner;

        public void jyqnh(string p0) {
            // Normalizes the banner by removing every carriage return and trimming. A null or
            // empty result disables the banner; otherwise one newline is appended, so "
            // Hi\r\nthere " becomes "Hi\nthere\n".
            if (p0 != null) p0 = p0.Replace("\r", "").Trim();
            if (string.IsNullOrEmpty(p0)) banner = null;
            else banner = p0 + "\n";
        }

        public override ubpbq jlbqw() {
            // Valid only after a handler has stored authenticatedUser, which happens just before
            // the success packet qpmfy is sent.
            if (authenticatedUser == null) throw new SshException(true, kfqro.lviml, "Not authenticated yet.");
            return session.vzjwx(serviceName, authenticatedUser);
        }

        public override string iqmvq { get { return userName; } }

        public wdnyd(zssxx p0, slkcy p1, kvodq p2) {
            session = p0;
            authenticationProvider = p1;
            context = p2;
            // A non-positive session limit means no practical limit: the budget becomes
            // short.MaxValue, 32767 failures.
            remainingAttempts = p0.dzupc;
            if (remainingAttempts <= 0) remainingAttempts = short.MaxValue;
        }

        /// <summary>
        /// Returns false only after a full success (authenticatedUser set and qpmfy sent); true
        /// means the exchange continues. A dzlqo packet with neither a keyboard-interactive nor a
        /// GSS-API exchange in progress falls through to the exception.
        /// </summary>
        public override bool tirvu(qvvie p0, ngmaz p1) {
            switch (p0) {
                case qvvie.ygyjp: {
                        var d = new cvhoh(p1);
                        return ProcessAuthenticationRequest(d);
                    }
                case qvvie.dzlqo: {
                        if (keyboardInteractive != null) {
                            var d = new lqjwe(p1);
                            return ProcessInfoResponse(d);
                        }
                        else if (gssapiAuthentication != null) {
                            var d = new hhpea(p1);
                            return ProcessGssapiToken(d);
                        }
                    } break;
                case qvvie.rgilh: {
                        var d = new rqmzs(p1);
                        return ProcessGssapiMic(d);
                    }
                case qvvie.maqbd: {
                        return true;
                    }
            }
            throw new SshException(true, kfqro.kradi, "Unexpected packet.");
        }

        private bool ProcessAuthenticationRequest(cvhoh p0) {
            var remoteEndPoint = session.ialyn.etaki;

            // The authenticator is rebuilt whenever the user or service differs from the previous
            // request, which is always the case on the first request. Any half-finished
            // keyboard-interactive or GSS-API exchange is discarded, and the allowed method list
            // is reloaded. A change of user therefore restores methods that were removed after
            // partial successes.
            if (userName != p0.ppsme || serviceName != p0.ggvof) {
                authenticator = authenticationProvider.syhpa(session, remoteEndPoint, p0.ggvof, p0.ppsme);
                if (authenticator == null) throw new SshException(true, kfqro.lviml, "Authentication is not possible.");

                userName = p0.ppsme;
                serviceName = p0.ggvof;

                if (keyboardInteractive != null) {
                    keyboardInteractive.xzcxt();
                    keyboardInteractive = null;
                }
                if (gssapiAuthentication != null) {
                    gssapiAuthentication.Dispose();
                    gssapiAuthentication = null;
                }

                session.vlabt(Rebex.LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
                remainingMethods = authenticator.sidjz();
            }

            if (!authenticator.iezqz()) throw new SshException(true, kfqro.tselw, "Unsupported service.");

            // The banner goes out at most once per instance, before the reply to the first request
            // that reaches this point.
            if (!bannerSent) {
                if (banner != null) session.ittrz(new oexoj(banner), null);
                bannerSent = true;
            }

            var method = p0.fxhyg;

            // A method no longer in remainingMethods, such as one removed after a partial success,
            // is rewritten to an empty string. A null method stays null and reaches the final null
            // branch, which costs an attempt.
            if (method != null)
                if (!remainingMethods.Contains(method))
                    method = "";

            if (method == fkqju) {
                var password = p0.eveok;
                // When a new password is supplied, the change must succeed first. Verification
                // then uses the new password, so a rejected change costs an attempt without
                // checking the old one.
                if (p0.olbkf != null) {
                    var newPassword = p0.olbkf;
                    if (!authenticator.dtnwl(password, newPassword)) {
                        FailAttempt();
                        return true;
                    }

                    session.vlabt(Rebex.LogLevel.Info, "Password changed for '{0}'.", userName);
                    password = newPassword;
                }

                var result = authenticator.qpwdj(password);
                if (result == null) {
                    session.vlabt(Rebex.LogLevel.Info, "Invalid password for '{0}'.", userName);
                    FailAttempt();
                    return true;
                }

                // On success the method is removed so it cannot be reused. A partial result sends
                // eehix with true and the result's own method list, and keeps the exchange open.
                remainingMethods.Remove(fkqju);
                if (result.itwvd) {
                    session.vlabt(Rebex.LogLevel.Info, "Partially authenticated '{0}'.", userName);
                    session.ittrz(new eehix(true, result.rapdv), null);
                    return true;
                }

                authenticatedUser = result.nnrwz;
                session.ittrz(new qpmfy(), null);
                return false;
            }
            else if (method == xbdev) {
                // Only one keyboard-interactive exchange may run at a time; a second request
                // during one counts as a failed attempt.
                if (keyboardInteractive != null) {
                    FailAttempt();
                    return true;
                }
                keyboardInteractive = authenticator.rvzht();
                // If the authenticator supplies no handler of its own, the built-in fallback asks
                // for the password and possibly a follow-up code.
                if (keyboardInteractive == null) keyboardInteractive = new PasswordKeyboardInteractive(authenticator, serviceName, userName);

                SendInfoRequest();
                return true;
            }
            else if (method == galqy) {
                if (gssapiAuthentication != null) {
                    FailAttempt();
                    return true;
                }

                ObjectIdentifier mechanism;
                // Cleared so ProcessGssapiToken accepts tokens until GetNextMessage reports
                // completion; the MIC is accepted only after that.
                gssapiComplete = false;
                gssapiAuthentication = authenticator.hmxkw(p0.rvcub, out mechanism);
                if (gssapiAuthentication == null) {
                    FailAttempt();
                    return true;
                }

                session.ittrz(new ppcrx(mechanism), null);
                return true;
            }
            else if (method == tfwms) {
                // The algorithm announced in the request decides whether the key is even
                // considered. Unknown or unavailable algorithms get a plain failure that does not
                // consume an attempt.
                var keyAlgorithm = SshPublicKey.juzhw(p0.guxio);
                bool supported;
                switch (keyAlgorithm) {
                    case SshHostKeyAlgorithm.RSA:
                    case SshHostKeyAlgorithm.DSS:
                    case SshHostKeyAlgorithm.Certificate: {
                            supported = true;
                            break;
                        }
                    case SshHostKeyAlgorithm.ED25519: {
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
                            break;
                        }
                    case SshHostKeyAlgorithm.ECDsaNistP256: {
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "1.2.840.10045.3.1.7", 0);
                            break;
                        }
                    case SshHostKeyAlgorithm.ECDsaNistP384: {
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "1.2.840.10045.3.1.7", 0);
                            break;
                        }
                    case SshHostKeyAlgorithm.ECDsaNistP521: {
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "1.3.132.0.35", 0);
                            break;
                        }
                    case SshHostKeyAlgorithm.ECDsaSecp256K1: {
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "1.3.132.0.10", 0);
                            break;
                        }
                    default: {
                            supported = false;
                            break;
                        }
                }
                if (!supported) {
                    SendFailure();
                    return true;
                }

                var keyBlob = p0.vsrir;
                SshPublicKey publicKey;
                // For certificates the blob is parsed using the announced algorithm name and must
                // yield a certificate. For plain keys the blob's own algorithm must equal the
                // announced one. Any mismatch aborts the connection rather than counting as a
                // failure.
                if (keyAlgorithm == SshHostKeyAlgorithm.Certificate) {
                    publicKey = SshPublicKey.ssjfq(keyBlob, p0.guxio);
                    if (publicKey?.GetCertificate() == null) throw new SshException(true, kfqro.kradi, "Unexpected key algorithm.");
                }
                else {
                    publicKey = new SshPublicKey(keyBlob);
                    if (publicKey.KeyAlgorithm != keyAlgorithm) throw new SshException(true, kfqro.kradi, "Unexpected key algorithm.");
                }

                var signature = p0.ztcrf;
                // Without a signature the client is only asking whether the key is acceptable. The
                // reply gside echoes the algorithm and blob and changes no state.
                if (signature == null) {
                    if (!authenticator.fupty(publicKey)) {
                        SendFailure();
                        return true;
                    }
                    session.ittrz(new gside(p0.guxio, keyBlob), null);
                    return true;
                }

                // Rebuilds the bytes the client signed: the session's tgsot value, a message code,
                // user, service, method, a true flag, the algorithm and the blob. Each field and
                // its order must match exactly, or verification of the signature fails.
                var writer = new ngmaz();
                writer.rydxa(session.tgsot);
                writer.csrcd(50);
                writer.lisem(userName);
                writer.lisem(serviceName);
                writer.lisem(p0.fxhyg);
                writer.ronwn(true);
                writer.lisem(p0.guxio);
                writer.rydxa(keyBlob);
                var signedData = writer.lgzig();
                var result = authenticator.hegbb(publicKey, signedData, signature, p0.guxio);
                if (result == null) {
                    session.vlabt(Rebex.LogLevel.Info, "Unable to authenticate '{0}' using a private key.", userName);
                    FailAttempt();
                    return true;
                }

                remainingMethods.Remove(tfwms);
                if (result.itwvd) {
                    session.vlabt(Rebex.LogLevel.Info, "Partially authenticated '{0}'.", userName);
                    session.ittrz(new eehix(true, result.rapdv), null);
                    return true;
                }

                authenticatedUser = result.nnrwz;
                session.ittrz(new qpmfy(), null);
                return false;
            }
            else if (method == meytz) {
                // This branch needs no credential from the request; it accepts whatever user salxn
                // returns. A null user gets a plain failure without consuming an attempt.
                authenticatedUser = authenticator.salxn();
                if (authenticatedUser == null) {
                    SendFailure();
                    return true;
                }

                session.ittrz(new qpmfy(), null);
                return false;
            }
            else if (method == null) {
                FailAttempt();
            }
            else {
                SendFailure();
            }

            return true;
        }

        private void SendFailure() {
            // Lists the still-allowed methods with the partial flag false. This alone does not
            // touch the attempt budget.
            session.ittrz(new eehix(false, remainingMethods), null);
        }

        private void FailAttempt() {
            // The budget is decremented before the check, so a limit of 3 allows two failure
            // replies and the third failure closes the session with an exception.
            if (--remainingAttempts <= 0) throw new SshException(true, true, kfqro.lviml, "Too many authentication attempts.");

            SendFailure();
        }

        private bool ProcessGssapiToken(hhpea p0) {
            // Tokens are only valid after a GSS-API request and before the context reports
            // completion. An empty response token is not sent.
            if (gssapiAuthentication == null || gssapiComplete)
                throw new SshException(true, kfqro.kradi, "Unexpected packet.");

            var token = p0.yhcim;
            var response = gssapiAuthentication.GetNextMessage(token, out gssapiComplete);
            if (response.Length > 0) session.ittrz(new hhpea(response), null);

            return true;
        }

        private bool ProcessGssapiMic(rqmzs p0) {
            if (gssapiAuthentication == null || !gssapiComplete) throw new SshException(true, kfqro.kradi, "Unexpected packet.");

            // Builds the data the MIC must cover from the session's tgsot value, a message code,
            // the user, a fixed service name and the method name, written with the jxecc helpers.
            var writer = new xvixg(Rebex.EncodingTools.UTF8);
            jxecc.kdzas(writer, session.tgsot, false);
            jxecc.mwqkg(writer, 50);
            jxecc.ztlaz(writer, userName);
            jxecc.ztlaz(writer, "ssh-connection");
            jxecc.ztlaz(writer, galqy);

            var verified = gssapiAuthentication.VerifySignature(p0.jiaom, writer.ToArray());

            // The finally block disposes the GSS-API context on every outcome, including
            // exceptions. Any further GSS-API attempt must therefore start again with a new
            // request.
            try {
                if (!verified) {
                    SendFailure();
                    return true;
                }

                var result = authenticator.ogpla(gssapiAuthentication.fycyr());
                if (result == null) {
                    session.vlabt(Rebex.LogLevel.Info, "Unable to authenticate '{0}' using GSS-API.", userName);
                    FailAttempt();
                    return true;
                }

                remainingMethods.Remove(galqy);
                if (result.itwvd) {
                    session.vlabt(Rebex.LogLevel.Info, "Partially authenticated '{0}'.", userName);
                    session.ittrz(new eehix(true, result.rapdv), null);
                    return true;
                }

                authenticatedUser = result.nnrwz;
                session.ittrz(new qpmfy(), null);
                return false;
            }
            finally {
                gssapiAuthentication.Dispose();
                gssapiAuthentication = null;
            }
        }

        private bool ProcessInfoResponse(lqjwe p0) {
            // tirvu only routes here when keyboardInteractive is set. A rejected response ends the
            // exchange and costs an attempt; a new keyboard-interactive request is then needed.
            if (!keyboardInteractive.aywgr(p0.rwzfz)) {
                session.vlabt(Rebex.LogLevel.Info, "Response from '{0}' not accepted.", userName);
                keyboardInteractive.xzcxt();
                keyboardInteractive = null;
                FailAttempt();
                return true;
            }

            var result = keyboardInteractive.rxmfj();
            // A null result after an accepted response means the handler wants more input, for
            // example a code after the password, so another prompt is sent.
            if (result == null) {
                SendInfoRequest();
                return true;
            }

            remainingMethods.Remove(xbdev);
            if (result.itwvd) {
                session.vlabt(Rebex.LogLevel.Info, "Partially authenticated '{0}'.", userName);
                session.ittrz(new eehix(true, result.rapdv), null);
                return true;
            }

            authenticatedUser = result.nnrwz;
            session.ittrz(new qpmfy(), null);
            return false;
        }

        private void SendInfoRequest() {
            string name, instruction;
            string[] prompts;
            bool[] echo;
            // The handler fills in name, instruction, prompts and echo flags, which are sent
            // unchanged as an nkiaq packet.
            keyboardInteractive.okfdt(out name, out instruction, out prompts, out echo);
            session.ittrz(new nkiaq(name, instruction, prompts, echo), null);
        }

        /// <summary>
        /// Runs in two stages. First a password is checked with qpwdj. Then, if the resulting user
        /// is a FileServerUser whose omclb returns a verifier, a code is checked by that verifier.
        /// result holds the password outcome, and it is released by rxmfj only once no verifier is
        /// pending.
        /// </summary>
        private class PasswordKeyboardInteractive : ukjnx {
            private readonly buyua authenticator;

            private readonly string serviceName;
            private readonly string userName;

            public PasswordKeyboardInteractive(buyua p0, string p1, string p2) {
                authenticator = p0;
                serviceName = p1;
                userName = p2;
            }

            bool promptSent;

            bgdyw result;

            Func<string, bool?> verifier;
            IDictionary<string, object> options;

            void ukjnx.okfdt(out string p0, out string p1, out string[] p2, out bool[] p3) {
                // The code prompt's name, instruction, prompt text and echo setting come from the
                // options returned with the verifier. Missing or wrongly typed entries fall back
                // to the defaults shown, and echo is on only for a boxed true.
                if (verifier != null) {
                    var name = GetOption("name") as string;
                    if (name == null) name = "";
                    p0 = name;

                    var instruction = GetOption("instruction") as string;
                    if (instruction == null) instruction = "Verification code:";
                    p1 = instruction;

                    p2 = new[] {
                        GetOption("prompt") as string ?? "Enter code:"
                    };

                    var echo = GetOption("echo");
                    p3 = new[] {
                        echo is bool && (bool)echo
                    };
                }
                else {
                    // The password prompt is produced once, without echo; later calls return all
                    // nulls.
                    if (!promptSent) {
                        promptSent = true;

                        p0 = "";
                        p1 = "";
                        p2 = new[] { "Password: " };
                        p3 = new[] { false };
                    }
                    else {
                        p0 = null;
                        p1 = null;
                        p2 = null;
                        p3 = null;
                    }
                }
            }

            private object GetOption(string p0) {
                object value;
                return options != null && options.TryGetValue(p0, out value) ? value : null;
            }

            bgdyw ukjnx.rxmfj() {
                return verifier == null ? result : null;
            }

            /// <summary>
            /// Both stages accept exactly one response. The verifier returns true to accept and
            /// finish, false to reject and clear the password result, or null to accept while
            /// keeping the verifier. With null, rxmfj stays null and the code is asked for again.
            /// </summary>
            bool ukjnx.aywgr(string[] p0) {
                if (verifier != null) {
                    if (p0.Length != 1) return false;
                    string code = p0[0];

                    var verified = verifier(code);
                    if (verified == true) {
                        verifier = null;
                        return true;
                    }

                    if (verified == false) {
                        result = null;
                        verifier = null;
                        return false;
                    }

                    return true;
                }

                // A second password after one has already succeeded is rejected, so each instance
                // verifies a password only once.
                if (p0.Length != 1 || result != null) return false;
                var password = p0[0];

                result = authenticator.qpwdj(password);
                if (result == null) return false;

                var user = result.nnrwz;
                // With no user, or one that is not a FileServerUser, or no verifier, the password
                // result is final and rxmfj returns it immediately.
                if (user == null) return true;

                var fileServerUser = user.ggbfh() as FileServerUser;
                if (fileServerUser == null) return true;

                IDictionary<string, object> userOptions;
                var userVerifier = fileServerUser.omclb(out userOptions);
                if (userVerifier == null) return true;

                verifier = userVerifier;
                options = userOptions;
                return true;
            }

            void ukjnx.xzcxt() {
                // Drops the result and any pending verifier, but leaves promptSent as it is.
                result = null;
                verifier = null;
                options = null;
            }
        }
    }
}
