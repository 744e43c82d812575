/*
 * Specialises the `pftbq` authenticator. Password-based credentials are accepted only for users
 * whose `jbdnc` is non-zero. Enablement comes from the user's `chvis`, falling back to a
 * constructor flag.
 */
using Rebex.SftpServer;
using Rebex.SftpServer.Authentication;
using Rebex.SftpServer.Users;
using Serilog;
using Serilog.Events;
using System.ComponentModel.DataAnnotations;


namespace zalbenor
{
    public class jhuhu : pftbq
    {
        private readonly bool enabledByDefault;

        public jhuhu(tbqjz userLocator,
                     qnncw lockoutService,
                     kxlnb pwdValidator, bool enabled)
            : base(userLocator, lockoutService, pwdValidator)
        {
            enabledByDefault = enabled;
        }

        protected override bool ffjni(lrbsp user, CredentialType credentials)
        {
            // Other credential types, and users whose `jbdnc` is 0, are rejected.
            if (credentials.HasFlag(CredentialType.Password) && user.jbdnc != 0)
                return true;

            return false;
        }

        /// <summary>
        /// A null `chvis` falls back to the default passed to the constructor.
        /// </summary>
        protected override bool hcxhx(lrbsp user) => user.chvis ?? enabledByDefault;
    }
}
