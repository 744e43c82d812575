/*
 * Implements three credential policies on top of UserController, which calls these overrides
 * during Authenticate. PasswordAuthorizer applies each user's Required and Forbidden modes to
 * password and public key together. PasswordRequirer accepts only a password and gates login on a
 * per-user flag with a constructor default. PublicKeyRequirer accepts only a public key and admits
 * only members of one fixed group.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using JetBrains.Annotations;
using Serilog;

namespace Rebex.SftpServer.Controllers;

public class PasswordAuthorizer : UserController
{
    public PasswordAuthorizer([NotNull] IConfigurationProvider provider,
                              UserPasswordVerifier passwordVerifier,
                              UserLocker userLocker) :
        base(provider, passwordVerifier, userLocker)
    {
    }

    protected override bool UserCanAuthenticateUsingCredentialType(User user, Users.CredentialType type)
    {
        // The type is a flags value. For example, a user with password Required who presents only
        // PublicKey fails this first check.
        var password = type.HasFlag(Users.CredentialType.Password);
        if (user.PasswordAuthentication == Users.AuthenticationMode.Required && !password)
            return false;

        var publicKey = type.HasFlag(Users.CredentialType.PublicKey);
        if (user.Authentication == Users.AuthenticationMode.Required && !publicKey)
            return false;

        // Both Required checks passed, so the result depends on at least one presented type not
        // being Forbidden for this user.
        return (password && user.PasswordAuthentication != Users.AuthenticationMode.Forbidden)
               || (publicKey && user.Authentication != Users.AuthenticationMode.Forbidden);
    }
}

public class PasswordRequirer : UserController
{
    private readonly bool passwordAllowed;

    public PasswordRequirer(IConfigurationProvider provider,
                            UserPasswordVerifier passwordVerifier,
                            UserLocker userLocker,
                            bool passwordAllowed) :
        base(provider, passwordVerifier, userLocker) =>
        this.passwordAllowed = passwordAllowed;

    protected override bool UserCanAuthenticateUsingCredentialType(User user, Users.CredentialType type) =>
        type.HasFlag(Users.CredentialType.Password) && user.PasswordAuthentication != Users.AuthenticationMode.Forbidden;

    /// <summary>
    /// A null per-user setting falls back to the value passed to the constructor.
    /// </summary>
    protected override bool UserCanLogin(User user) => user.PasswordAllowed ?? this.passwordAllowed;
}

public class PublicKeyRequirer : UserController
{
    public PublicKeyRequirer(IConfigurationProvider provider,
                             UserPasswordVerifier passwordVerifier,
                             UserLocker userLocker) :
        base(provider, passwordVerifier, userLocker)
    {
    }

    protected override bool UserCanAuthenticateUsingCredentialType(User user, Users.CredentialType type) =>
        type.HasFlag(Users.CredentialType.PublicKey) && user.Authentication != Users.AuthenticationMode.Forbidden;

    /// <summary>
    /// Login is allowed only when the user's Groups contains this exact group name.
    /// </summary>
    protected override bool UserCanLogin(User user) => user.Groups.Contains("<group>");
}
