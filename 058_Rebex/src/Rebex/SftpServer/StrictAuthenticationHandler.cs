/*
 * Login policy that enforces each of a user's authentication modes. Every Required method must be
 * among the credentials supplied so far, and at least one supplied method must not be Disabled.
 */
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer;

public class StrictAuthenticationHandler : StandardAuthenticationHandler
{
    public StrictAuthenticationHandler(IUserLocator userLocator, ILockoutService lockoutService, ILockoutPasswordValidator pwdValidator) : base(userLocator, lockoutService, pwdValidator)
    {
    }

    protected override bool IsAuthenticationAllowed(UserMetadata user, CredentialType credentialType)
    {
        // reject if user has password authentication required but did not provide one
        bool passwordProvided = credentialType.HasFlag(CredentialType.Password);
        // Example: password and key both Required and only a key so far, so this check fails and
        // the step yields AuthenticationNotAllowed; a later password step with the key already
        // accepted passes.
        if (user.PasswordAuthenticationMode == AuthenticationMode.Required && !passwordProvided)
            return false;

        // reject if user has public key authentication required but did not provide one
        bool publicKeyProvided = credentialType.HasFlag(CredentialType.PublicKey);
        if (user.PublicKeyAuthenticationMode == AuthenticationMode.Required && !publicKeyProvided)
            return false;

        // accept if user has password authentication enabled and provided the credentials
        if (passwordProvided && user.PasswordAuthenticationMode != AuthenticationMode.Disabled)
            return true;

        // accept if user has public key authentication enabled and provided the key
        if (publicKeyProvided && user.PublicKeyAuthenticationMode != AuthenticationMode.Disabled)
            return true;

        // Reached when no supplied method is enabled for this user.
        return false;
    }
}
