/*
 * Per-user state store: a nullable lookup, add-or-update through a function that receives the
 * existing state or null, and removal.
 */
using System;

namespace Rebex.SftpServer.Core;

public interface IUserStateStore
{
    UserState? Find(string username);

    UserState AddOrUpdate(string username, Func<UserState?, UserState> update);

    void Remove(string username);
}
