/*
 * Runs one authentication request through ordered gates. It looks up the user by the request's
 * Address, applies the subclass login gate, and checks the lock state through the password
 * verifier. It then verifies the credential with SphereAuthenticator and finally applies the
 * subclass credential-type policy. Each outcome becomes an AuthorizationResult with a failure
 * reason. Only a fully accepted login calls SuccessfulLogin, and only an Orphan result calls
 * FailedLoginAttempt, so the verifier's counters depend on this order.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using JetBrains.Annotations;
using Serilog;

namespace Rebex.SftpServer.Controllers;
using ILogger = Serilog.ILogger;

public abstract class UserController : IController
{
    [NotNull] private readonly IConfigurationProvider configurationProvider;
    [NotNull] private readonly UserPasswordVerifier passwordVerifier;
    [NotNull] private readonly UserLocker userLocker;

    protected UserController([NotNull] IConfigurationProvider configurationProvider,
                             [NotNull] UserPasswordVerifier passwordVerifier,
                             [NotNull] UserLocker userLocker)
    {
        // Missing dependencies fail at construction rather than during the first login.
        this.userLocker = userLocker ?? throw new ArgumentNullException(nameof(userLocker));
        this.configurationProvider = configurationProvider ?? throw new ArgumentNullException(nameof(configurationProvider));
        this.passwordVerifier = passwordVerifier ?? throw new ArgumentNullException(nameof(passwordVerifier));
    }

    /// <inheritdoc />
    [NotNull]
    public AuthorizationResult Authenticate([NotNull] ILogger logger,
                                            SftpServer sftpServer,
                                            UserCredential credential)
    {
        // The user is keyed by the request's Address. When no user is found, the result carries a
        // null user.
        if (!this.configurationProvider.TryGetUser(sftpServer.Address, out var user))
        {
            return new AuthorizationResult(null, AuthorizationFailedReason.UserNotFound, sftpServer.CredentialType,
                                           null);
        }

        if (!this.UserCanLogin(user))
        {
            return new AuthorizationResult(user, AuthorizationFailedReason.UserCannotLogin, sftpServer.CredentialType,
                                           null);
        }

        // The lock check runs after the login gate. A locked user yields UserIsDisabled with a
        // null user in the result.
        if (this.passwordVerifier.IsLocked(user.Username))
        {
            Log.Information("User '{Username}' is currently locked.", user.Username);
            return new AuthorizationResult(null, AuthorizationFailedReason.UserIsDisabled, sftpServer.CredentialType,
                                           null);
        }

        var sphereAuthenticator = new SphereAuthenticator(logger, this.userLocker, user,
                                                          sftpServer.IpAddress);

        switch (sphereAuthenticator.Authenticate(credential, out var failedLoginHistory))
        {
            case Result.AlreadyAuthenticated:
            {
                // This merges the server-reported type with the credential's allowed types as
                // flags. For example, Password combined with PublicKey sets both flags, and the
                // policy then sees both.
                var actuallyAuthenticated = sftpServer.CredentialType | credential.AllowedCredentialTypes;

                if (!this.UserCanAuthenticateUsingCredentialType(user, actuallyAuthenticated))
                    return new AuthorizationResult(user, AuthorizationFailedReason.WrongCredentialType,
                                                   actuallyAuthenticated, failedLoginHistory);

                // A success is recorded only after the credential-type policy passes, so a
                // WrongCredentialType outcome leaves the verifier untouched.
                this.passwordVerifier.SuccessfulLogin(user.Username);

                return new AuthorizationResult(user, AuthorizationFailedReason.None, actuallyAuthenticated,
                                               failedLoginHistory: failedLoginHistory);
            }
            // An invalid credential returns at once and does not count as a failed attempt here.
            case Result.InvalidCredential:
                return new AuthorizationResult(user, AuthorizationFailedReason.InvalidCredential,
                                               sftpServer.CredentialType, null);
            // An Orphan result counts a failed attempt, then leaves the switch and returns
            // CredentialNotVerified below.
            case Result.Orphan:
                this.passwordVerifier.FailedLoginAttempt(user.Username);
                break;
            default:
                // Any Result value not handled above throws.
                throw new NotSupportedException();
        }

        return new AuthorizationResult(user, AuthorizationFailedReason.CredentialNotVerified, sftpServer.CredentialType,
                                       failedLoginHistory: null);
    }

    protected abstract bool UserCanAuthenticateUsingCredentialType(User user, Users.CredentialType type);

    /// <summary>
    /// By default every found user may proceed to the lock and credential checks.
    /// </summary>
    protected virtual bool UserCanLogin(User user) => true;
}
