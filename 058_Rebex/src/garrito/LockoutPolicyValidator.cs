/*
 * Tracks login attempts for lockout; queries and updates go through the injected login history
 * store, with the same lockout policy applied each time.
 */
using FluentValidation;

namespace garrito
{
    public class LockoutPolicyValidator : pahpi
    {
        private readonly ndpgp loginHistoryStore;
        private readonly zlhie lockoutPolicy;

        public LockoutPolicyValidator(ndpgp lhStore, zlhie lockoutPolicy)
        {
            loginHistoryStore = lhStore ?? throw new System.ArgumentNullException(nameof(lhStore));
            this.lockoutPolicy = lockoutPolicy ?? throw new System.ArgumentNullException(nameof(lockoutPolicy));
        }

        public bool tpjnb(string userName)
            => loginHistoryStore.cuioy(userName).IsLockedOut(lockoutPolicy);

        public void xlpxi(string userName)
            => UpdateLoginHistory(userName, true);

        public void buygs(string userName)
            => UpdateLoginHistory(userName, false);

        /// <summary>
        /// The store's zsrhh call receives a callback that records the outcome under the policy on
        /// that user's history.
        /// </summary>
        private void UpdateLoginHistory(string userName, bool success)
            => loginHistoryStore.zsrhh(userName, lh => lh.UpdateLoginHistoryOnLogin(lockoutPolicy, success));
    }
}
