/*
 * Drives the client side of SSH user authentication one message at a time. StartAsync requests the
 * user authentication service. When the server accepts it, a request carrying only the user and
 * service names asks which methods are allowed. Each later failure reply triggers the next untried
 * method in a fixed order (public key, password, keyboard-interactive), each sent at most once,
 * using credentials given to the constructor. A fetched password is kept in a field so that a
 * later single password prompt can be answered with it. When nothing is left to try, the exception
 * thrown names what the server still wants.
 */
namespace tvxml;

using System;
using System.Buffers.Binary;
using System.Threading.Tasks;

#pragma warning disable IDE0060, CA1822

/// <summary>
/// Client side user authentication
/// using public key, password and keyboard-interactive methods.
/// </summary>
internal class SshClientAuthenticator : SshAuthenticator
{
    private readonly ynypc session;
    private readonly string userName;
    private readonly string serviceName;
    private readonly urkwg credentials;

    private string? password; // reusable password
    private bool serviceAccepted; // received SERVICE ACCEPT message
    private bool usernameValidated;
    private bool publicKeyUsed; // use PK authentication only once in a session
    private bool passwordUsed; // use password authentication only once in a session
    private bool keyboardInteractiveUsed; // use keyboard-interactive authentication only once in a session
    /// <summary>
    /// Set when a keyboard-interactive request goes out. The next failure then marks that method as
    /// used, so it is not sent again.
    /// </summary>
    private bool keyboardInteractiveSent; // use password authentication through keyboard-interactive API

    public override wsieb GetAuthenticatedService() => session.tzucl(serviceName);

    public SshClientAuthenticator(ynypc session, string serviceName, urkwg credentials)
    {
        this.session = session;
        this.serviceName = serviceName;
        this.credentials = credentials;
        userName = this.credentials.aphhm;
    }

    public override async Task StartAsync()
    {
        // request user authentication service
        await session.soaig(ServiceRequest).ConfigureAwait(false);
    }

    private static readonly vbvxn ServiceRequest = new vbvxn("ssh-userauth");

