/*
 * Chooses the lockout reason and end time: a lock record gives Intruder with its veayl, otherwise
 * FailedLogins with an end computed from the login history and userStore.
 */
using System;
using Rebex.SftpServer.Users;

namespace ojxzz;

public class cxmcg
{
    public cxmcg(ejxpu? userLock, UserLoginHistory loginHistory, gjpxt? userStore)
    {
        xqewi = userLock is null ? LockoutReason.FailedLogins : LockoutReason.Intruder;
        hnvpe = userLock is not null ? userLock.veayl : loginHistory.GetLockoutEndTimeIfLocked(userStore!);
    }

    public DateTime? hnvpe { get; }

    public LockoutReason xqewi { get; }
}
