/*
 * Runs the server side of SSH user authentication for one session. Each request first selects an
 * authenticator for the named user and service (a new one whenever either changes) and sends the
 * optional banner once. It then dispatches on the method to password, keyboard-interactive,
 * publickey or none handling. mspqj returns false only after full success, when user is set and
 * cgvko has been sent; true means the exchange continues. A failure either just resends the
 * allowed-method list or also spends one remaining attempt, and running out throws pattu.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace oflwg
{
    internal class yrckm : dwoqw
    {
        private readonly tqujb session;

        private readonly xtnhn provider;

        private readonly sriun sspi;

        /// <summary>
        /// Chosen per user and service by provider.zcxaq, and replaced whenever a request names a
        /// different user or service.
        /// </summary>
        private wljnb authenticator;

        private string userName;

        private string serviceName;

        /// <summary>
        /// Methods still offered to the client. It is copied from the authenticator, shrinks as
        /// methods succeed, and is sent in every failure reply.
        /// </summary>
        private List<string> allowedMethods;

        /// <summary>
        /// Null until authentication fully succeeds; oaafy requires it.
        /// </summary>
        private ttvul user;

        /// <summary>
        /// The active keyboard-interactive exchange, if any. While it is null, info-response
        /// packets are rejected as unexpected.
        /// </summary>
        private shtkg keyboardInteractive;

        /// <summary>
        /// Decremented only by counted failures.
        /// </summary>
        private int remainingAttempts;

        /// <summary>
        /// Ensures the banner goes out at most once, ahead of the first reply to a request.
        /// </summary>
        private bool bannerSent;

        private string banner;

        /// <summary>
        /// Normalises banner text: carriage returns are removed and whitespace trimmed, null or
        /// empty text clears the banner, and otherwise one trailing newline is added ("Hi\r\n"
        /// becomes "Hi\n"). Calls after the banner was sent have no visible effect.
        /// </summary>
        public void husjp(string text)
        {
            if (text != null)
            {
                text = text.Replace("\r", "").Trim();
            }
            if (string.IsNullOrEmpty(text))
            {
                this.banner = null;
                return;
            }
            this.banner = text + "\n";
        }

        public override synmm oaafy()
        {
            // Hands the service name and authenticated user to session.idhga. Calling it before
            // success throws pattu.
            if (this.user == null)
            {
                throw new pattu(true, ryoux.pwlli, "Not authenticated yet.");
            }
            return this.session.idhga(this.serviceName, this.user);
        }

        public override string lqewj
        {
            // Reports the user name from the latest request, which is set before that user is
            // actually authenticated.
            get
            {
                return this.userName;
            }
        }

        public yrckm(tqujb session, xtnhn provider, sriun sspi)
        {
            this.session = session;
            this.provider = provider;
            this.sspi = sspi;
            this.remainingAttempts = session.fndsb;
            // A non-positive limit from fndsb is replaced by 32767.
            if (this.remainingAttempts <= 0)
            {
                this.remainingAttempts = 32767;
            }
        }

        public override bool mspqj(wrmhl packetType, nmokn packet)
        {
            fizyj request;
            ukiuu response;
            // tuycr packets are parsed as fizyj requests. ozvpm packets are parsed as ukiuu
            // responses only while a keyboard-interactive exchange is open. Any other combination
            // throws pattu.
            switch (packetType)
            {
                case wrmhl.tuycr:
                    request = new fizyj(packet);
                    return this.ProcessRequest(request);
                case wrmhl.ozvpm:
                    if (this.keyboardInteractive != null)
                    {
                        response = new ukiuu(packet);
                        return this.ProcessInfoResponse(response);
                    }
                    break;
            }
            throw new pattu(true, ryoux.gbxoh, "Unexpected packet.");
        }

        private bool ProcessRequest(fizyj request)
        {
            System.Net.EndPoint remoteEndPoint = this.session.hzhpp.lgjyr;

            // A change of user or service resets state: a new authenticator, cancellation of any
            // pending keyboard-interactive exchange through cluxb, and a fresh allowed-method
            // list. remainingAttempts is not reset, so switching user gives no extra tries.
            if (this.userName != request.hrdya || this.serviceName != request.donvh)
            {
                this.authenticator = this.provider.zcxaq(this.session, remoteEndPoint, request.donvh, request.hrdya);
                if (this.authenticator == null)
                {
                    throw new pattu(true, ryoux.pwlli, "Authentication is not possible.");
                }
                this.userName = request.hrdya;
                this.serviceName = request.donvh;
                if (this.keyboardInteractive != null)
                {
                    this.keyboardInteractive.cluxb();
                    this.keyboardInteractive = null;
                }
                this.session.kttmb(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", new object[]
                {
                    this.userName,
                    this.serviceName
                });
                this.allowedMethods = new List<string>(this.authenticator.yzwzw());
            }
            // Checked on every request, not only when the authenticator changes.
            if (!this.authenticator.vngqr())
            {
                throw new pattu(true, ryoux.wdink, "Unsupported service.");
            }
            // Sending here, before any method-specific reply, puts the banner ahead of the first
            // response.
            if (!this.bannerSent)
            {
                if (this.banner != null)
                {
                    eimga message = new eimga(this.banner);
                    this.session.qnfld(message, null);
                }
                this.bannerSent = true;
            }
            // A method missing from the allowed list becomes the empty string, which reaches
            // default and gets an uncounted failure reply. A null method skips the switch and
            // counts as a failed attempt.
            string method = request.hfrdw;
            if (method != null && !this.allowedMethods.Contains(method))
            {
                method = "";
            }
            if (method != null)
            {
                // Inside the cases, break means a counted failure handled after the switch. return
                // true means a reply was already sent and nothing is counted. return false means
                // success.
                switch (method)
                {
                    case "password":
                        {
                            string password = request.fvicg;
                            // When a new password is supplied, hitla must accept the change first;
                            // authentication then uses the new password. A refused change counts
                            // as a failed attempt.
                            if (request.cvxsx != null)
                            {
                                string newPassword = request.cvxsx;
                                if (!this.authenticator.hitla(password, newPassword))
                                {
                                    break;
                                }
                                this.session.kttmb(LogLevel.Info, "Password changed for '{0}'.", new object[]
                                {
                                    this.userName
                                });
                                password = newPassword;
                            }
                            nsyxf result = this.authenticator.mmwlb(password);
                            if (result == null)
                            {
                                this.session.kttmb(LogLevel.Info, "Invalid password for '{0}'.", new object[]
                                {
                                    this.userName
                                });
                                break;
                            }
                            // A method that succeeded is no longer offered, even after only
                            // partial success.
                            this.allowedMethods.Remove("password");
                            // Partial success sends rtatg with the partial flag and result.jkwdc,
                            // and the exchange stays open for another method.
                            if (result.fsnki)
                            {
                                this.session.kttmb(LogLevel.Info, "Partially authenticated '{0}'.", new object[]
                                {
                                    this.userName
                                });
                                this.session.qnfld(new rtatg(true, result.jkwdc), null);
                                return true;
                            }
                            this.user = result.jbyua;
                            this.session.qnfld(new cgvko(), null);
                            return false;
                        }
                    case "keyboard-interactive":
                        // The authenticator's own exchange is preferred; otherwise a single-prompt
                        // password exchange is used. Either way, the first info request is sent at
                        // once.
                        this.keyboardInteractive = this.authenticator.mfyfe();
                        if (this.keyboardInteractive == null)
                        {
                            this.keyboardInteractive = new yrckm.PasswordPrompt(this.authenticator, this.serviceName, this.userName);
                        }
                        this.SendInfoRequest();
                        return true;
                    case "publickey":
                        {
                            // Only key types the platform can verify are considered. An
                            // unsupported algorithm gets an uncounted failure reply, so the client
                            // can try another key.
                            SshHostKeyAlgorithm algorithm = SshPublicKey.aopwf(request.liabx);
                            bool supported;
                            switch (algorithm)
                            {
                                case SshHostKeyAlgorithm.RSA:
                                case SshHostKeyAlgorithm.DSS:
                                case SshHostKeyAlgorithm.Certificate:
                                    supported = true;
                                    break;
                                case SshHostKeyAlgorithm.ED25519:
                                    supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
                                    break;
                                case SshHostKeyAlgorithm.ECDsaNistP256:
                                case SshHostKeyAlgorithm.ECDsaNistP384:
                                    supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
                                    break;
                                case SshHostKeyAlgorithm.ECDsaNistP521:
                                    supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
                                    break;
                                default:
                                    supported = false;
                                    break;
                            }
                            if (!supported)
                            {
                                this.SendFailure();
                                return true;
                            }
                            byte[] keyData = request.lbdwd;
                            SshPublicKey key;
                            // A certificate blob must parse into a key carrying a certificate. A
                            // plain key's algorithm must match the name in the request. A mismatch
                            // is a protocol error and throws.
                            if (algorithm == SshHostKeyAlgorithm.Certificate)
                            {
                                key = SshPublicKey.crxmf(keyData, request.liabx);
                                Certificate certificate = (key != null) ? key.GetCertificate() : null;
                                if (certificate == null)
                                {
                                    throw new pattu(true, ryoux.gbxoh, "Unexpected key algorithm.");
                                }
                            }
                            else
                            {
                                key = new SshPublicKey(keyData);
                                if (key.KeyAlgorithm != algorithm)
                                {
                                    throw new pattu(true, ryoux.gbxoh, "Unexpected key algorithm.");
                                }
                            }
                            byte[] signature = request.vccvb;
                            // A rejected key without a signature is a probe and gets an uncounted
                            // failure. With a signature, it counts as a failed attempt.
                            if (!this.authenticator.gayim(key))
                            {
                                if (signature != null)
                                {
                                    break;
                                }
                                this.SendFailure();
                                return true;
                            }
                            // For an accepted key sent without a signature, the reply is ojzuf
                            // echoing the algorithm name and key blob, and no user is
                            // authenticated yet.
                            if (signature == null)
                            {
                                this.session.qnfld(new ojzuf(request.liabx, keyData), null);
                                return true;
                            }
                            // Rebuilds the data the client signed: session identifier, message
                            // number 50, user, service, method, TRUE, algorithm name and key blob.
                            // Any change in a field or its order makes valid signatures fail to
                            // verify.
                            nmokn writer = new nmokn();
                            writer.jexjd(this.session.pggai);
                            writer.xbjrt(50);
                            writer.qgnzb(this.userName);
                            writer.qgnzb(this.serviceName);
                            writer.qgnzb(request.hfrdw);
                            writer.lldwb(true);
                            writer.qgnzb(request.liabx);
                            writer.jexjd(keyData);
                            byte[] data = writer.jdkok();
                            if (!key.harrd(data, signature, request.liabx))
                            {
                                this.session.kttmb(LogLevel.Info, "Invalid signature of '{0}'.", new object[]
                                {
                                    this.userName
                                });
                                break;
                            }
                            // A valid signature still needs sjday to map the key to a result; null
                            // counts as a failed attempt.
                            nsyxf result = this.authenticator.sjday(key);
                            if (result == null)
                            {
                                this.session.kttmb(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", new object[]
                                {
                                    this.userName
                                });
                                break;
                            }
                            this.allowedMethods.Remove("publickey");
                            if (result.fsnki)
                            {
                                this.session.kttmb(LogLevel.Info, "Partially authenticated '{0}'.", new object[]
                                {
                                    this.userName
                                });
                                this.session.qnfld(new rtatg(true, result.jkwdc), null);
                                return true;
                            }
                            this.user = result.jbyua;
                            this.session.qnfld(new cgvko(), null);
                            return false;
                        }
                    case "none":
                        // ipoud decides whether the user may log in without credentials. Null gets
                        // an uncounted failure reply listing the allowed methods.
                        this.user = this.authenticator.ipoud();
                        if (this.user == null)
                        {
                            this.SendFailure();
                            return true;
                        }
                        this.session.qnfld(new cgvko(), null);
                        return false;
                    default:
                        this.SendFailure();
                        return true;
                }
            }
            // Reached by break or a null method. It spends an attempt and, if any remain, sends
            // the failure reply.
            this.RegisterFailedAttempt();
            return true;
        }

        private void SendFailure()
        {
            // Reports a non-partial failure and lists the methods still allowed.
            session.qnfld(new rtatg(false, allowedMethods.ToArray()), null);
        }

        private void RegisterFailedAttempt()
        {
            // Example: with a limit of 3, the first two counted failures get failure replies, and
            // the third throws pattu.
            remainingAttempts--;
            if (remainingAttempts <= 0)
            {
                throw new pattu(true, true, ryoux.pwlli, "Too many authentication attempts.");
            }
            SendFailure();
        }
        private bool ProcessInfoResponse(ukiuu response)
        {
            nsyxf result;
            // A rejected response counts as a failed attempt. keyboardInteractive stays set, so
            // later info responses still reach it.
            if (!keyboardInteractive.vitnx(response.rmktx))
            {
                session.kttmb(LogLevel.Info, "Response from '{0}' not accepted.", new object[] { userName });
                RegisterFailedAttempt();
                return true;
            }
            result = keyboardInteractive.kytmv();
            // kytmv returning null after an accepted response means another round is needed, so
            // the next info request is sent.
            if (result == null)
            {
                SendInfoRequest();
                return true;
            }
            allowedMethods.Remove("keyboard-interactive");
            if (result.fsnki)
            {
                session.kttmb(LogLevel.Info, "Partially authenticated '{0}'.", new object[] { userName });
                session.qnfld(new rtatg(true, result.jkwdc), null);
                return true;
            }
            user = result.jbyua;
            session.qnfld(new cgvko(), null);
            return false;
        }

        private void SendInfoRequest()
        {
            // Asks the exchange for the next round's name, instruction, prompts and echo flags,
            // and sends them as an nckts message.
            keyboardInteractive.ejfij(out var name, out var instruction, out var prompts, out var echo);
            session.qnfld(new nckts(name, instruction, prompts, echo), null);
        }

        /// <summary>
        /// Fallback keyboard-interactive exchange with one password prompt, checked through the
        /// authenticator's mmwlb.
        /// </summary>
        private class PasswordPrompt : shtkg
        {
            private readonly wljnb authenticator;
            private readonly string serviceName;
            private readonly string userName;
            private bool prompted;
            private nsyxf result;
            public PasswordPrompt(wljnb authenticator, string serviceName, string userName)
            {
                this.authenticator = authenticator;
                this.serviceName = serviceName;
                this.userName = userName;
            }

            void shtkg.ejfij(out string name, out string instruction, out string[] prompts, out bool[] echo)
            {
                // Only the first round has a prompt; later calls return all-null values.
                if (prompted)
                {
                    name = null;
                    instruction = null;
                    prompts = null;
                    echo = null;
                    return;
                }
                prompted = true;
                name = "";
                instruction = "";
                prompts = new string[] { "Password: " };
                // A new bool array holds false, so the typed password is not echoed.
                echo = new bool[1];
            }

            nsyxf shtkg.kytmv()
            {
                return result;
            }

            bool shtkg.vitnx(string[] responses)
            {
                // Exactly one answer is required, and once a result exists, further answers are
                // refused.
                if (responses.Length != 1 || result != null)
                {
                    return false;
                }
                string password = responses[0];
                // The answer is accepted only when mmwlb returns a result, which kytmv then
                // reports.
                result = authenticator.mmwlb(password);
                bool accepted = result != null;
                return accepted;
            }

            void shtkg.cluxb()
            {
                // Called when a request switches user or service, so a stored result cannot carry
                // over.
                result = null;
            }
        }
    }
}
