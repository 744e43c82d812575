/*
 * Read-only user lookup by username through an indexer, a try-get and a contains check, plus
 * listing and counting all users.
 */
using System.Collections.Generic;

namespace Rebex.SftpServer
{
    public interface IUserStore
    {
        SftpUser this[string username] { get; }

        IReadOnlyCollection<SftpUser> GetAll();

        int Count();

        bool TryGetUser(string username, out SftpUser user);

        bool Contains(string username);
    }
}
