/*
 * Runs the server side of SSH user authentication for one session. xdvsq receives each incoming
 * message: message 50 requests go to HandleAuthRequest, and follow-up messages go to the
 * keyboard-interactive exchange or the GSSAPI exchange that is in progress. A method either sends
 * a reply and returns true, meaning authentication continues, or sets authenticatedUser, sends
 * tjxxl and returns false. After that, sjfjo hands the authenticated user and service to the
 * session. State lasts across requests: the per-user authenticator, the list of methods still
 * allowed, any pending interactive or GSSAPI exchange, and a failure budget that ends the
 * connection when it runs out.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace grcdc
{
    /// <summary>
    /// Keeps one user's authentication state for a single session. The fields change as requests
    /// arrive, so calls must come in the order the messages arrive.
    /// </summary>
    internal class duadp : gokye
    {
        /// <summary>
        /// Message number for a user authentication request. It is also written into the signed
        /// data that key signatures and GSSAPI MICs are checked against.
        /// </summary>
        private const int MsgUserAuthRequest = 50;
        private const scnxi AuthLogLevel = (scnxi)20;

        private readonly kcmfl session;
        private readonly vwfsz authenticatorFactory;
        private readonly ewqii options;
        /// <summary>
        /// Comes from authenticatorFactory.qsitt and is replaced whenever the user name or service
        /// in a request changes.
        /// </summary>
        private alyjt userAuthenticator;
        private string userName;
        private string serviceName;
        /// <summary>
        /// Taken from userAuthenticator.zxdtm. Each method that succeeds or partly succeeds is
        /// removed from this list, and it is sent back to the client on failure.
        /// </summary>
        private IList<string> remainingMethods;
        /// <summary>
        /// Set only when a method succeeds. sjfjo throws while this is null.
        /// </summary>
        private nrjll authenticatedUser;
        private gilth keyboardInteractive;
        private svwcl gssapiContext;
        /// <summary>
        /// Set by gssapiContext.sqknz once the token exchange is finished. A MIC is accepted only
        /// after that.
        /// </summary>
        private bool gssapiComplete;
        /// <summary>
        /// Each HandleFail call takes one from this count, and the connection is torn down when it
        /// reaches zero.
        /// </summary>
        private int attemptsLeft;
        /// <summary>
        /// The banner goes out at most once per session, on the first request that passes the xavbk
        /// check.
        /// </summary>
        private bool bannerSent;
        private string banner;

        /// <summary>
        /// Removes every occurrence of cf.cu(26681) from the text and trims it, then appends
        /// cf.cu(31137). Null, empty or whitespace-only text clears the banner, so nothing is sent.
        /// </summary>
        public void ldkul(string text)
        {
            if (text != null)
            {
                text = text.Replace(cf.cu(26681), "").Trim();
            }

            if (string.IsNullOrEmpty(text))
            {
                banner = null;
                return;
            }
            banner = text + cf.cu(31137);
        }

        /// <summary>
        /// Finishes authentication by passing the stored service name and user to session.cvhmv. It
        /// throws if no method has succeeded yet.
        /// </summary>
        public override absit sjfjo()
        {
            if (authenticatedUser == null)
            {
                throw new SshException(true, hkrjb.bgmgw, cf.cu(27079));
            }
            return session.cvhmv(serviceName, authenticatedUser);
        }

        public override string mrxqv => userName;

        /// <summary>
        /// A non-positive sender.gkgih means there is no configured limit, so the budget becomes
        /// short.MaxValue. For example, gkgih = 3 allows two failures, and the third HandleFail
        /// throws.
        /// </summary>
        public duadp(kcmfl sender, vwfsz factory, ewqii config)
        {
            session = sender;
            authenticatorFactory = factory;
            options = config;
            attemptsLeft = sender.gkgih;
            if (attemptsLeft <= 0)
            {
                attemptsLeft = short.MaxValue;
            }
        }

        /// <summary>
        /// Returns true while authentication continues and false once a user has been accepted.
        /// Message 50 is checked by number before the switch. Any message that has no handler for
        /// the current state ends the connection with a protocol error.
        /// </summary>
        public override bool xdvsq(pxzqr msg, zrlhz data)
        {
            if ((int)msg == MsgUserAuthRequest)
            {
                return HandleAuthRequest(new czoso(data));
            }

            switch (msg)
            {
                // The same message type serves both exchanges. A pending keyboard-interactive
                // exchange takes priority over a GSSAPI context.
                case pxzqr.ngoky:
                    if (keyboardInteractive != null)
                    {
                        return HandleInfoResponse(new yvmwe(data));
                    }
                    if (gssapiContext != null)
                    {
                        return HandleGssapiToken(new lanfz(data));
                    }
                    break;
                case pxzqr.hqfgb:
                    return HandleGssapiMic(new czgaa(data));
                // This message is accepted and ignored, and authentication continues.
                case pxzqr.iusht:
                    return true;
            }
            throw new SshException(true, hkrjb.oijno, cf.cu(27088));
        }

        /// <summary>
        /// Dispatches one request by method name. Replies use lmxpg: flag false with
        /// remainingMethods on failure, flag true with ret.zyizk on partial success. Success
        /// returns false. Unsupported methods and keys go through AuthFailed, which does not use up
        /// an attempt. Rejected credentials go through HandleFail, which does.
        /// </summary>
        private bool HandleAuthRequest(czoso req)
        {
            var remoteEP = session.jrpue.otbvr;

            // A change of user name or service resets the per-user state: a new authenticator and
            // method list, and any pending keyboard-interactive or GSSAPI exchange is dropped. A
            // null authenticator ends the connection.
            if (userName != req.eehft || serviceName != req.dxiyf)
            {
                // user has changed
                userAuthenticator = authenticatorFactory.qsitt(session, remoteEP, req.dxiyf, req.eehft);
                if (userAuthenticator == null)
                {
                    throw new SshException(true, hkrjb.bgmgw, cf.cu(27117));
                }

                userName = req.eehft;
                serviceName = req.dxiyf;
                if (keyboardInteractive != null)
                {
                    keyboardInteractive.gsbdk();
                    keyboardInteractive = null;
                }
                if (gssapiContext != null)
                {
                    gssapiContext.Dispose();
                    gssapiContext = null;
                }

                session.aziyh(AuthLogLevel, cf.cu(27021), userName, serviceName);

                remainingMethods = userAuthenticator.zxdtm();
            }

            // The xavbk check runs on every request, not only when the user changes.
            if (!userAuthenticator.xavbk())
            {
                throw new SshException(true, hkrjb.zcntr, cf.cu(27057));
            }

            if (!bannerSent)
            {
                if (banner != null)
                {
                    var bannerMessage = new obshc(banner);
                    session.vovua(bannerMessage);
                }
                bannerSent = true;
            }

            var method = req.mkpdy;
            // Methods missing from remainingMethods, including ones already used, are swapped for
            // an empty string before dispatch. A null method stays null and reaches the branch
            // that calls HandleFail.
            if (method != null && !remainingMethods.Contains(method))
            {
                method = "";
            }

            if (method == cf.cu(26956))
            {
                var password = req.scfea;

                // When the request carries req.nhivs, the old value is checked first with olplh.
                // If that passes, the new value is the one sent to rqwld.
                if (req.nhivs != null)
                {
                    if (!userAuthenticator.olplh(password, req.nhivs))
                    {
                        HandleFail();
                        return true;
                    }
                    session.aziyh(AuthLogLevel, cf.cu(26895), userName);
                    password = req.nhivs;
                }

                // A null result means the credentials were rejected. A result with ccsyu set means
                // partial success: further methods are still needed, and this one is removed from
                // the list.
                cfiph ret = userAuthenticator.rqwld(password);

                if (ret == null)
                {
                    session.aziyh(AuthLogLevel, cf.cu(26915), userName);
                    HandleFail();
                    return true;
                }

                remainingMethods.Remove(cf.cu(26956));

                if (ret.ccsyu)
                {
                    session.aziyh(AuthLogLevel, cf.cu(27335), userName);
                    session.vovua(new lmxpg(true, ret.zyizk));
                    return true;
                }

                authenticatedUser = ret.oemoa;
                session.vovua(new tjxxl());
                return false;
            }
            else if (method == cf.cu(26963))
            {
                // The first request starts an exchange, using the authenticator's own handler from
                // qyicw or else a PasswordPrompt that wraps rqwld. A repeated request while an
                // exchange is still pending counts as a failure.
                if (keyboardInteractive == null)
                {
                    keyboardInteractive = userAuthenticator.qyicw();
                    if (keyboardInteractive == null)
                    {
                        keyboardInteractive = new PasswordPrompt(userAuthenticator, serviceName, userName);
                    }
                    SendInfoRequest();
                    return true;
                }
                HandleFail();
                return true;
            }
            else if (method == cf.cu(26990))
            {
                // Starts a context from req.vieng and answers with xeigh. The token and MIC
                // messages then continue through xdvsq. A second request while a context exists
                // counts as a failure.
                if (gssapiContext == null)
                {
                    gssapiContext = userAuthenticator.ssvpv(req.vieng, out var pubkeyAlgInfo);
                    if (gssapiContext == null)
                    {
                        HandleFail();
                        return true;
                    }
                    session.vovua(new xeigh(pubkeyAlgInfo));
                    return true;
                }
                HandleFail();
                return true;
            }
            else if (method == cf.cu(27006))
            {
                // Key types that are always accepted are listed directly. Elliptic-curve and EdDSA
                // keys are accepted only if epbvs.kvvbg reports support. An unsupported type gets
                // a plain failure reply without using an attempt.
                var keyAlgorithm = yptjb.phrkf(req.gccwj);
                bool supported;

                switch (keyAlgorithm)
                {
                    case SshHostKeyAlgorithm.RSA:
                    case SshHostKeyAlgorithm.DSS:
                    case SshHostKeyAlgorithm.Certificate:
                        supported = true;
                        break;

                    case SshHostKeyAlgorithm.ED25519:
                        supported = epbvs.kvvbg(AsymmetricKeyAlgorithmId.EdDsa, cf.cu(27352), 0);
                        break;
                    case SshHostKeyAlgorithm.ECDsaNistP256:
                        supported = epbvs.kvvbg(AsymmetricKeyAlgorithmId.ECDsa, cf.cu(27372), 0);
                        break;
                    case SshHostKeyAlgorithm.ECDsaNistP384:
                        supported = epbvs.kvvbg(AsymmetricKeyAlgorithmId.ECDsa, cf.cu(27372), 0);
                        break;

                    case SshHostKeyAlgorithm.ECDsaNistP521:
                        supported = epbvs.kvvbg(AsymmetricKeyAlgorithmId.ECDsa, cf.cu(27384), 0);
                        break;
                    case SshHostKeyAlgorithm.ECDsaSecp256K1:
                        supported = epbvs.kvvbg(AsymmetricKeyAlgorithmId.ECDsa, cf.cu(27275), 0);
                        break;

                    default:
                        supported = false;
                        break;
                }

                if (!supported)
                {
                    AuthFailed();
                    return true;
                }

                var pubkeyBlob = req.flkuz;
                yptjb key;

                // The key blob must match the algorithm declared in the request. For a
                // certificate, siols must parse it and keooc must return a value. For other types,
                // the parsed key's scelq must equal the declared type. A mismatch is a protocol
                // error.
                switch (keyAlgorithm)
                {
                    case SshHostKeyAlgorithm.Certificate:
                        key = yptjb.siols(pubkeyBlob, req.gccwj);
                        if (key?.keooc() == null)
                        {
                            throw new SshException(true, hkrjb.oijno, cf.cu(27294));
                        }
                        break;
                    default:
                        var pk = new yptjb(pubkeyBlob);
                        if (pk.scelq != keyAlgorithm)
                        {
                            throw new SshException(true, hkrjb.oijno, cf.cu(27294));
                        }
                        key = pk;
                        break;
                }

                var signature = req.qrzqs;

                // A request without a signature only asks whether the key would be accepted. If
                // nrwkj allows it, jbcrd echoes back the algorithm and blob, and no attempt is
                // used.
                if (signature == null)
                {
                    if (!userAuthenticator.nrwkj(key))
                    {
                        AuthFailed();
                        return true;
                    }
                    session.vovua(new jbcrd(req.gccwj, pubkeyBlob));
                    return true;
                }
                // Rebuilds the data the client signed: session identifier, message number 50,
                // user, service, method, a true flag, algorithm name and key blob, in that order.
                // Any change in order or content makes every valid signature fail.
                var signedData = new zrlhz();
                signedData.klxck(session.tmkae);
                signedData.yadad((byte)MsgUserAuthRequest);
                signedData.ftdnt(userName);
                signedData.ftdnt(serviceName);
                signedData.ftdnt(req.mkpdy);
                signedData.opghr(true);
                signedData.ftdnt(req.gccwj);
                signedData.klxck(pubkeyBlob);
                var data = signedData.bvbbj();

                var ret = userAuthenticator.dxgvk(key, data, signature, req.gccwj);

                if (ret == null)
                {
                    session.aziyh(AuthLogLevel, cf.cu(27316), userName);
                    HandleFail();
                    return true;
                }
                remainingMethods.Remove(cf.cu(27006));

                if (ret.ccsyu)
                {
                    session.aziyh(AuthLogLevel, cf.cu(27335), userName);
                    session.vovua(new lmxpg(true, ret.zyizk));
                    return true;
                }

                authenticatedUser = ret.oemoa;
                session.vovua(new tjxxl());
                return false;
            }
            else if (method == cf.cu(26884))
            {
                // dgxzt may accept the user without credentials. A null result falls through to
                // the generic failure reply.
                authenticatedUser = userAuthenticator.dgxzt();
                if (authenticatedUser != null)
                {
                    session.vovua(new tjxxl());
                    return false;
                }
            }
            else if (method == null)
            {
                HandleFail();
                return true;
            }

            AuthFailed();
            return true;
        }

        private void AuthFailed()
        {
            session.vovua(new lmxpg(false, remainingMethods));
        }

        /// <summary>
        /// The exception's extra true flag sets this final disconnect apart from the protocol
        /// errors thrown elsewhere.
        /// </summary>
        private void HandleFail()
        {
            if (--attemptsLeft <= 0) // koliko puta moze pogrijesiti autentifikaciju
            {
                throw new SshException(true, true, hkrjb.bgmgw, cf.cu(27234));
            }
            AuthFailed();
        }

        /// <summary>
        /// Passes each client token to the context and sends back any output token that is not
        /// empty. Tokens that arrive after sqknz has reported completion are a protocol error.
        /// </summary>
        private bool HandleGssapiToken(lanfz gss)
        {
            var auth = gssapiContext;

            if (auth == null)
            {
                throw new SshException(true, hkrjb.oijno, cf.cu(27088));
            }

            byte[] bufferToSend;

            // process token from client

            var bufferReceived = gss.fqorf;

            if (gssapiComplete)
            {
                throw new SshException(true, hkrjb.oijno, cf.cu(27088));
            }

            // sqknz also updates gssapiComplete through its out parameter. That is what later
            // allows HandleGssapiMic to run.
            bufferToSend = gssapiContext.sqknz(bufferReceived, out gssapiComplete);

            if (bufferToSend.Length > 0)
            {
                session.vovua(new lanfz(bufferToSend));
            }
            return true;
        }

        /// <summary>
        /// The MIC is checked against the session identifier, message number 50, the user name and
        /// two constant strings. The finally block disposes of the context whatever the outcome, so
        /// any further attempt must start again with a new request.
        /// </summary>
        private bool HandleGssapiMic(czgaa mic)
        {
            var auth = gssapiContext;

            if (auth == null)
            {
                throw new SshException(true, hkrjb.oijno, cf.cu(27088));
            }

            if (!gssapiComplete)
            {
                throw new SshException(true, hkrjb.oijno, cf.cu(27088));
            }

            var msglist = new atkyc(blluf.rkkwo);
            aojqq.sqbzz(msglist, session.tmkae, false);
            aojqq.ktmnu(msglist, (byte)MsgUserAuthRequest);
            aojqq.ccwpg(msglist, userName);
            aojqq.ccwpg(msglist, cf.cu(27136));
            aojqq.ccwpg(msglist, cf.cu(26990));

            var micValid = gssapiContext.cuzuv(mic.qmski, msglist.ToArray());

            try
            {
                // An invalid MIC gets a plain failure reply and does not use an attempt. A
                // rejection by eetid does use one.
                if (!micValid)
                {
                    AuthFailed();
                    return true;
                }

                var ret = userAuthenticator.eetid(gssapiContext.trapz());

                if (ret == null)
                {
                    session.aziyh(AuthLogLevel, cf.cu(27153), userName);
                    HandleFail();
                    return true;
                }
                remainingMethods.Remove(cf.cu(26990));

                if (ret.ccsyu)
                {
                    session.aziyh(AuthLogLevel, cf.cu(27335), userName);
                    session.vovua(new lmxpg(true, ret.zyizk));
                    return true;
                }

                authenticatedUser = ret.oemoa;
                session.vovua(new tjxxl());
                return false;
            }
            finally
            {
                gssapiContext.Dispose();
                gssapiContext = null;
                gssapiComplete = false;
            }
        }

        /// <summary>
        /// If gjnjk refuses the responses, the exchange is dropped and counted as a failure. If the
        /// responses are accepted but tyjfn has no result yet, another prompt round is sent.
        /// Otherwise the result is handled like the other methods.
        /// </summary>
        private bool HandleInfoResponse(yvmwe response)
        {
            var authIf = keyboardInteractive;

            if (!authIf.gjnjk(response.ozayp))
            {
                session.aziyh(AuthLogLevel, cf.cu(27589), userName);
                authIf.gsbdk();
                keyboardInteractive = null;
                HandleFail();
                return true;
            }

            // obradi odgovor
            var ret = authIf.tyjfn();

            if (ret == null)
            {
                SendInfoRequest();
                return true;
            }

            remainingMethods.Remove(cf.cu(26963));

            if (ret.ccsyu)
            {
                session.aziyh(AuthLogLevel, cf.cu(27335), userName);
                session.vovua(new lmxpg(true, ret.zyizk));
                return true;
            }

            authenticatedUser = ret.oemoa;
            session.vovua(new tjxxl());
            return false;
        }

        /// <summary>
        /// Whatever prompts the handler reports are sent to the client as one gpfpb message.
        /// </summary>
        private void SendInfoRequest()
        {
            keyboardInteractive.ixfnv(out var name, out var instruction, out var prompt, out var echo);
            session.vovua(new gpfpb(name, instruction, prompt, echo));
        }

        /// <summary>
        /// A fallback keyboard-interactive handler that asks for one secret, checks it with rqwld,
        /// and can continue into a challenge. A challenge starts when the accepted result's
        /// oemoa.nfiha() is a zhwtc whose qaopu returns a response delegate.
        /// </summary>
        private class PasswordPrompt : gilth
        {
            private readonly alyjt authenticator;
            private readonly string serviceName;
            private readonly string userName;

            public PasswordPrompt(alyjt auth, string service, string user)
            {
                authenticator = auth;
                serviceName = service;
                userName = user;
            }

            private bool prompted;
            private cfiph result;
            private Func<string, bool?> responseHandler;
            private IDictionary<string, object> challengeSettings;

            /// <summary>
            /// During a challenge, the name, instruction, prompt and echo values come from
            /// challengeSettings, with defaults for missing keys. Echo is on only for a stored
            /// true. Otherwise the first call gives one prompt with echo off, and later calls give
            /// all nulls.
            /// </summary>
            void gilth.ixfnv(out string name, out string instruction, out string[] prompts, out bool[] echo)
            {
                if (responseHandler != null)
                {
                    name = GetValue(cf.cu(27619)) as string ?? cf.cu(27621);
                    instruction = GetValue(cf.cu(27630)) as string ?? cf.cu(27634);
                    prompts = new string[] { GetValue(cf.cu(27535)) as string ?? cf.cu(27528) };
                    echo = new bool[] { GetValue(cf.cu(28694)) is bool and true };
                    return;
                }

                if (prompted)
                {
                    name = null;
                    instruction = null;
                    prompts = null;
                    echo = null;
                    return;
                }
                prompted = true;
                name = cf.cu(27548);
                instruction = cf.cu(27553);
                prompts = new string[]{cf.cu(27548)};
                echo = new bool[1];

                object GetValue(string key)
                {
                    if (challengeSettings != null && challengeSettings.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                    return null;
                }
            }

            /// <summary>
            /// Returns null while a challenge delegate is pending. HandleInfoResponse then sends
            /// another prompt round instead of finishing.
            /// </summary>
            cfiph gilth.tyjfn()
            {
                return responseHandler == null ? result : null;
            }

            /// <summary>
            /// With a challenge pending, the delegate decides. True clears it and accepts, so tyjfn
            /// returns the stored result. False clears the result as well and rejects. Null keeps
            /// it pending for another round. Without a challenge, only one response is allowed, and
            /// only while no result is stored yet.
            /// </summary>
            bool gilth.gjnjk(string[] responses)
            {

                if (responseHandler != null)
                {
                    if (responses.Length != 1)
                    {
                        return false;
                    }
                    var resp = responseHandler(responses[0]);
                    if (resp == true)
                    {
                        responseHandler = null;
                        return true;
                    }
                    if (resp == false)
                    {
                        result = null;
                        responseHandler = null;
                        return false;
                    }
                    return true;
                }
                if (responses.Length != 1 || result != null)
                {
                    return false;
                }
                var curr = responses[0];
                result = authenticator.rqwld(curr);
                // For example, rqwld returns a result whose user offers a challenge. The delegate
                // and settings are stored, and true is returned. tyjfn then returns null, so the
                // next ixfnv call builds the challenge prompt.
                if (result?.oemoa?.nfiha() is zhwtc challenge && challenge.qaopu(out var info) is { } dele)
                {
                    responseHandler = dele;
                    challengeSettings = info;
                }
                return result != null;
            }

            /// <summary>
            /// Clears the result and any challenge but leaves prompted set, so this instance never
            /// shows its first prompt again.
            /// </summary>
            void gilth.gsbdk()
            {
                result = null;
                responseHandler = null;
                challengeSettings = null;
            }
        }
    }
}