    /// <summary>
    /// Returns true for every handled message except one type, which returns false. Any unlisted
    /// type throws.
    /// </summary>
    public override async Task<bool> ProcessMessageAsync(cybtr messageType, hkhsh packet)
    {
        switch (messageType)
        {
        case cybtr.zlpxd:
            if (keyboardInteractiveSent)
                keyboardInteractiveUsed = true;

            var failure = new vfnqh(packet);
            if (!usernameValidated)
                usernameValidated = false;
            else if (!failure.oeiso)
                throw new svfwb(true, mewtz.lnzmj, "Authentication failed, invalid credentials.");

            bool publicKeyAllowed = false;
            bool passwordAllowed = false;
            bool keyboardInteractiveAllowed = false;
            // Method names the client does not know are ignored. A list with only unknown methods
            // therefore falls through to the final exception.
            foreach (string method in failure.dzkkj)
            {
                switch (method)
                {
                case MethodPublicKey:
                    publicKeyAllowed = true;
                    break;
                case MethodPassword:
                    passwordAllowed = true;
                    break;
                case MethodKeyboardInteractive:
                    keyboardInteractiveAllowed = true;
                    break;
                }
            }

            if (!publicKeyUsed && publicKeyAllowed)
            {
                puflg? key = credentials.iqxok();
                if (key != null)
                {
                    string algorithm = key.otpaz;
                    byte[] publicKey = key.rmglb();

                    // data to sign
                    var signedData = new hkhsh();
                    signedData.vrvum(session.qtlwn);
                    signedData.mqtgi((byte)50); // SSH_MSG_USERAUTH_REQUEST
                    signedData.iaprz(userName);
                    signedData.iaprz(serviceName);
                    signedData.iaprz(MethodPublicKey);
                    signedData.jrcfz(true);
                    signedData.iaprz(algorithm);
                    signedData.vrvum(publicKey);
                    // The signed bytes begin with the session value from qtlwn and repeat each
                    // field of the request sent next. This lets the server rebuild the same bytes
                    // from the request and check the signature.
                    byte[] signature = key.vghmw(signedData.wdgpk(), algorithm, false);

                    await session.soaig(new aacgg(userName, serviceName, algorithm, publicKey, signature)).ConfigureAwait(false);
                    publicKeyUsed = true;
                    return true;
                }
            }

            if (!passwordUsed && passwordAllowed)
            {
                password = credentials.dofco();
                if (password != null)
                {
                    await session.soaig(new aacgg(userName, serviceName, password)).ConfigureAwait(false);
                    passwordUsed = true;
                    return true;
                }
            }

            // This branch also needs a password, because later prompts are answered from the
            // stored password field rather than by asking the user.
            if (!keyboardInteractiveUsed && keyboardInteractiveAllowed && (password = credentials.dofco()) != null)
            {
                await session.soaig(new aacgg(userName, serviceName, new string[0])).ConfigureAwait(false);
                keyboardInteractiveSent = true;
                return true;
            }

            // The checks run in order. After any credential was sent, a false oeiso means
            // rejection. For example, a failure listing publickey and password with oeiso true,
            // after only a password was sent and no key was available, passes the first check and
            // reaches the second, which demands a public key as well.
            if (!failure.oeiso && (passwordUsed || publicKeyUsed))
                throw new svfwb(true, mewtz.lnzmj, "Authentication failed, invalid credentials.");
            if (passwordUsed && !publicKeyUsed && publicKeyAllowed)
                throw new svfwb(true, mewtz.lnzmj, "Authentication failed, public key authentication is required in addition to password.");
            if (publicKeyUsed && !passwordUsed && passwordAllowed)
                throw new svfwb(true, mewtz.lnzmj, "Authentication failed, password authentication is required in addition to public key.");
            if (passwordAllowed && !passwordUsed)
                throw new svfwb(true, mewtz.lnzmj, "Authentication failed, password is required.");
            if (publicKeyAllowed && !publicKeyUsed)
                throw new svfwb(true, mewtz.lnzmj, "Authentication failed, public key is required.");
            throw new svfwb(true, mewtz.lnzmj, "Authentication failed, none of the announced authentication methods is supported.");

        case cybtr.xbqby:
            var request = new jxoia(packet);

            bgrfd response;
            // An empty prompt list still needs a reply, and that reply carries no answers.
            if (request.jgpti.Length == 0)
            {
                response = new bgrfd(Array.Empty<string>());
            }
            else if (request.jgpti.Length == 1 && request.jgpti[0].IndexOf("assword:") >= 0 && !request.ghrex[0])
            {
                // single password prompt -> answer with the password
                response = new dtnye(password);
            }
            else
            {
                // unsupported structure requested by SSH server
                throw new svfwb(true, mewtz.zmnuv, "Authentication failed, unsupported keyboard-interactive structure.");
            }

            await session.soaig(response).ConfigureAwait(false);
            return true;

        case cybtr.tbbxk:
            return false;

        case cybtr.wgeez:
            // parse the message and ignore it
            new odmgb(packet);
            return true;

        case cybtr.qohgr:
            // Acceptance is valid only once; a second one is treated as a protocol error.
            if (serviceAccepted)
            {
                throw new svfwb(true, mewtz.tccty, "Unexpected packet received.");
            }

            var accept = new urofv(packet);
            // Only acceptance of the same service name that ServiceRequest asked for is valid.
            if (accept.untrv != "ssh-userauth")
                throw new svfwb(true, mewtz.tccty, "Service not available.");

            serviceAccepted = true;

            // start with 'none' method to learn the available methods
            await session.soaig(new aacgg(userName, serviceName)).ConfigureAwait(false);
            return true;

        default:
            throw new svfwb(true, mewtz.tccty, "Unexpected packet received.");
        }
    }
}
