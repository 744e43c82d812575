/*
 * Base authenticator whose `vfvye` runs a fixed sequence: look up the user, check that it is
 * enabled, check lockout, validate credentials, then apply the subclass's credential-type rule. It
 * reports the outcome as a `bqxql`. Subclasses supply `ffjni` and may override `hcxhx`. The
 * lockout service is told about successful and failed validations so that it can keep the user's
 * history current.
 */
using Rebex.SftpServer;
using Rebex.SftpServer.Authentication;
using Rebex.SftpServer.Users;
using Serilog;
using Serilog.Events;
using System;


namespace zalbenor
{
    public abstract class pftbq : imqar
    {
        private readonly tbqjz userLocator;
        private readonly qnncw lockoutService;
        private readonly kxlnb pwdValidator;


        protected abstract bool ffjni(lrbsp p0, CredentialType p1);


        protected pftbq(tbqjz userLocator,
                        qnncw lockoutService,
                        kxlnb pwdValidator)
        {
            this.pwdValidator = pwdValidator ?? throw new ArgumentNullException(nameof(pwdValidator));
            this.userLocator = userLocator ?? throw new ArgumentNullException(nameof(userLocator));
            this.lockoutService = lockoutService ?? throw new ArgumentNullException(nameof(lockoutService));
        }

        protected virtual bool hcxhx(lrbsp user) => true;


        /// <summary>
        /// When the user is unknown or locked out, the result carries a null user.
        /// </summary>
        public bqxql vfvye(ILogger logger, eovzl request, hcypz credentials)
        {
            lrbsp user;
            if (!userLocator.ghsyh(request.bigxm, out user)) return new bqxql(null, wzevh.meylc, request.jjsgz);

            // A disabled user is rejected before the lockout check or any credential validation
            // happens.
            if (!hcxhx(user)) return new bqxql(user, wzevh.ggqjm, request.jjsgz);

            // Checked before validation, so attempts by a locked-out user are not validated and do
            // not add failed logins.
            if (lockoutService.kvkca(user.yyaej))
            {
                Log.Information("User {Username:l} is locked out - authentication will fail.", user.yyaej);
                return new bqxql(null, wzevh.tktgn, request.jjsgz);
            }

            var validator = new nhcfw(logger, pwdValidator, user, request.enamc);
            mnuuw result;
            kfvmv details;
            // A result value with no case here throws `NotSupportedException`.
            switch (result = validator.mjkrt(credentials, out details))
            {
            case mnuuw.pgaag:
                // The credential types already used by the request are merged with the ones just
                // presented, and `ffjni` judges the combined set.
                var credentialTypes = request.jjsgz | credentials.qfuof;
                if (!ffjni(user, credentialTypes)) return new bqxql(user, wzevh.dcxel, credentialTypes, details);
                // Called only after `ffjni` accepts; `rriwt` implements this as recording a
                // successful login and removing the user's lock.
                lockoutService.dwuxr(user.yyaej);
                return new bqxql(user, wzevh.ebehg, credentialTypes, details);
            case mnuuw.uovcv:
                return new bqxql(user, wzevh.wsajs, request.jjsgz);

            case mnuuw.vpyms:
                // `rriwt` implements this as recording a failed login, which may lead to lockout
                // under its policy.
                lockoutService.orjsx(user.yyaej);
                return new bqxql(user, wzevh.cdbzr, request.jjsgz);

            default:
                throw new NotSupportedException();
            }
        }
    }
}
