/*
 * Runs the server side of SSH user authentication for one connection. wkqkk takes each client
 * message and passes it, by type, to the handler for requests, info responses, tokens or
 * signatures; these reply through handshake.foipi and log through handshake.cpqao. A per-user
 * handler from manager.tavnl checks credentials and supplies the allowed method list. The method
 * list, the attempt counter, the open keyboard interaction and the token verifier are state shared
 * across messages. wkqkk returns false only once authenticatedUser is set and guuno has been sent;
 * zietl then builds the result, and calling it earlier throws.
 */
namespace ypucw
{
    using Rebex;
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Security.Cryptography;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Represents the authentication negotiation process, which determines
    /// the identity of the connecting client.
    /// </summary>
    internal class xymcu : hmtcq
    {
        private readonly bjlgi handshake;
        private readonly bhwuy manager;
        private readonly wghtv settings;

        /// <summary>
        /// Per-user handler from manager.tavnl. It is replaced whenever the user name or service in
        /// a request changes.
        /// </summary>
        private vhmst userHandler;
        private string userName;
        private string serviceName;
        /// <summary>
        /// Methods still open to the client. Each method that passes is removed, and the list is
        /// reloaded only when the user or service changes.
        /// </summary>
        private IList<string> allowedMethods;
        private qolji authenticatedUser;
        /// <summary>
        /// Keyboard interaction in progress. Its presence routes arduo messages to
        /// ProcessInfoResponse.
        /// </summary>
        private dptek interaction;
        /// <summary>
        /// Token verifier in progress. It is used only while interaction is null, and it is
        /// disposed when the signature has been checked or the credentials change.
        /// </summary>
        private sasma tokenVerifier;
        /// <summary>
        /// Set by the verifier once the token exchange has finished. A signature is accepted only
        /// after this.
        /// </summary>
        private bool tokenExchangeDone;
        /// <summary>
        /// Failed attempts still allowed. FailAttempt ends the session when this reaches zero.
        /// </summary>
        private int attemptsLeft;
        /// <summary>
        /// Ensures the banner is sent at most once, before the first request is answered.
        /// </summary>
        private bool bannerSent;
        private string banner;

        /// <summary>
        /// Sets the banner for ProcessRequest. Removes every occurrence of ca.cp(615), trims, and
        /// appends ca.cp(4966). Null, empty or whitespace-only input clears the banner. It only
        /// takes effect if called before the first request is processed.
        /// </summary>
        public void wgglk(string prompt)
        {
            if (prompt != null)
            {
                prompt = prompt.Replace(ca.cp(615), "").Trim();
            }

            if (string.IsNullOrEmpty(prompt))
            {
                banner = null;
                return;
            }

            banner = prompt + ca.cp(4966);
        }

        /// <summary>
        /// Gets the result of a successful authentication.
        /// </summary>
        /// <returns>Authentication result.</returns>
        public override weukq zietl()
        {
            if (authenticatedUser == null)
            {
                throw new SshException(true, dafbb.tjcru, ca.cp(613));
            }

            return handshake.pslbl(serviceName, authenticatedUser);
        }

        public override string ktqmv => userName;


        /// <summary>
        /// Initializes a new instance of the <see cref="xymcu"/> class.
        /// </summary>
        /// <param name="handshake">Pending handshake data.</param>
        /// <param name="manager">Server manager.</param>
        /// <param name="settings">Server settings.</param>
        public xymcu(bjlgi handshake, bhwuy manager, wghtv settings)
        {
            this.handshake = handshake;
            this.manager = manager;
            this.settings = settings;

            // A limit of zero or less becomes 32767, so an unset limit still stops eventually. For
            // example, a limit of -1 allows 32767 failures.
            this.attemptsLeft = handshake.mwjxs;
            if (attemptsLeft <= 0)
            {
                attemptsLeft = 32767;
            }
        }

