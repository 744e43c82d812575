/*
 * Authentication rules for the web GUI: only a password is accepted, as in the admin handler, but
 * authorization comes from the user's per-account web setting.
 */
namespace Rebex.SftpServer;

using Rebex.SftpServer.Users;

public class WebGuiAuthenticationHandler : StandardAuthenticationHandler
{
    /// <summary>
    /// Default used for users whose WebAdminEnabled is unset.
    /// </summary>
    private bool allowSftpCredentialsForWeb;

    public WebGuiAuthenticationHandler(IUserLocator userLocator, ILockoutService lockoutService, ILockoutPasswordValidator pwdValidator, bool allowSftpCredentialsForWeb)
        : base(userLocator, lockoutService, pwdValidator) => this.allowSftpCredentialsForWeb = allowSftpCredentialsForWeb;

    protected override bool IsAuthenticationAllowed(UserMetadata user, CredentialType credentialType)
    {
        // accept if user has password authentication enabled and provided the credentials
        if (credentialType.HasFlag(CredentialType.Password) && user.PasswordAuthenticationMode != AuthenticationMode.Disabled)
            return true;

        return false;
    }

    /// <summary>
    /// Example: WebAdminEnabled null with allowSftpCredentialsForWeb true authorizes the user; an
    /// explicit false always denies, whatever the default.
    /// </summary>
    protected override bool IsUserAuthorized(UserMetadata user) => user.WebAdminEnabled ?? allowSftpCredentialsForWeb;
}
