/*
 * Runs the server side of SSH user authentication for one session. ProcessMessage routes each
 * request or keyboard-interactive response to ProcessRequest or ProcessInfoResponse. These check
 * credentials against the qcgil context from the swgqi authenticator and reply through
 * session.kbylr with success, a failure list or another prompt. Between messages the class carries
 * the current user and service, the shrinking allowed-method list, any pending interactive
 * exchange and the remaining attempt count. Once user is set, CreateSession builds the service
 * session. SspiContext only wraps an inbound SspiAuthentication.
 */
using System.Collections.Generic;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Authentication;

namespace wvwnv
{
    internal class SspiContext
    {
        private SspiAuthentication authentication;
        public SspiAuthentication GetAuthentication()
        {
            return authentication;
        }
        public SspiContext(string package, string targetName)
        {
            // Configured for inbound use, native data representation and mutual authentication.
            authentication = new SspiAuthentication(package, SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, targetName, SspiRequirements.MutualAuthentication, (string)null, (string)null, (string)null);
        }
    }
    internal class SshUserAuthentication : SshAuthMethod
    {
        private readonly fkdhg session;
        private readonly swgqi authenticator;
        private readonly SspiContext sspiContext;
        private qcgil userContext;
        private string userName;
        private string serviceName;
        /// <summary>
        /// Taken from the user context whenever the user or service changes. Each method that
        /// succeeds is removed, so a partial success cannot be repeated with the same method.
        /// </summary>
        private IList<string> allowedMethods;
        private yptcd user;
        private fybah interactive;
        /// <summary>
        /// Counts down in FailAttempt; reaching zero ends authentication with an exception.
        /// </summary>
        private int attemptsLeft;
        private bool bannerSent;
        private string banner;
        /// <summary>
        /// Removes carriage returns and trims the text, so "  Hi\r\n" is stored as "Hi\n". Null or
        /// blank text disables the banner.
        /// </summary>
        public void SetBanner(string text)
        {
            if (text != null)
            {
                text = text.Replace("\r", "").Trim();
            }
            if (string.IsNullOrEmpty(text))
            {
                banner = null;
                return;
            }
            banner = text + "\n";
        }
        /// <summary>
        /// Valid only after a method has fully succeeded; the stored service name and user are
        /// passed to session.rkqhn.
        /// </summary>
        public override stcxj CreateSession()
        {
            if (user == null)
            {
                throw new SshException(true, vwajm.ryudd, "Not authenticated yet.");
            }
            return session.rkqhn(serviceName, user);
        }
        public override string UserName
        {
            get
            {
                return userName;
            }
        }
        public SshUserAuthentication(fkdhg session, swgqi authenticator, SspiContext sspiContext)
        {
            this.session = session;
            this.authenticator = authenticator;
            this.sspiContext = sspiContext;
            attemptsLeft = session.gkvrk;
            // A zero or negative gkvrk is replaced by 32767 attempts.
            if (attemptsLeft <= 0)
            {
                attemptsLeft = 32767;
            }
        }
        /// <summary>
        /// Returns true while the exchange goes on and false once the user is fully authenticated.
        /// Any other packet throws, and so does a response that arrives with no interactive
        /// exchange pending.
        /// </summary>
        public override bool ProcessMessage(ggrgr messageType, eqbcw packet)
        {
            switch (messageType)
            {
            case ggrgr.hivpg:
            {
                zwgep request = new zwgep(packet);
                return ProcessRequest(request);
            }
            case ggrgr.pyoan:
                if (interactive != null)
                {
                    kchqh response = new kchqh(packet);
                    return ProcessInfoResponse(response);
                }
                break;
            }
            throw new SshException(true, vwajm.ttaih, "Unexpected packet.");
        }
        private bool ProcessRequest(zwgep request)
        {
            System.Net.EndPoint remoteEndPoint = session.xlxhf.ufttp;
            // A new user or service name restarts the exchange: a fresh user context and method
            // list are fetched and any pending interactive exchange is cancelled. The attempt
            // count carries over.
            if (userName != request.lgbjz || serviceName != request.ymopi)
            {
                userContext = authenticator.vcdyk(session, remoteEndPoint, request.ymopi, request.lgbjz);
                if (userContext == null)
                {
                    throw new SshException(true, vwajm.ryudd, "Authentication is not possible.");
                }
                userName = request.lgbjz;
                serviceName = request.ymopi;
                if (interactive != null)
                {
                    interactive.yghxs();
                    interactive = null;
                }
                session.tganx(Rebex.LogLevel.Debug, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
                allowedMethods = userContext.wrldh();
            }
            if (!userContext.clqrg())
            {
                throw new SshException(true, vwajm.nupwe, "Unsupported service.");
            }
            // The banner, if any, is sent only once, before the first reply.
            if (!bannerSent)
            {
                if (banner != null)
                {
                    dleqe bannerMessage = new dleqe(banner);
                    session.kbylr(bannerMessage, null);
                }
                bannerSent = true;
            }
            string method = request.udldi;
            // A method outside the allowed list becomes "", which matches no case and gets a
            // failure reply without using an attempt. A null method does use one.
            if (method != null && !allowedMethods.Contains(method))
            {
                method = "";
            }
            if (method == null)
            {
                FailAttempt();
                return true;
            }
            switch (method)
            {
            case MethodPassword:
            {
                string password = request.cgmqv;
                // A supplied new password is set first and then checked, so a failed change costs
                // an attempt.
                if (request.iibvd != null)
                {
                    string newPassword = request.iibvd;
                    if (!userContext.thcau(password, newPassword))
                    {
                        FailAttempt();
                        return true;
                    }
                    session.tganx(Rebex.LogLevel.Debug, "Password changed for '{0}'.", userName);
                    password = newPassword;
                }
                fdspk result = userContext.vhagz(password);
                if (result == null)
                {
                    session.tganx(Rebex.LogLevel.Debug, "Invalid password for '{0}'.", userName);
                    FailAttempt();
                    return true;
                }
                // Password is struck from the allowed methods once it succeeds. A partial success
                // replies with mmkmb carrying true and the phptz methods, and returns true so the
                // exchange continues.
                allowedMethods.Remove(SshAuthMethod.MethodPassword);
                if (result.zbosg)
                {
                    session.tganx(Rebex.LogLevel.Debug, "Partially authenticated '{0}'.", userName);
                    session.kbylr(new mmkmb(true, result.phptz), null);
                    return true;
                }
                user = result.yleoh;
                session.kbylr(new fmksc(), null);
                return false;
            }
            case MethodKeyboardInteractive:
                // Only one keyboard-interactive exchange may be pending, so a second request
                // counts as a failure.
                if (interactive != null)
                {
                    FailAttempt();
                    return true;
                }
                interactive = userContext.kmpim();
                if (interactive == null)
                {
                    // When the user context offers no interactive handler, a single password
                    // prompt checked by vhagz is used instead.
                    interactive = new PasswordPrompt(userContext, serviceName, userName);
                }
                SendInfoRequest();
                return true;
            case MethodPublicKey:
            {
                Rebex.Net.SshHostKeyAlgorithm algorithm = Rebex.Net.SshPublicKey.gzhca(request.ntbii);
                bool supported;
                // RSA, DSS and certificate keys are accepted outright, while Ed25519 and ECDSA
                // keys are accepted only when AsymmetricKeyAlgorithm reports support. An
                // unsupported algorithm falls through to a plain failure reply without using an
                // attempt.
                switch (algorithm)
                {
                case Rebex.Net.SshHostKeyAlgorithm.RSA:
                case Rebex.Net.SshHostKeyAlgorithm.DSS:
                case Rebex.Net.SshHostKeyAlgorithm.Certificate:
                    supported = true;
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ED25519:
                    supported = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                    supported = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                    supported = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256K1:
                    supported = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0);
                    break;
                default:
                    supported = false;
                    break;
                }
                if (!supported)
                {
                    break;
                }
                byte[] keyBlob = request.fztjm;
                Rebex.Net.SshPublicKey publicKey;
                Rebex.Security.Certificates.Certificate certificate;
                // A certificate request must yield a certificate from the blob, and a plain key
                // must parse to the algorithm named in the request; either mismatch throws.
                if (algorithm == Rebex.Net.SshHostKeyAlgorithm.Certificate)
                {
                    publicKey = Rebex.Net.SshPublicKey.zkuys(keyBlob, request.ntbii);
                    certificate = publicKey != null ? publicKey.GetCertificate() : null;
                    if (certificate == null)
                    {
                        throw new SshException(true, vwajm.ttaih, "Unexpected key algorithm.");
                    }
                }
                else
                {
                    publicKey = new Rebex.Net.SshPublicKey(keyBlob);
                    if (publicKey.KeyAlgorithm != algorithm)
                    {
                        throw new SshException(true, vwajm.ttaih, "Unexpected key algorithm.");
                    }
                }
                byte[] signature = request.hberd;
                // Without a signature the client is only asking whether the key is acceptable. If
                // bomul accepts it, qrifn echoes the algorithm and blob, and no attempt is used.
                if (signature == null)
                {
                    if (!userContext.bomul(publicKey))
                    {
                        break;
                    }
                    session.kbylr(new qrifn(request.ntbii, keyBlob), null);
                    return true;
                }
                // Rebuilds the bytes the client signed: dpkfx, byte 50, user, service, method,
                // true, algorithm name and key blob, in that order. Any change to their content or
                // order changes the data handed to xiuyg, and the signature will not match.
                eqbcw signedData = new eqbcw();
                signedData.bnmub(session.dpkfx);
                signedData.xlyra(50);
                signedData.aspsr(userName);
                signedData.aspsr(serviceName);
                signedData.aspsr(request.udldi);
                signedData.lqfvz(true);
                signedData.aspsr(request.ntbii);
                signedData.bnmub(keyBlob);
                byte[] data = signedData.suabl();
                fdspk keyResult = userContext.xiuyg(publicKey, data, signature, request.ntbii);
                if (keyResult == null)
                {
                    session.tganx(Rebex.LogLevel.Debug, "Unable to authenticate '{0}' using a private key.", userName);
                    FailAttempt();
                    return true;
                }
                allowedMethods.Remove(SshAuthMethod.MethodPublicKey);
                if (keyResult.zbosg)
                {
                    session.tganx(Rebex.LogLevel.Debug, "Partially authenticated '{0}'.", userName);
                    session.kbylr(new mmkmb(true, keyResult.phptz), null);
                    return true;
                }
                user = keyResult.yleoh;
                session.kbylr(new fmksc(), null);
                return false;
            }
            case MethodNone:
                // Method none succeeds only if fizyp returns a user; otherwise the client gets the
                // allowed-method list without losing an attempt.
                user = userContext.fizyp();
                if (user != null)
                {
                    session.kbylr(new fmksc(), null);
                    return false;
                }
                break;
            }
            SendFailure();
            return true;
        }
        private void SendFailure()
        {
            session.kbylr(new mmkmb(false, allowedMethods), null);
        }
        /// <summary>
        /// With three attempts left, the first two failures send the method list and the third
        /// throws instead of replying.
        /// </summary>
        private void FailAttempt()
        {
            attemptsLeft--;
            if (attemptsLeft <= 0)
            {
                throw new SshException(true, true, vwajm.ryudd, "Too many authentication attempts.");
            }
            SendFailure();
        }
        /// <summary>
        /// A rejected response cancels the exchange and costs an attempt. An accepted response with
        /// no result yet means more prompts follow, so the next info request is sent.
        /// </summary>
        private bool ProcessInfoResponse(kchqh response)
        {
            if (!interactive.oizvz(response.rrmji))
            {
                session.tganx(Rebex.LogLevel.Debug, "Response from '{0}' not accepted.", userName);
                interactive.yghxs();
                interactive = null;
                FailAttempt();
                return true;
            }

            fdspk result = interactive.xtcze();
            if (result == null)
            {
                SendInfoRequest();
                return true;
            }
            allowedMethods.Remove(SshAuthMethod.MethodKeyboardInteractive);
            if (result.zbosg)
            {
                session.tganx(Rebex.LogLevel.Debug, "Partially authenticated '{0}'.", userName);
                session.kbylr(new mmkmb(true, result.phptz), null);
                return true;
            }
            user = result.yleoh;
            session.kbylr(new fmksc(), null);
            return false;
        }
        private void SendInfoRequest()
        {
            interactive.pehsk(out string name, out string instruction, out string[] prompts, out bool[] echo);
            session.kbylr(new zmlyc(name, instruction, prompts, echo), null);
        }

        /// <summary>
        /// Asks once for a password with echo off (new bool[1] holds false) and accepts exactly one
        /// response, checking it with vhagz. Later pehsk calls return nulls, oizvz refuses while a
        /// result is held, and yghxs clears that result.
        /// </summary>
        private class PasswordPrompt : fybah
        {
            private readonly qcgil userContext;
            private readonly string serviceName;
            private readonly string userName;
            private bool prompted;
            private fdspk result;
            public PasswordPrompt(qcgil userContext, string serviceName, string userName)
            {
                this.userContext = userContext;
                this.serviceName = serviceName;
                this.userName = userName;
            }
            void fybah.pehsk(out string name, out string instruction, out string[] prompts, out bool[] echo)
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
                prompts = new string[] {
            "Password: "
        };
                echo = new bool[1];
            }
            fdspk fybah.xtcze()
            {
                return result;
            }
            bool fybah.oizvz(string[] responses)
            {
                if (responses.Length != 1 || result != null)
                {
                    return false;
                }
                string password = responses[0];
                result = userContext.vhagz(password);
                bool accepted = result != null;
                return accepted;
            }
            void fybah.yghxs()
            {
                result = null;
            }
        }
    }
}
