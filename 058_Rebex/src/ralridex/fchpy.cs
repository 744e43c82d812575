/*
 * Admits every non-null user and, for a null one, decides from a flag and the default user set at
 * construction.
 */
using System;

#nullable enable

namespace ralridex
{
    public class fchpy : fuwci
    {
        private readonly bool allowWithoutUser;
        private readonly pfhur defaultUser;

        public fchpy(bool allowWithoutUser, pfhur defaultUser)
        {
            this.allowWithoutUser = allowWithoutUser;
            // A null default user is rejected here, so the check below never dereferences null.
            this.defaultUser = defaultUser ?? throw new ArgumentNullException(ag.aw(47989));
        }

        public bool ahafd(crwyx context, pfhur? user)
        {
            if (user == null)
            {
                // With no user, this passes if the flag allows it or the default user's gnlig
                // differs from that of pfhur.zmjzm.
                return allowWithoutUser || defaultUser.gnlig != pfhur.zmjzm.gnlig;
            }
            return true;
        }
    }
}
