/*
 * Writable user store that adds add, update and remove-by-name to IUserStore; Remove reports its
 * outcome as a bool.
 */
namespace Rebex.SftpServer.Core;

public interface IUserRepository : IUserStore
{
    void Add(LocalUser user);

    bool Remove(string username);

    void Update(LocalUser user);
}
