/*
 * Decides whether the kinds of credential a client presents satisfy the password mode (pllyw) and
 * the public-key mode (fgakp).
 */
using Rebex.FileServer.ShellCommands;
using Rebex.SftpServer;
using Rebex.SftpServer.Users;

namespace cnfbi;

[rgkvd((byte)0)]
[emdqt((byte)1)]
public class pogsv : spkpf
{
    public pogsv(izswk resultsState, olyxr options, teenj services)
        : base(resultsState, options, services)
    {

    }

    protected override bool clbxi(btluf settings, CredentialType credentials)
    {
        var hasPassword = credentials.HasFlag(CredentialType.Password);
        if (settings.pllyw == AuthenticationMode.Required && !hasPassword)
            return false;

        var hasPublicKey = credentials.HasFlag(CredentialType.PublicKey);
        if (settings.fgakp == AuthenticationMode.Required && !hasPublicKey)
            return false;

        // Every Required kind is present at this point. Accept if any presented kind is not
        // Disabled; for example, with password Disabled and only a password presented, the result
        // is false.
        if (hasPassword && settings.pllyw != AuthenticationMode.Disabled)
            return true;

        return hasPublicKey && settings.fgakp != AuthenticationMode.Disabled;
    }
}
