/*
 * Snapshot of why a user is locked out and until when.
 */
using System;
using System.Diagnostics;
using Rebex.SftpServer.Users;

namespace zalbenor;

public class okujq {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly DateTime? lockedUntil;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly LockoutReason reason;

    public okujq(eaqxb e, UserLoginHistory hist, cnqdr cfg) {
        // An external lock record takes precedence; only without one is the end time computed from
        // the login history and the configuration.
        reason = e != null ? LockoutReason.ExternalProvider : LockoutReason.TooManyFailedAttempts;
        lockedUntil = e != null ? e.xzakq : hist.GetLockoutEndTimeIfLocked(cfg);
    }

    public DateTime? pgjep => lockedUntil;
    public LockoutReason ahylp => reason;
}
