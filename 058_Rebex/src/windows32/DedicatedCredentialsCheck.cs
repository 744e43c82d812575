/*
 * Decides in ywkpj whether a check passes. A non-null credentials argument always passes, and so
 * does any call when onlyForceDedicated is true.
 */
using System;

namespace windows32
{
    public class DedicatedCredentialsCheck : cxmad
    {
        private readonly bool onlyForceDedicated;
        private readonly oxnqu credentials;

        public DedicatedCredentialsCheck(bool onlyForceDedicated, oxnqu credentials)
        {
            this.onlyForceDedicated = onlyForceDedicated;
            this.credentials = credentials ?? throw new ArgumentNullException(nameof(credentials));
        }

        public bool ywkpj(iukro p0, oxnqu? credentials)
        {
            if (credentials != null)
            {
                return true;
            }

            if (!onlyForceDedicated)
            {
                // With onlyForceDedicated false and no argument, the check passes only when the
                // stored credentials' iaxgk differs from that of oxnqu.kzezk.
                return this.credentials.iaxgk != oxnqu.kzezk.iaxgk;
            }

            return true;
        }
    }
}
