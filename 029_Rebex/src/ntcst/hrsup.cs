/*
 * Runs the client side of SSH user authentication for one session. vrmcw sends the "ssh-userauth"
 * service request. Each packet received after that goes to gxrhb. When the service is accepted, it
 * sends a "none" request to get the server's list of methods. On each failure reply it picks the
 * next untried method: public key, then password, then keyboard-interactive. The flags that record
 * each attempt persist between calls, so each method is sent once per instance. When nothing is
 * left to try, an SshException names the method the server still expects.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Net.Sockets;
using Rebex.Security.Certificates;
using System.Threading.Tasks;
namespace ntcst
{
    internal class hrsup : lbqsj
    {
        /// <summary>
        /// One request object is shared by every instance, since its content never varies.
        /// </summary>
        private static readonly cwzum serviceRequest = new cwzum("ssh-userauth");
        
        public override eydsb nhafw()
        {
            return session.utrrz(serviceName);
        }
        
        /// <summary>
        /// The user name is read from the credentials once, here, and reused in every request.
        /// </summary>
        public hrsup(mijmn sessionValue, string serviceNameValue, txgem credentialsValue)
        {
            session = sessionValue;
            serviceName = serviceNameValue;
            credentials = credentialsValue;
            userName = credentials.dizpi;
        }
        
        /// <summary>
        /// Call this first: the reply it provokes reaches the ajuko.nfetm case below, which starts
        /// the method exchange.
        /// </summary>
        public async override Task vrmcw()
        {
            await session.gezqh(serviceRequest).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Handles one incoming message. It returns true after handling it, false only for
        /// ajuko.momnd, and throws for any unlisted type.
        /// </summary>
        public async override Task<bool> gxrhb(ajuko messageType, nbuvr packet)
        {
            switch (messageType)
            {
                case ajuko.wqzio:
                {
                    // A failure that arrives after a keyboard-interactive request closes that
                    // method, so it is not offered again.
                    if (keyboardInteractiveRequested)
                    {
                        keyboardInteractiveDone = true;
                    }
                    fqjeh failure = new fqjeh(packet);
                    if (!failureSeen)
                    {
                        failureSeen = false;
                    }
                    else
                    {
                        if (!failure.axcmp)
                        {
                            throw new SshException(true, fkgzs.lcinu, "Authentication failed, invalid credentials.");
                        }
                    }
                    bool publicKeyAllowed = false;
                    bool passwordAllowed = false;
                    bool keyboardInteractiveAllowed = false;
                    // Names the server lists that are not handled here, such as "gssapi-with-mic",
                    // are ignored.
                    foreach (string text in failure.qiuci)
                    {
                        switch (text)
                        {
                            case "publickey":
                                publicKeyAllowed = true;
                                break;
                            case "password":
                                passwordAllowed = true;
                                break;
                            case "keyboard-interactive":
                                keyboardInteractiveAllowed = true;
                                break;
                            default:
                                break;
                        }
                    }
                    // The non-short-circuit & joins the two flags, and && keeps ffmlg from being
                    // called unless a key attempt is due. A key that is not an umpmj skips this
                    // method.
                    if ((!(publicKeyTried) & publicKeyAllowed) && (credentials.ffmlg() is umpmj privateKey))
                    {
                        string algorithm = privateKey.cxpsb;
                        byte[] publicKey = privateKey.zrymi();
                        // Builds the bytes to sign in the layout SSH user authentication defines
                        // for a public-key signature: ngqel, byte 50 (the user-auth request
                        // number), user, service, method, the true flag, the algorithm and the key
                        // blob.
                        nbuvr signedData = new nbuvr();
                        signedData.afgpb(session.ngqel);
                        signedData.pxetb(50);
                        signedData.mnqlp(userName);
                        signedData.mnqlp(serviceName);
                        signedData.mnqlp("publickey");
                        signedData.mwaqx(true);
                        signedData.mnqlp(algorithm);
                        signedData.afgpb(publicKey);
                        byte[] signature = privateKey.kpzma(signedData.jgiul(), algorithm, false);
                        ajiol publicKeyRequest = new bypmo(userName, serviceName, algorithm, publicKey, signature);
                        await session.gezqh(publicKeyRequest).ConfigureAwait(false);
                        // The flag is set after sending, so the next failure reply falls through
                        // to the password step.
                        publicKeyTried = true;
                        return true;
                    }
                    // The password is stored in the field because the keyboard-interactive step
                    // answers its prompt with this same value.
                    if ((!(passwordTried) & passwordAllowed) && ((password = credentials.fvgwe()) != null))
                    {
                        ajiol passwordRequest = new bypmo(userName, serviceName, password);
                        await session.gezqh(passwordRequest).ConfigureAwait(false);
                        passwordTried = true;
                        return true;
                    }
                    // Keyboard-interactive is offered only when the credentials can supply a
                    // password, because that password is the only answer the prompt handling below
                    // can give.
                    if (((!(keyboardInteractiveDone) & keyboardInteractiveAllowed) && ((password = credentials.fvgwe()) != null)))
                    {
                        ajiol keyboardInteractiveRequest = new bypmo(userName, serviceName, new string[0]);
                        await session.gezqh(keyboardInteractiveRequest).ConfigureAwait(false);
                        keyboardInteractiveRequested = true;
                        return true;
                    }
                    // Checks run in order. For example, if the password was sent and the next
                    // failure has axcmp true and lists only "publickey", the steps above found no
                    // usable key, so the exception thrown here says a key is also required.
                    if (!failure.axcmp && (passwordTried || publicKeyTried))
                    {
                        throw new SshException(true, fkgzs.lcinu, "Authentication failed, invalid credentials.");
                    }
                    if (((passwordTried && !publicKeyTried)) && publicKeyAllowed)
                    {
                        throw new SshException(true, fkgzs.lcinu, "Authentication failed, public key authentication is required in addition to password.");
                    }
                    if (((publicKeyTried && !passwordTried)) && passwordAllowed)
                    {
                        throw new SshException(true, fkgzs.lcinu, "Authentication failed, password authentication is required in addition to public key.");
                    }
                    if ((passwordAllowed && !passwordTried))
                    {
                        throw new SshException(true, fkgzs.lcinu, "Authentication failed, password is required.");
                    }
                    if ((publicKeyAllowed && !publicKeyTried))
                    {
                        throw new SshException(true, fkgzs.lcinu, "Authentication failed, public key is required.");
                    }
                    // Reached when the listed methods are unknown or lack matching credentials,
                    // for example a list of only "keyboard-interactive" when fvgwe returns null.
                    throw new SshException(true, fkgzs.lcinu, "Authentication failed, none of the announced authentication methods is supported.");
                }
                case ajuko.momnd:
                {
                    return false;
                }
                case ajuko.qjxpn:
                {
                    new fctua(packet);
                    return true;
                }
                case ajuko.wlbwe:
                {
                    crevl infoRequest = new crevl(packet);
                    jhreq response;
                    // A request with no prompts gets an empty answer.
                    if ((infoRequest.fppuz.Length == 0))
                    {
                        response = new jhreq(System.Array.Empty<string>());
                    }
                    else
                    {
                        // Exactly one prompt is answered, and only if its text contains "assword:"
                        // and its hapzb flag is false. For example, a prompt of "Password: " gets
                        // the stored password, while two prompts throw.
                        if ((infoRequest.fppuz.Length == 1 && (infoRequest.fppuz[0].IndexOf("assword:", StringComparison.Ordinal) >= 0) && !(infoRequest.hapzb[0])))
                        {
                            response = new lsqxx(password);
                        }
                        else
                        {
                            throw new SshException(true, fkgzs.ptfxg, "Authentication failed, unsupported keyboard-interactive structure.");
                        }
                    }
                    await session.gezqh(response).ConfigureAwait(false);
                    return true;
                }
                case ajuko.nfetm:
                {
                    // A second service acceptance is rejected, because the "none" request must be
                    // sent only once.
                    if ((serviceAccepted))
                    {
                        throw new SshException(true, fkgzs.evpgf, "Unexpected packet received.");
                    }
                    ltxnv serviceAccept = new ltxnv(packet);
                    if (serviceAccept.rsmpp != "ssh-userauth")
                    {
                        throw new SshException(true, fkgzs.evpgf, "Service not available.");
                    }
                    serviceAccepted = true;
                    // A "none" request with no credentials makes the server reply with its method
                    // list, and that reply drives the failure case above.
                    ajiol noneRequest = new bypmo(userName, serviceName);
                    await session.gezqh(noneRequest).ConfigureAwait(false);
                    return true;
                }
                default:
                {
                    throw new SshException(true, fkgzs.evpgf, "Unexpected packet received.");
                }
            }
        }
        
        private readonly mijmn session;
        
        private readonly string userName;
        
        private readonly string serviceName;
        
        private readonly txgem credentials;
        
        /// <summary>
        /// Null until the password or keyboard-interactive step reads it from the credentials.
        /// </summary>
        private string password;
        
        private bool serviceAccepted;
        
        /// <summary>
        /// Tested in the failure case, where only its negative branch assigns it.
        /// </summary>
        private bool failureSeen;
        
        private bool publicKeyTried;
        
        private bool passwordTried;
        
        private bool keyboardInteractiveDone;
        
        private bool keyboardInteractiveRequested;
    }
}
