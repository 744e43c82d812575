/*
 * Tracks failed logins and lockouts per user name; LockOut takes an optional end time, and
 * GetLockoutInfo reports the current state.
 */
using System;

namespace zalbenor;

public interface ILoginLockoutTracker
{
    int GetFailedLoginCount(string username);
    bool IsLockedOut(string username);
    void LockOut(string username, DateTime? until);
    void Unlock(string username);
    void RecordFailedLogin(string username);
    void RecordSuccessfulLogin(string username);
    void Reset(string username);
    LockoutInfo GetLockoutInfo(string username);
}
