/*
 * Read access to user accounts by name. TryGet guarantees a non-null user when it returns true.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace zalbenor;

public interface IUserRepository
{
    UserAccount this[string username] { get; }
    IReadOnlyCollection<UserAccount> GetAll();
    int Count();
    bool TryGet(string username, [NotNullWhen(true)] out UserAccount? user);
    bool Exists(string username);
}
