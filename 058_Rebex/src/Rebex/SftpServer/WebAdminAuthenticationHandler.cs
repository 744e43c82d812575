/*
 * Authentication rules for the web administration interface. Only members of the webadmin group
 * are authorized, and only a password is accepted, provided password authentication is not
 * Disabled for the user.
 */
using System;
using System.Linq;

namespace Rebex.SftpServer;

using Rebex.SftpServer.Users;

public class WebAdminAuthenticationHandler : StandardAuthenticationHandler
{
    public WebAdminAuthenticationHandler(IUserLocator userLocator, ILockoutService lockoutService, ILockoutPasswordValidator pwdValidator) : base(userLocator, lockoutService, pwdValidator)
    {
    }

    protected override bool IsAuthenticationAllowed(UserMetadata user, CredentialType credentialType)
    {
        // accept if user has password authentication enabled and provided the credentials
        if (credentialType.HasFlag(CredentialType.Password) && user.PasswordAuthenticationMode != AuthenticationMode.Disabled)
            return true;

        return false;
    }

    protected override bool IsUserAuthorized(UserMetadata user) => user.Groups.Contains("webadmin");
}
