/*
 * Describes why and until when a user is locked out. A given account history record means a manual
 * lockout that takes its end time from that record; without one, the lockout is put down to failed
 * attempts and the end time comes from the login history at the given timestamp.
 */
using Rebex.SftpServer;
using Rebex.SftpServer.Users;
using System;

namespace DorviFen.Users;

/// <summary>
/// Holds information about user login attempt lockout.
/// </summary>
public class UserLockoutState
{
    public UserLockoutState(AcctHistoryRecord? historyRecord, UserLoginHistory historyEntity, TimestampInfo timestampInfo)
    {
        LockoutReason = historyRecord != null ? LockoutReason.Manual : LockoutReason.TooManyFailedAttempts;
        LockoutEndTime = historyRecord != null ? historyRecord.LockoutEndTime : historyEntity.GetLockoutEndTimeIfLocked(timestampInfo);
    }

    public DateTime? LockoutEndTime { get; }
    public LockoutReason LockoutReason { get; }
}