        /// <summary>
        /// Processes an authentication message received from the client.
        /// </summary>
        /// <param name="method">Type of the received message.</param>
        /// <param name="buffer">Authentication information sent by the client.</param>
        public override bool wkqkk(oapqq method, gnnnw buffer)
        {
            // Returns true while authentication continues and false once the user is
            // authenticated. Any message type not handled below ends in an exception.
            switch (method)
            {
                case oapqq.arduo:

                    // An open keyboard interaction takes precedence over a token verifier. With
                    // neither present, the message falls through to the unexpected-message
                    // exception.
                    if (interaction != null)
                    {
                        var l = new nupmp(buffer);
                        return ProcessInfoResponse(l);
                    }

                    if (tokenVerifier != null)
                    {
                        var l = new kmrag(buffer);
                        return ProcessVerifierToken(l);
                    }

                    break;

                case oapqq.llcgu:
                    var m = new ehxhe(buffer);
                    return ProcessVerifierSignature(m);

                case oapqq.wwpff:

                    var p = new sestw(buffer);
                    return ProcessRequest(p);

                case oapqq.bwdxs:

                    // Messages of type bwdxs are accepted and ignored.
                    return true;
            }

            // unexpected message
            throw new SshException(true, dafbb.ryino, ca.cp(606));
        }

        #region Authentication requests

        // 50 - SSH_MSG_USERAUTH_REQUEST

        private bool ProcessRequest(sestw message)
        {
            var clientEndpoint = handshake.wvvdx.eolmk;

            // do we have new credentials (username and service)?
            bool userChanged = userName != message.jwtyu;
            bool serviceChanged = serviceName != message.ipyfi;

            // reload methods when the user name or the service changes
            if (userChanged || serviceChanged)
            {
                // A null handler means the user or service is rejected outright, which ends the
                // session.
                userHandler = manager.tavnl(handshake, clientEndpoint, message.ipyfi, message.jwtyu);
                if (userHandler == null)
                {
                    throw new SshException(true, dafbb.tjcru, ca.cp(563));
                }

                userName = message.jwtyu;
                serviceName = message.ipyfi;

                // State from the previous credentials must not carry over, so the interaction is
                // closed and the verifier disposed.
                if (interaction != null)
                {
                    interaction.ftlgb();
                    interaction = null;
                }

                if (tokenVerifier != null)
                {
                    tokenVerifier.Dispose();
                    tokenVerifier = null;
                }

                handshake.cpqao(bfxft.ncgyy, ca.cp(531), userName, serviceName);
                // Reloading the list undoes removals made for the previous user or service.
                allowedMethods = userHandler.qxnmr();
            }

            // The handler can refuse to continue at any request, which closes the session.
            if (!userHandler.kwlin())
            {
                throw new SshException(true, dafbb.mgdoq, ca.cp(767));
            }

            // The banner goes out ahead of the first reply, after the handler has been checked.
            if (!bannerSent)
            {
                if (banner != null)
                {
                    var m = new gzwik(banner);
                    handshake.foipi(m, null);
                }
                bannerSent = true;
            }

            // process only methods that are still allowed
            var method = message.kmxjf;
            // A method name no longer in allowedMethods is replaced by an empty string. This keeps
            // it out of the null branch, which counts a failed attempt.
            if (method != null && !allowedMethods.Contains(method))
            {
                method = "";
            }

            if (method == ca.cp(722))
            {
                string password = message.zvubd;

                // A password change must succeed through hmvjn before the new password is checked.
                // A refused change costs an attempt.
                if (message.dnkzc != null)
                {
                    string newPassword = message.dnkzc;
                    if (!userHandler.hmvjn(password, newPassword))
                    {
                        FailAttempt();
                        return true;
                    }

                    handshake.cpqao(bfxft.ncgyy, ca.cp(685), userName);
                    password = newPassword;
                }

                // A null result means the password was rejected. It is logged and counts as a
                // failed attempt.
                wgtip result1 = userHandler.qlkjw(password);
                if (result1 == null)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(649), userName);
                    FailAttempt();
                    return true;
                }

