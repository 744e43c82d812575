/*
 * Creates a session for a user paired with a user identity.
 */
namespace Rebex.SftpServer
{
    public interface IUserSessionFactory
    {
        IUserSession Create(SftpUser user, UserIdentity identity);
    }
}
