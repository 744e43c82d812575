/*
 * Read-only user lookup: an indexer by name, all users, a count, an existence test, and TryGet,
 * whose out user is non-null when it returns true.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Core;

public interface IUserStore
{
    LocalUser this[string username] { get; }

    IReadOnlyCollection<LocalUser> GetAll();

    int Count();

    bool TryGet(string username, [NotNullWhen(true)] out LocalUser? user);

    bool Exists(string username);
}
