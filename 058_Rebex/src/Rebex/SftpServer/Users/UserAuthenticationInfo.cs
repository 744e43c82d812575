using System;
using System.Net;
using Rebex.SftpServer.Security;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Information about an user attempting a login.
/// </summary>
public class UserAuthenticationInfo
{
    /// <summary>
    /// Create a new instance.
    /// </summary>
    /// <param name="user">The user that is attempting to pass security checks.</param>
    /// <param name="type">Authentication type of the login.</param>
    /// <param name="acceptedCredentials">The accepted credentials of the client.</param>
    /// <param name="impData">Data related to impersonation.</param>
    public UserAuthenticationInfo(UserInfo user, AuthenticationTypeFlags type, AcceptedCredentialsType acceptedCredentials, ImpersonationResult? impData)
    {
        // Impersonation data may be null.
        this.AcceptedCredentials = acceptedCredentials;
        this.User = user;
        this.ImpersonationData = impData;
        this.AuthenticationType = type;
    }

    /// <summary>
    /// The user that is attempting to pass security checks.
    /// </summary>
    public UserInfo User { get; }

    /// <summary>
    /// Gets a value with impersonation login data.
    /// </summary>
    public ImpersonationResult? ImpersonationData { get; }

    /// <summary>
    /// Gets the authentication type of the login.
    /// </summary>
    public AuthenticationTypeFlags AuthenticationType { get; }

    /// <summary>
    /// Gets a value with accepted credentials type. 
    /// </summary>
    public AcceptedCredentialsType AcceptedCredentials { get; }
}

/// <summary>
/// Information about password being accepted.
/// </summary>
public sealed class PasswordAcceptedUserInfo : AcceptedUserInfo
{
    /// <summary>
    /// Create a new instance.
    /// </summary>
    /// <param name="user">The user that is attempting to login.</param>
    /// <param name="password">Clear-text login password.</param>
    /// <param name="ipAddress">IP address of the connection.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public PasswordAcceptedUserInfo(UserInfo user, string password, IPAddress ipAddress)
        : base(user, ipAddress) => this.Password = password ?? throw new ArgumentNullException(nameof(password));

    /// <summary>
    /// Gets a value with the accepted password.
    /// </summary>
    public string Password { get; }
    /// <inheritdoc />
    public override AcceptedCredentialsType AcceptedCredentials => AcceptedCredentialsType.Password;
}

/// <summary>
/// Extensions for password-based authentication.
/// </summary>
public static class PasswordAuthModeExtensions
{
    /// <summary>
    /// Gets a value indicating whether the <see cref="PasswordAuthMode"/> is considered interactive.
    /// </summary>
    /// <param name="mode">The <see cref="PasswordAuthMode"/> to test.</param>
    public static bool IsInteractive(this PasswordAuthMode mode) => mode == PasswordAuthMode.WindowsInteractive || mode == PasswordAuthMode.WindowsNetwork;
}

/// <summary>
/// Information about public key being accepted.
/// </summary>
public sealed class PublicKeyAcceptedUserInfo : AcceptedUserInfo
{
    /// <summary>
    /// Create a new instance.
    /// </summary>
    /// <param name="user">The user that is attempting to login.</param>
    /// <param name="publicKey">The accepted public key.</param>
    /// <param name="ipAddress">IP address of the connection.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public PublicKeyAcceptedUserInfo(UserInfo user, UserPublicKey publicKey, IPAddress ipAddress)
        : base(user, ipAddress) => this.PublicKey = publicKey ?? throw new ArgumentNullException(nameof(publicKey));

    /// <summary>
    /// Gets a value with the accepted public key.
    /// </summary>
    public UserPublicKey PublicKey { get; }

    /// <inheritdoc />
    public override AcceptedCredentialsType AcceptedCredentials => AcceptedCredentialsType.PublicKey;
}
