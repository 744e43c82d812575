using System;
using LiteDB;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.Users;

/// <summary>
/// A user's recent logins, as stored in the "UserLoginHistory" collection. Updates return a new
/// instance, so a store can skip the write when an update hands back the same one.
/// </summary>
public class UserLoginHistory
{
    private UserLoginHistory()
    {
    }

    public UserLoginHistory(string username)
    {
        Username = username ?? throw new ArgumentNullException(nameof(username));
    }

    public UserLoginHistory(UserLoginHistory other)
    {
        Username = other.Username;
        FailedLoginCount = other.FailedLoginCount;
        LastFailedLoginUtcInternal = other.LastFailedLoginUtcInternal;
        LastSuccessfulLoginUtcInternal = other.LastSuccessfulLoginUtcInternal;
    }

    [BsonId]
    public string Username { get; set; }

    /// <summary>
    /// Failed logins in a row, counted again from one once the reset period has passed since the last one.
    /// </summary>
    public int FailedLoginCount { get; set; }

    public DateTime? LastFailedLoginUtcInternal { get; set; }

    public DateTime? LastSuccessfulLoginUtcInternal { get; set; }

    public UserLoginHistory UpdateLoginHistoryOnLogin(LockoutConfig policy, bool successful)
    {
        var now = DateTime.UtcNow;
        var updated = new UserLoginHistory(this);
        if (successful)
        {
            updated.LastSuccessfulLoginUtcInternal = now;
            updated.FailedLoginCount = 0;
            return updated;
        }

        var counterExpired = LastFailedLoginUtcInternal == null || now - LastFailedLoginUtcInternal.Value >= policy.ResetCounterPeriod;
        updated.FailedLoginCount = counterExpired ? 1 : FailedLoginCount + 1;
        updated.LastFailedLoginUtcInternal = now;
        return updated;
    }

    public bool IsLockedOut(LockoutConfig policy) => GetLockoutEndTimeIfLocked(policy) != null;

    /// <summary>
    /// Locked while the threshold is reached and the lockout duration since the last failure has not passed;
    /// a null or zero threshold never locks.
    /// </summary>
    public DateTime? GetLockoutEndTimeIfLocked(LockoutConfig policy)
    {
        if (policy.Threshold is not > 0 || FailedLoginCount < policy.Threshold || LastFailedLoginUtcInternal == null)
            return null;

        var end = LastFailedLoginUtcInternal.Value + policy.LockoutDuration;
        return end > DateTime.UtcNow ? end : null;
    }
}
