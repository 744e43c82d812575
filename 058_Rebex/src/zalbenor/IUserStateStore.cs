/*
 * Per-user state store with functional update and delete.
 */
using System;

namespace zalbenor;

public interface IUserStateStore
{
    UserState Get(string username);
    UserState Update(string username, Func<UserState, UserState> update);
    void Delete(string username);
}
