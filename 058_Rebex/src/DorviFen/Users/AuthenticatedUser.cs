using Rebex.SftpServer.Users;

namespace DorviFen.Users;

/// <summary>
/// Holds a user together with the details of how the user signed in.
/// </summary>
public class AuthenticatedUser
{
    /// <summary>
    /// Pairs the user with the client, the kind of credential used and the login result of one
    /// sign-in; all values are kept as passed, without checks.
    /// </summary>
    public AuthenticatedUser(UserEntity user, ClientInfo client, CredentialType credentialType, LoginResult loginResult)
    {
        CredentialType = credentialType;
        User = user;
        Client = client;
        LoginResult = loginResult;
    }

    public UserEntity User { get; }
    public LoginResult LoginResult { get; }
    public ClientInfo Client { get; }
    public CredentialType CredentialType { get; }
}