                allowedMethods.Remove(ca.cp(722));

                // A flagged result removes the method but does not finish. The client receives the
                // result's wtnxl list with the flag set, and authentication continues.
                if (result1.iocqh)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(869), userName);
                    handshake.foipi(new zxxcu(true, result1.wtnxl), null);
                    return true;
                }

                authenticatedUser = result1.utdys;
                handshake.foipi(new guuno(), null);
                return false;
            }
            else if (method == ca.cp(729))
            {
                // A second keyboard-interactive request while one is open counts as a failure
                // rather than restarting the interaction.
                if (interaction != null)
                {
                    FailAttempt();
                    return true;
                }

                // get the interaction from the handler or use the default one
                interaction = userHandler.gsxub();
                if (interaction == null)
                {
                    interaction = new PasswordInteraction(userHandler, serviceName, userName);
                }

                // Sends the first prompt set. The answer arrives as an arduo message and is
                // handled by ProcessInfoResponse.
                SendInfoRequest();
                return true;
            }
            else if (method == ca.cp(716))
            {
                // Likewise, only one token exchange may be open at a time.
                if (tokenVerifier != null)
                {
                    FailAttempt();
                    return true;
                }

                // get verifier object from the handler
                tokenExchangeDone = false;
                // The handler picks the verifier from the client's wtsgi data and reports the hash
                // algorithm. A null verifier costs an attempt.
                tokenVerifier = userHandler.iumkd(message.wtsgi, out rvcej hashAlgorithm);
                if (tokenVerifier == null)
                {
                    FailAttempt();
                    return true;
                }

                handshake.foipi(new enxcw(hashAlgorithm), null);
                return true;
            }
            else if (method == ca.cp(700))
            {
                // Some key types are always accepted. The others depend on hnlqj.cjidr, and
                // unknown ones are rejected. An unsupported key only resends the method list and
                // costs no attempt.
                var algorithm = kqhji.iqupt(message.dstuo);
                bool supported;
                switch (algorithm)
                {
                    case (Rebex.Net.SshHostKeyAlgorithm)1:
                    case (Rebex.Net.SshHostKeyAlgorithm)2:
                    case (Rebex.Net.SshHostKeyAlgorithm)4:
                        supported = true;
                        break;
                    case (Rebex.Net.SshHostKeyAlgorithm)8:
                        supported = hnlqj.cjidr((AsymmetricKeyAlgorithmId)7, ca.cp(838), 0);
                        break;
                    case (Rebex.Net.SshHostKeyAlgorithm)16:
                        supported = hnlqj.cjidr((AsymmetricKeyAlgorithmId)5, ca.cp(818), 0);
                        break;
                    case (Rebex.Net.SshHostKeyAlgorithm)32:
                        supported = hnlqj.cjidr((AsymmetricKeyAlgorithmId)5, ca.cp(818), 0);
                        break;
                    case (Rebex.Net.SshHostKeyAlgorithm)64:
                        supported = hnlqj.cjidr((AsymmetricKeyAlgorithmId)5, ca.cp(806), 0);
                        break;
                    case (Rebex.Net.SshHostKeyAlgorithm)128:
                        supported = hnlqj.cjidr((AsymmetricKeyAlgorithmId)5, ca.cp(785), 0);
                        break;
                    default:
                        supported = false;
                        break;
                }

                if (!supported)
                {
                    SendMethods();
                    return true;
                }

                var keyBlob = message.cmvuh;
                kqhji publicKey;
                if (algorithm == (Rebex.Net.SshHostKeyAlgorithm)4)
                {
                    // parse the key blob according to the algorithm name in the message
                    publicKey = kqhji.hgrkp(keyBlob, message.dstuo);
                    if (publicKey?.uqxjv() == null)
                    {
                        // invalid key or key type
                        throw new SshException(true, dafbb.ryino, ca.cp(796));
                    }
                }
                else
                {
                    // For the other types, the blob must decode to the same algorithm named in the
                    // message, or the session ends.
                    publicKey = new kqhji(keyBlob);
                    if (publicKey.rgsxh != algorithm)
                    {
                        // invalid key or key type
                        throw new SshException(true, dafbb.ryino, ca.cp(796));
                    }
                }

                var optionalSignature = message.nkfei;

                // no signature - the client asks whether the key is accepted
                if (optionalSignature == null)
                {
                    // A key query consumes no attempt. An accepted key gets igjtt echoing the
                    // algorithm name and blob; otherwise the method list is resent.
                    if (userHandler.qigop(publicKey))
                    {
                        handshake.foipi(new igjtt(message.dstuo, keyBlob), null);
                        return true;
                    }

                    SendMethods();
                    return true;
                }

                // Rebuilds the data the client signed: session value bkxrl, message type 50, user,
                // service, method name, a true flag, the algorithm name and the key blob. The
                // signature is checked against these bytes.
                var fixboundary = new gnnnw();
                fixboundary.omgrc(handshake.bkxrl);
                fixboundary.rsacr(0x32);
                fixboundary.wvldf(userName);
                fixboundary.wvldf(serviceName);
                fixboundary.wvldf(message.kmxjf);
                fixboundary.vtgvy(true);
                fixboundary.wvldf(message.dstuo);
                fixboundary.omgrc(keyBlob);
                byte[] boundary = fixboundary.mhqwv();

                // The handler verifies the signature over the rebuilt data. A null result is
                // logged and counts as a failed attempt.
                wgtip result2 = userHandler.uoxfi(publicKey, boundary, optionalSignature, message.dstuo);
                if (result2 == null)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(1018), userName);
                    FailAttempt();
                    return true;
                }

                allowedMethods.Remove(ca.cp(700));

                if (result2.iocqh)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(869), userName);
                    handshake.foipi(new zxxcu(true, result2.wtnxl), null);
                    return true;
                }

                authenticatedUser = result2.utdys;
                handshake.foipi(new guuno(), null);
                return false;
            }
            else if (method == ca.cp(682))
            {
                // The handler decides from xraai alone. A null user falls through to the method
                // list without counting an attempt.
                authenticatedUser = userHandler.xraai();
                if (authenticatedUser != null)
                {
                    handshake.foipi(new guuno(), null);
                    return false;
                }
            }
            else if (method == null)
            {
                // A request without a method name counts as a failed attempt.
                FailAttempt();
                return true;
            }

            // send a new list of methods that may continue
            SendMethods();
            return true;
        }

        /// <summary>
        /// Sends the current allowedMethods with the flag false, telling the client which methods
        /// may continue.
        /// </summary>
        private void SendMethods()
        {
            handshake.foipi(new zxxcu(false, allowedMethods), null);
        }

        /// <summary>
        /// Each failure spends one attempt. With 3 attempts left, the first two failures resend the
        /// method list, and the third throws and ends the session.
        /// </summary>
        private void FailAttempt()
        {
            if (--attemptsLeft <= 0)
            {
                throw new SshException(true, true, dafbb.tjcru, ca.cp(968));
            }
            SendMethods();
        }

        /// <summary>
        /// Feeds the client token to the verifier and reports whether the exchange finished. Tokens
        /// after the exchange has finished, or without a verifier, are protocol errors.
        /// </summary>
        private bool ProcessVerifierToken(kmrag messageResponse)
        {
            if (tokenVerifier == null)
            {
                throw new SshException(true, dafbb.ryino, ca.cp(606));
            }

            if (tokenExchangeDone)
            {
                throw new SshException(true, dafbb.ryino, ca.cp(606));
            }

            byte[] result = tokenVerifier.zwfym(messageResponse.bmkks, out tokenExchangeDone);

            // An empty output token means there is nothing to send back to the client.
            if (result.Length > 0)
            {
                handshake.foipi(new kmrag(result), null);
            }

            return true;
        }

        /// <summary>
        /// Accepted only after the token exchange has finished. It checks the client's signature
        /// over data built from the session value and the user.
        /// </summary>
        private bool ProcessVerifierSignature(ehxhe message)
        {
            if (tokenVerifier == null)
            {
                throw new SshException(true, dafbb.ryino, ca.cp(606));
            }

            if (!tokenExchangeDone)
            {
                throw new SshException(true, dafbb.ryino, ca.cp(606));
            }

            // Signed data: bkxrl, message type 50, user name, ca.cp(942) and the method name
            // ca.cp(716). The service name used here is ca.cp(942), not the requested service.
            var data = new jaxxs(yqugs.jnwli);
            oebis.prtid(data, handshake.bkxrl, false);
            oebis.pgtuw(data, (byte)50);
            oebis.ravao(data, userName);
            oebis.ravao(data, ca.cp(942));
            oebis.ravao(data, ca.cp(716));

            bool valid = tokenVerifier.hqibj(message.hjaew, ((MemoryStream)data).ToArray());

            // The finally block disposes the verifier on every path, including exceptions, so each
            // exchange is used once and a new request must start another.
            try
            {
                if (!valid)
                {
                    // A bad signature resends the method list without spending an attempt.
                    SendMethods();
                    return true;
                }

                // The handler maps the verified identity from ihnro to a result. A null result
                // counts as a failed attempt.
                var aib = userHandler.icftp(tokenVerifier.ihnro());
                if (aib == null)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(927), userName);
                    FailAttempt();
                    return true;
                }

                // valid - remove the method for this round
                allowedMethods.Remove(ca.cp(716));

                if (aib.iocqh)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(869), userName);
                    handshake.foipi(new zxxcu(true, aib.wtnxl), null);
                    return true;
                }

                authenticatedUser = aib.utdys;
                handshake.foipi(new guuno(), null);
                return false;
            }
            finally
            {
                tokenVerifier.Dispose();
                tokenVerifier = null;
            }
        }

        #endregion

        #region keyboard interactive

        /// <summary>
        /// Passes the client's answers to the interaction. A failed check closes the interaction
        /// and costs an attempt, so a new keyboard-interactive request is then accepted.
        /// </summary>
        private bool ProcessInfoResponse(nupmp reply)
        {
            bool ok = interaction.otxfn(reply.mpipb);

            if (ok)
            {
                var info = interaction.qjkmg();
                // A null result while the answers were accepted means more prompts are pending, so
                // another info request is sent.
                if (info == null)
                {
                    SendInfoRequest();
                    return true;
                }

                allowedMethods.Remove(ca.cp(729));

                if (info.iocqh)
                {
                    handshake.cpqao(bfxft.ncgyy, ca.cp(869), userName);
                    handshake.foipi(new zxxcu(true, info.wtnxl), null);
                    return true;
                }

                authenticatedUser = info.utdys;
                handshake.foipi(new guuno(), null);
                return false;
            }

            handshake.cpqao(bfxft.ncgyy, ca.cp(107), userName);
            interaction.ftlgb();
            interaction = null;
            FailAttempt();
            return true;
        }

        /// <summary>
        /// The interaction supplies the name, instruction, prompts and echo flags of the next
        /// prompt message.
        /// </summary>
        private void SendInfoRequest()
        {
            interaction.ljnen(out var name, out var instruction, out var prompts, out var echo);
            handshake.foipi(new euxct(name, instruction, prompts, echo), null);
        }

        /// <summary>
        /// Default keyboard interaction used when the handler supplies none. It asks once for a
        /// password and checks it with handler.qlkjw. If the authenticated user yields a txcyp
        /// whose nayhv returns a continuation, further single-prompt rounds follow until the
        /// continuation returns true or false.
        /// </summary>
        private sealed class PasswordInteraction : dptek
        {
            private readonly vhmst handler;
            private readonly string serviceName;
            private readonly string userName;

            private bool promptSent;
            private wgtip result;
            private Func<string, bool?> continuation;
            private IDictionary<string, object> properties;

            public PasswordInteraction(vhmst handler, string service, string user)
            {
                this.handler = handler;
                this.serviceName = service;
                this.userName = user;
            }

            void dptek.ljnen(out string name, out string instruction, out string[] prompts, out bool[] echo)
            {
                // get values of the custom interaction, use zero-length strings instead of nulls
                if (continuation != null)
                {
                    // During a continuation, prompt texts come from the properties returned by
                    // nayhv, with fallbacks when a value is missing or not a string.
                    name = GetProperty(ca.cp(73)) as string ?? "";
                    instruction = GetProperty(ca.cp(76)) as string ?? ca.cp(56);
                    prompts = new[] { GetProperty(ca.cp(45)) as string ?? ca.cp(22) };
                    // Echo is enabled only when the property holds a boolean true.
                    echo = new[] { GetProperty(ca.cp(6899)) is bool && (bool)GetProperty(ca.cp(6899)) };
                    return;
                }

                // the default prompt is sent only once
                if (promptSent)
                {
                    name = null;
                    instruction = null;
                    prompts = null;
                    echo = null;
                    return;
                }
                // The first call sends one prompt with echo off. Later calls without a
                // continuation return nulls.
                promptSent = true;
                name = "";
                instruction = "";
                prompts = new[] { ca.cp(2) };
                echo = new bool[1];
            }

            /// <summary>
            /// Returns null when no properties were supplied or the key is absent.
            /// </summary>
            private object GetProperty(string key)
            {
                if (properties != null && properties.TryGetValue(key, out var value))
                {
                    return value;
                }
                return null;
            }

            /// <summary>
            /// Returns the password result only when no continuation is pending. A null here makes
            /// ProcessInfoResponse send another prompt.
            /// </summary>
            wgtip dptek.qjkmg()
            {
                // interaction must be finished
                return continuation == null ? this.result : null;
            }

            /// <summary>
            /// Returns false to reject the answers and true to accept them.
            /// </summary>
            bool dptek.otxfn(string[] responses)
            {
                if (continuation != null)
                {
                    // Continuation rounds expect exactly one answer.
                    if (responses.Length != 1)
                    {
                        return false;
                    }

                    var response = responses[0];
                    var b = continuation.Invoke(response);
                    // A true result finishes the round, leaving result as set by the password
                    // check.
                    if (b == true)
                    {
                        continuation = null;
                        return true;
                    }
                    // A false result drops the earlier result, so the attempt fails.
                    if (b == false)
                    {
                        result = null;
                        continuation = null;
                        return false;
                    }
                    // A null result keeps the continuation, so another prompt round follows.
                    return true;
                }

                // The password may be checked only once, with exactly one answer. Any later
                // answers are rejected.
                if (responses.Length != 1 || result != null)
                {
                    return false;
                }

                var password = responses[0];
                result = handler.qlkjw(password);

                if (result != null)
                {
                    var user = result.utdys;
                    if (user != null)
                    {
                        // A continuation is taken only when the user object from kdgxr is a txcyp
                        // and nayhv returns a non-null function.
                        var t = user.kdgxr() as txcyp;
                        if (t != null)
                        {
                            var next = t.nayhv(out IDictionary<string, object> values);
                            if (next != null)
                            {
                                continuation = next;
                                properties = values;
                            }
                        }
                    }
                }

                return result != null;
            }

            /// <summary>
            /// Clears the continuation, its properties and the result, so a reset interaction
            /// yields nothing further.
            /// </summary>
            void dptek.ftlgb()
            {
                continuation = null;
                properties = null;
                result = null;
            }
        }

        #endregion
    }
}
