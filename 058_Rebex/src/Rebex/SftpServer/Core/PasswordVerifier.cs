using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents delegate verifying password of a user.
    /// </summary>
    public delegate bool PasswordVerifier(User user, string password);
}
