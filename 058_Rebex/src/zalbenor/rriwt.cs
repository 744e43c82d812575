/*
 * Decides and updates user lockout from two stores: explicit lock records (`rnkjg`) and per-user
 * login history (`andfo`), judged against a `cnqdr` policy. A user counts as locked out when
 * either an active lock record exists or the history is locked out under the policy. Successful
 * logins update the history and then remove any lock record. Failed logins only update the
 * history.
 */
using Rebex.SftpServer.Users;
using Serilog;
using System;


namespace zalbenor
{
    public class rriwt : qnncw
    {
        private readonly cnqdr lockoutPolicy;
        private readonly andfo loginHistories;
        private readonly rnkjg userLocks;


        public rriwt(andfo loginHistoryRepository,
                     rnkjg userLockRepository,
                     cnqdr policy)
        {
            userLocks = userLockRepository;
            loginHistories = loginHistoryRepository;
            lockoutPolicy = policy;
        }

        /// <summary>
        /// Replaces any lock record for the user with one whose `xzakq` is `until`.
        /// </summary>
        public void ggqpv(string username, DateTime? until)
        {
            userLocks.vfnzp(username, e => new eaqxb(username) { xzakq = until });
        }

        /// <summary>
        /// Clears both sources of lockout: the lock record and the failed-login count.
        /// </summary>
        public void hxypy(string username)
        {
            RemoveLock(username);
            rnwxn(username);
        }

        private void RemoveLock(string username)
        {
            userLocks.xdrzh(username);
        }

        /// <summary>
        /// The updater always returns a new instance, so `kcbew` always writes it.
        /// </summary>
        public void rnwxn(string username)
        {
            loginHistories.kcbew(username, e => new UserLoginHistory(e) { FailedLoginCount = 0 });
        }

        public int hclco(string username)
        {
            return loginHistories.kpykr(username).FailedLoginCount;
        }

        /// <summary>
        /// Loads both records on each call, so the answer reflects the latest stored state.
        /// </summary>
        public bool kvkca(string username)
        {
            var userLock = userLocks.yhpxi(username);
            var history = loginHistories.kpykr(username);

            return IsLockedOut(userLock, history);
        }

        private bool IsLockedOut(eaqxb userLock, UserLoginHistory history)
        {
            return IsLockedByLock(userLock) || IsLockedByHistory(history);
        }

        private bool IsLockedByHistory(UserLoginHistory history)
        {
            if (history == null) return false;

            return history.IsLockedOut(lockoutPolicy);
        }

        /// <summary>
        /// A missing lock record means not locked; otherwise `vbkdq` on the record decides.
        /// </summary>
        private bool IsLockedByLock(eaqxb userLock)
        {
            return userLock is not null && userLock.vbkdq();
        }

        /// <summary>
        /// Records the successful login before the lock record is deleted.
        /// </summary>
        public void dwuxr(string username)
        {
            jqqkz(username, true);
            RemoveLock(username);
        }

        public void orjsx(string username) => jqqkz(username, false);

        public void jqqkz(string username, bool successful)
        {
            loginHistories.kcbew(username, history => history.UpdateLoginHistoryOnLogin(lockoutPolicy, successful));
        }


        /// <summary>
        /// Returns null when the user is not locked out; otherwise bundles the lock record, the
        /// history and the policy into an `okujq`.
        /// </summary>
        public okujq dgccn(string username)
        {
            var userLock = userLocks.yhpxi(username);
            var history = loginHistories.kpykr(username);
            if (!IsLockedOut(userLock, history)) return null;

            return new okujq(userLock, history, lockoutPolicy);
        }
    }
}
