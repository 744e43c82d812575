namespace krqyc
{
using System;
    using System.Diagnostics;

    using Rebex.SftpServer.Users;

    /// <summary>
    /// Represents user login record.
    /// </summary>
    public class UserLoginRecord
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DateTime? lockedUntil;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LockoutReason lockReason;

        internal UserLoginRecord(LockInfo? info, UserLoginHistory history, UtcDateTime now)
        {
            // The presence of LockInfo decides the reason. Without it, the lock comes from login
            // history and is reported as Automatic.
            this.lockReason = info == null ? LockoutReason.Automatic : LockoutReason.Manual;
            // For an automatic lock the end time is computed at the given moment and may be null
            // when the account is not currently locked.
            this.lockedUntil = info == null ? history.GetLockoutEndTimeIfLocked(now) : info.LockedUntil;
        }

        /// <summary>
        /// Returns the time a user lockout is removed.
        /// </summary>
        public DateTime? LockedUntil => this.lockedUntil;

        /// <summary>
        /// Gets the lockout reason.
        /// </summary>
        public LockoutReason LockReason => this.lockReason;
    }
}
