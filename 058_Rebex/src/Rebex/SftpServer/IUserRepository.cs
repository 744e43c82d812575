/*
 * A writable user store that adds, removes by name and updates users on top of the read lookups.
 */
namespace Rebex.SftpServer
{
    public interface IUserRepository : IUserStore
    {
        void Add(SftpUser user);

        bool Remove(string username);

        void Update(SftpUser user);
    }
}
