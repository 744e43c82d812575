/*
 * Account operations keyed by username: user id and ngnim info lookup, an existence check, create,
 * delete, lock, unlock, and setting a nullable expiration.
 */
using System;

namespace przdo;

public interface ISystemAccountManager {
    int GetUserId(string username);

    bool Exists(string username);

    void SetExpiration(string username, DateTime? expiration);

    void Create(string username);

    void Delete(string username);

    void Lock(string username);

    void Unlock(string username);

    ngnim GetInfo(string username);
}
