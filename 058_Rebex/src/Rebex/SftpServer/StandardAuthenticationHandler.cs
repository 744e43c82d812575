/*
 * Base authentication flow shared by the SFTP and web handlers. It locates the user, checks
 * authorization and then lockout, and only after that validates the credentials. The subclass then
 * decides whether the combined credential types are enough. Subclasses supply
 * IsAuthenticationAllowed and may narrow IsUserAuthorized, and the lockout service records the
 * outcome of attempts.
 */
using System;

using Serilog;

namespace Rebex.SftpServer;
using ILogger = Serilog.ILogger;

using Rebex.SftpServer.Users;

public abstract class StandardAuthenticationHandler : IAuthenticationHandler
{
    private readonly IUserLocator userLocator;
    private readonly ILockoutService lockoutService;
    private readonly ILockoutPasswordValidator pwdValidator;

    /// <summary>
    /// Receives the union of the credential types accepted earlier in the session and the one just
    /// validated.
    /// </summary>
    protected abstract bool IsAuthenticationAllowed(UserMetadata user, CredentialType credentialType);

    protected StandardAuthenticationHandler(IUserLocator userLocator, ILockoutService lockoutService, ILockoutPasswordValidator pwdValidator)
    {
        this.pwdValidator = pwdValidator ?? throw new ArgumentNullException(nameof(pwdValidator));
        this.userLocator = userLocator ?? throw new ArgumentNullException(nameof(userLocator));
        this.lockoutService = lockoutService ?? throw new ArgumentNullException(nameof(lockoutService));
    }

    /// <summary>
    /// By default every located user is authorized; the web handlers override this.
    /// </summary>
    protected virtual bool IsUserAuthorized(UserMetadata user) => true;

    public AuthenticationAttemptResult Authenticate(ILogger logger, AuthenticationContext context, AuthenticationCredentials credentials)
    {
        // locate user with username and ignore authZ flags and lockout status flag for now
        if (!userLocator.LocateUser(context.Username, out var user))
            return new(null, AuthenticationStatus.UnknownPrincipal, context.AcceptedCredentials, null);

        // check authZ
        if (!IsUserAuthorized(user))
            return new(user, AuthenticationStatus.NotAuthorized, context.AcceptedCredentials, null);

        // check if user is blocked
        if (lockoutService.IsLockedOut(user.Username))
        {
            Log.Information("User {Username:l} is locked out - authentication will fail.", user.Username);
            return new(null, AuthenticationStatus.LockedOut, context.AcceptedCredentials, null);
        }
        else
        {
            // The username found and the account isn't blocked, i.e., a valid login attempt. Now,
            // evaluate password.

            LoginAttemptValidator v = new(logger, pwdValidator, user, context.ClientAddress);
            // hashedPassword is passed on only in the success and not-allowed results.
            LoginAttemptState loginAttemptState = v.Validate(credentials, out var hashedPassword);

            switch (loginAttemptState)
            {
                case LoginAttemptState.Success:
                    // Example: AcceptedCredentials PublicKey from an earlier step plus a password
                    // now gives PublicKey | Password, which lets through a user whose policy
                    // demands both.
                    var credentialType = context.AcceptedCredentials | credentials.Type;
                    if (!IsAuthenticationAllowed(user, credentialType))
                        return new(user, AuthenticationStatus.AuthenticationNotAllowed, credentialType, hashedPassword);

                    lockoutService.RegisterSuccessfulLogin(user.Username);
                    return new(user, AuthenticationStatus.Success, credentialType, hashedPassword);

                case LoginAttemptState.PasswordError:
                    return new(user, AuthenticationStatus.PasswordError, context.AcceptedCredentials, null);

                case LoginAttemptState.EmptyPassword:
                    lockoutService.RegisterFailedLogin(user.Username);
                    return new(user, AuthenticationStatus.EmptyPassword, context.AcceptedCredentials, null);

                default:
                    throw new NotSupportedException();
            }
        }
    }
}
