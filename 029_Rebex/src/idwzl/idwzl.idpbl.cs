/*
 * Runs the server side of SSH user authentication for one session. hhtck receives each packet and
 * sends authentication requests to sdzaz and keyboard-interactive responses to vlttu. Each handler
 * sends its reply and returns true while authentication goes on, or false once a success message
 * has been sent. The authenticator from the parameters is picked on the first request and picked
 * again whenever the user or service name changes. The remaining methods, attempts left, pending
 * keyboard-interactive exchange and banner flag persist between packets. jektc works only after
 * identity is set, and ceyjy must be called before the first request for its banner to be sent.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// Server-side handling of user authentication.
    /// </summary>
    internal class idpbl : hfpgn
    {
        // shorthands from context
        private readonly muksl session;
        /// <summary>
        /// Supplies the authenticator for each user and service pair through vjoww.
        /// </summary>
        private readonly mfdef parameters;

        // stored values
        private dmmqp authenticator;

        /// <summary>
        /// userName and serviceName start as null, so the first request always differs from them
        /// and selects an authenticator.
        /// </summary>
        private string userName;
        private string serviceName;
        /// <summary>
        /// Starts as a copy of the authenticator's method list; a method is removed after it
        /// succeeds, and the list is what failure replies advertise.
        /// </summary>
        private List<string> remainingMethods;
        private kmcve identity;
        /// <summary>
        /// Non-null only while a keyboard-interactive exchange is pending; hhtck rejects info
        /// responses when it is null.
        /// </summary>
        private qvnlv keyboardInteractive;
        /// <summary>
        /// Counts down on counted failures only, and is not reset when the user or service name
        /// changes.
        /// </summary>
        private int attemptsLeft;
        /// <summary>
        /// Set on the first request even when no banner exists, so a banner set later is never
        /// sent.
        /// </summary>
        private bool bannerSent;
        private string banner;

        /// <summary>
        /// Sets the text sent to the client once before authentication.
        /// </summary>
        /// <param name="value">The text to send.</param>
        public void ceyjy(string value)
        {
            // Carriage returns are removed before trimming, so "Hello\r\nWorld  " becomes
            // "Hello\nWorld" and is stored as "Hello\nWorld\n".
            if (value != null)
            {
                value = value.Replace("\r", "").Trim();
            }

            // Null, empty or whitespace-only input clears the banner, so none is sent.
            if (string.IsNullOrEmpty(value))
            {
                banner = null;
                return;
            }

            banner = value + "\n";
        }

        /// <summary>
        /// Gets the service for the authenticated user.
        /// </summary>
        public override scatu jektc()
        {
            // identity is set only in the success branches of sdzaz and vlttu, so calling this
            // before success fails.
            if (identity == null)
            {
                throw new SshException(true, zkluw.lvuzk, "Not authenticated yet.");
            }

            return session.adzig(serviceName, identity);
        }

        /// <summary>
        /// Gets the username used for authentication.
        /// </summary>
        public override string xgpbf
        {
            get { return userName; }
        }

        /// <summary>
        /// Initializes a new instance for the specified session.
        /// </summary>
        /// <param name="session">The session to handle authentication for.</param>
        /// <param name="parameters">The parameters.</param>
        public idpbl(muksl session, mfdef parameters)
        {
            this.session = session;
            this.parameters = parameters;

            // A zero or negative limit from the session means effectively unlimited, replaced by
            // 32767 attempts.
            attemptsLeft = session.pxayb;
            if (attemptsLeft <= 0)
            {
                attemptsLeft = 32767;
            }
        }

        /// <summary>
        /// Handles an incoming authentication packet.
        /// </summary>
        public override async uybxl<bool> hhtck(vrked packetType, hhquf packet)
        {
            switch (packetType)
            {
                // The packet type that vlttu answers is accepted only while an exchange is
                // pending; otherwise control falls through to the error below.
                case vrked.wxayg:
                    if (keyboardInteractive != null)
                        return await cibgh.gkcfi(vlttu(new uzyfs(packet)), false);
                    break;
                case vrked.nwvef:
                    return await cibgh.gkcfi(sdzaz(new dbgfe(packet)), false);
            }

            // Any other packet type ends the session with an exception after logging.
            session.etnjc(LogLevel.Error, "Unexpected packet {0}", nydje.mplcl(packetType));
            throw new SshException(true, zkluw.srvih, "Unexpected packet.").ejbhk();
        }

        /// <summary>
        /// Authenticates user.
        /// </summary>
        private async uybxl<bool> sdzaz(dbgfe request)
        {
            System.Net.EndPoint remoteEndPoint = session.yvtlb;
            // A change of user or service starts over: a new authenticator, a fresh method list,
            // and any pending keyboard-interactive exchange is discarded.
            if (userName != request.ivhwi || serviceName != request.qcvlr)
            {
                authenticator = parameters.vjoww(session, remoteEndPoint, request.qcvlr, request.ivhwi);
                // A null authenticator means this user and service cannot authenticate at all, so
                // the session is ended instead of answering with a failure.
                if (authenticator == null)
                    throw new SshException(true, zkluw.lvuzk, "Authentication is not possible.");
                userName = request.ivhwi;
                serviceName = request.qcvlr;
                if (keyboardInteractive != null)
                {
                    keyboardInteractive.edeut();
                    keyboardInteractive = null;
                }

                // The authenticator's preparation is awaited before ykuro decides whether the
                // service is accepted.
                await cibgh.qxheh(authenticator.uqnia(), false);
                if (!authenticator.ykuro())
                {
                    session.etnjc(LogLevel.Error, "Unsupported service '{0}'.", serviceName);
                    throw new SshException(true, zkluw.yewuc, "Unsupported service.").ejbhk();
                }

                session.mlnhl(LogLevel.Info, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
                remainingMethods = new List<string>(authenticator.buhrh());
            }

            // The banner goes out before the reply to the first request, and only once per
            // instance.
            if (!bannerSent)
            {
                if (banner != null)
                {
                    var bannerMessage = new lwphd(banner);
                    await cibgh.qxheh(session.oehdr(bannerMessage), false);
                }

                bannerSent = true;
            }

            string methodName = request.fpefs;
            // A method not in the remaining list becomes "", which reaches the default case and
            // gets an uncounted failure reply.
            if (methodName != null && !remainingMethods.Contains(methodName))
                methodName = "";

            // A request with no method name is answered as a counted failure.
            if (methodName == null)
            {
                await cibgh.qxheh(duxvp(), false);
                return true;
            }

            switch (methodName)
            {
                case "password":
                    string password = request.gvfcp;
                    // When a new password is given, it is changed first, and the following check
                    // then verifies the new password. A refused change is a counted failure.
                    if (request.rodag != null)
                    {
                        string newPassword = request.rodag;
                        bool changed = await cibgh.gkcfi(authenticator.qycid(password, newPassword), false);
                        if (!changed)
                        {
                            await cibgh.qxheh(duxvp(), false);
                            return true;
                        }

                        session.etnjc(LogLevel.Info, "Password changed for '{0}'.", userName);
                        password = newPassword;
                    }

                    qkybz passwordResult = await cibgh.gkcfi(authenticator.tkwoz(password), false);
                    // A null result means the password was wrong; duxvp counts it and may end the
                    // session.
                    if (passwordResult == null)
                    {
                        session.etnjc(LogLevel.Info, "Invalid password for '{0}'.", userName);
                        await cibgh.qxheh(duxvp(), false);
                        return true;
                    }

                    remainingMethods.Remove("password");

                    // Partial success leaves identity unset and replies with a failure message
                    // whose first argument is true, listing the methods from the result rather
                    // than remainingMethods.
                    if (passwordResult.xcurj)
                    {
                        session.etnjc(LogLevel.Info, "Partially authenticated '{0}'.", userName);

                        await cibgh.qxheh(session.oehdr(new pjvmv(true, passwordResult.aokhq)), false);
                        return true;
                    }
                    else
                    {
                        identity = passwordResult.ejgzl;

                        await cibgh.qxheh(session.oehdr(new xcztd()), false);
                        return false;
                    }

                case "keyboard-interactive":
                    // A second keyboard-interactive request while an exchange is pending counts as
                    // a failure and leaves the pending exchange in place.
                    if (keyboardInteractive != null)
                    {
                        await cibgh.qxheh(duxvp(), false);
                        return true;
                    }

                    // When the authenticator provides no handler of its own, PasswordPrompt asks
                    // for the password through the authenticator's password check.
                    keyboardInteractive = authenticator.zfydj() ?? new PasswordPrompt(authenticator, serviceName, userName);

                    await cibgh.qxheh(fbkzb(), false);
                    return true;

                case "publickey":
                    // The key type comes from the algorithm name in the request. RSA, DSS and
                    // certificates are always accepted, and each curve is accepted only if the
                    // platform reports support for it.
                    SshHostKeyAlgorithm algorithm = SshPublicKey.jalqj(request.prwrb);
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
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
                            break;
                        case SshHostKeyAlgorithm.ECDsaNistP384:
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
                            break;
                        case SshHostKeyAlgorithm.ECDsaNistP521:
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
                            break;
                        case SshHostKeyAlgorithm.ECDsaSecp256k1:
                            supported = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0);
                            break;
                        default:
                            supported = false;
                            break;
                    }

                    // An unsupported algorithm gets an uncounted failure reply, so the client can
                    // try another key.
                    if (!supported)
                    {
                        await cibgh.qxheh(eakzo(), false);
                        return true;
                    }

                    byte[] keyBlob = request.bzpmx;
                    SshPublicKey publicKey;

                    // Certificate keys are parsed with the algorithm name and must yield a
                    // certificate. Plain keys must parse to the same algorithm the request named,
                    // and any mismatch ends the session.
                    if (algorithm == SshHostKeyAlgorithm.Certificate)
                    {
                        publicKey = SshPublicKey.ohsus(keyBlob, request.prwrb);
                        Certificate cert = publicKey != null ? publicKey.GetCertificate() : null;
                        if (cert == null)
                            throw new SshException(true, zkluw.srvih, "Unexpected key algorithm.");
                    }
                    else
                    {
                        publicKey = SshPublicKey.epxfh(keyBlob);
                        if (publicKey.KeyAlgorithm != algorithm)
                            throw new SshException(true, zkluw.srvih, "Unexpected key algorithm.");
                    }

                    byte[] signature = request.gechr;
                    // Without a signature the request only asks whether the key would be accepted.
                    // Such a query is never counted, and an accepted key is answered with a
                    // message echoing the algorithm name and key blob.
                    if (signature == null)
                    {
                        // check public key only
                        bool acceptable = await cibgh.gkcfi(authenticator.yztbi(publicKey, request.prwrb), false);
                        if (!acceptable)
                        {
                            await cibgh.qxheh(eakzo(), false);
                            return true;
                        }

                        await cibgh.qxheh(session.oehdr(new mzppt(request.prwrb, keyBlob)), false);
                        return true;
                    }

                    // The signed data is rebuilt from the request's own fields in a fixed order.
                    // The order is a leading session value, byte 50 (the SSH_MSG_USERAUTH_REQUEST
                    // code), user, service, method name, a true flag, algorithm name and key blob.
                    // The client's signature can only verify if it signed the same bytes.
                    var writer = new hhquf();
                    writer.xvpil(session.xxjyz);
                    writer.yqvca((byte)50);
                    writer.lpcqv(userName);
                    writer.lpcqv(serviceName);
                    writer.lpcqv(request.fpefs);
                    writer.epaot(true);
                    writer.lpcqv(request.prwrb);
                    writer.xvpil(keyBlob);
                    byte[] signedData = writer.dwtxh();

                    qkybz publicKeyResult = await cibgh.gkcfi(authenticator.ugdud(publicKey, signedData, signature, request.prwrb), false);
                    // A bad signature is a counted failure, unlike an unacceptable key in the
                    // query form above.
                    if (publicKeyResult == null)
                    {
                        // failure
                        session.etnjc(LogLevel.Info, "Unable to authenticate '{0}' using a private key.", userName);
                        await cibgh.qxheh(duxvp(), false);
                        return true;
                    }

                    remainingMethods.Remove("publickey");

                    if (publicKeyResult.xcurj)
                    {
                        // service continues with different authentication
                        session.etnjc(LogLevel.Info, "Partially authenticated '{0}'.", userName);

                        await cibgh.qxheh(session.oehdr(new pjvmv(true, publicKeyResult.aokhq)), false);
                        return true;
                    }
                    else
                    {
                        // authentication completed
                        identity = publicKeyResult.ejgzl;

                        await cibgh.qxheh(session.oehdr(new xcztd()), false);
                        return false;
                    }

                case "none":
                    // The authenticator decides whether the user may log in with no credentials; a
                    // null identity gives an uncounted failure.
                    identity = authenticator.ydkum();
                    if (identity != null)
                    {
                        await cibgh.qxheh(session.oehdr(new xcztd()), false);
                        return false;
                    }

                    await cibgh.qxheh(eakzo(), false);
                    return true;

                default:
                    await cibgh.qxheh(eakzo(), false);
                    return true;
            }
        }

        /// <summary>
        /// Sends SSH_MSG_USERAUTH_FAILURE with the remaining methods.
        /// </summary>
        private async uasit eakzo()
        {
            // This is the uncounted failure reply; its first argument false tells the client there
            // was no partial success.
            await cibgh.qxheh(session.oehdr(new pjvmv(false, (IEnumerable<string>)remainingMethods)), false);
        }

        /// <summary>
        /// Counts a failed attempt and sends SSH_MSG_USERAUTH_FAILURE.
        /// </summary>
        private async uasit duxvp()
        {
            // Decrements before checking. With a limit of 3, the first two counted failures send
            // replies, and the third throws instead of replying.
            attemptsLeft--;
            if (attemptsLeft <= 0)
            {
                throw session.kazoy(zkluw.lvuzk, "Too many authentication attempts.", true);
            }

            await cibgh.qxheh(eakzo(), false);
        }

        /// <summary>
        /// Handles a keyboard-interactive response (SSH_MSG_USERAUTH_INFO_RESPONSE received).
        /// </summary>
        /// <param name="response">Incoming response.</param>
        /// <returns>Returns true when authentication continues, false when it has succeeded.</returns>
        private async uybxl<bool> vlttu(uzyfs response)
        {
            // A rejected response discards the exchange, so the client must send a new
            // keyboard-interactive request to try again.
            bool accepted = await cibgh.gkcfi(keyboardInteractive.falho(response.cyteb), false);
            if (!accepted)
            {
                session.etnjc(LogLevel.Info, "Response from '{0}' not accepted.", userName);
                keyboardInteractive.edeut();
                keyboardInteractive = null;
                await cibgh.qxheh(duxvp(), false);
                return true;
            }

            // A null result after an accepted response means more questions follow, so the next
            // info request is sent.
            qkybz result = keyboardInteractive.ivokl();
            if (result == null)
            {
                await cibgh.qxheh(fbkzb(), false);
                return true;
            }

            // Success and partial success follow the same steps as the password and publickey
            // branches in sdzaz.
            remainingMethods.Remove("keyboard-interactive");

            if (result.xcurj)
            {
                session.etnjc(LogLevel.Info, "Partially authenticated '{0}'.", userName);

                await cibgh.qxheh(session.oehdr(new pjvmv(true, result.aokhq)), false);
                return true;
            }
            else
            {
                identity = result.ejgzl;

                await cibgh.qxheh(session.oehdr(new xcztd()), false);
                return false;
            }
        }

        /// <summary>
        /// Sends the next keyboard-interactive request (SSH_MSG_USERAUTH_INFO_REQUEST).
        /// </summary>
        private async uasit fbkzb()
        {
            string name, instruction;
            string[] prompts;
            bool[] echo;
            // The handler fills in the next round's name, instruction, prompts and echo flags,
            // which are sent unchanged.
            keyboardInteractive.imdgr(out name, out instruction, out prompts, out echo);

            await cibgh.qxheh(session.oehdr(new wbvpm(name, instruction, prompts, echo)), false);
        }

        protected override uasit hslke()
        {
            return base.hslke();
        }

        /// <summary>
        /// Keyboard-interactive authentication that asks for a password.
        /// </summary>
        private class PasswordPrompt : qvnlv
        {
            private readonly dmmqp authenticator;
            private readonly string serviceName;
            private readonly string userName;
            private bool prompted;
            private qkybz result;

            public PasswordPrompt(dmmqp authenticator, string serviceName, string userName)
            {
                this.authenticator = authenticator;
                this.serviceName = serviceName;
                this.userName = userName;
            }

            /// <summary>
            /// Only the first call yields a prompt. Later calls return nulls, since the single
            /// response settles the outcome.
            /// </summary>
            void qvnlv.imdgr(out string name, out string instruction, out string[] prompts, out bool[] echo)
            {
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
                // A new bool array is all false, so the password prompt is not echoed.
                echo = new bool[1];
            }

            async uybxl<bool> qvnlv.falho(string[] responses)
            {
                // Exactly one response is accepted, and only while no result is stored, so a
                // successful password cannot be submitted twice.
                if (responses.Length != 1 || result != null)
                    return false;

                string password = responses[0];
                result = await cibgh.gkcfi(authenticator.tkwoz(password), false);
                // Storing the result makes ivokl return it at once, so after one accepted response
                // vlttu completes without a second round.
                return result != null;
            }

            qkybz qvnlv.ivokl()
            {
                return result;
            }

            void qvnlv.edeut()
            {
                // vlttu calls this on rejection and sdzaz calls it on a user or service change; it
                // clears the stored result.
                result = null;
            }
        }
    }
}
