/*
 * Decides and records account lockout by combining two stores: per-user lockout data from the
 * security info provider and login history from the user database. The history is judged against
 * the configured lockout policy. Each login updates the history, and a successful one also clears
 * any block. Unlocking clears both the block and the failed-login count.
 */
using System;

using Nito.AsyncEx;

using Rebex.SftpServer.Users;
using Rebex.SftpServer.YamlConfig;
using FlatUserData = iwrdf.UserLockout;
using LockoutPolicy = Rebex.SftpServer.Config.RuntimeConfig.LockoutConfig;

namespace Rebex.SftpServer;

public class LockoutService : ILockoutService
{
    private readonly ISecurityInfoProvider _securityInfoProvider;
    private readonly IUserDatabase _userDatabase;
    private readonly LockoutPolicy _lockoutPolicy;

    public LockoutService(IUserDatabase userDatabase, ISecurityInfoProvider securityInfoProvider, LockoutPolicy lockoutPolicy)
    {
        _securityInfoProvider = securityInfoProvider;
        _userDatabase = userDatabase;
        _lockoutPolicy = lockoutPolicy;
    }

    public void SetLockoutEnd(string username, DateTime? blockedUntil)
    {
        // The update ignores the current value and returns a new record holding only the username
        // and the end time; a null end is passed through as is.
        static FlatUserData SetLockoutEnd(string username, DateTime? blockedUntil, FlatUserData currentValue) =>
            new FlatUserData(username)
            {
                LockedUntil = blockedUntil
            };

        _securityInfoProvider.UpdateUserData(username, u => SetLockoutEnd(username, blockedUntil, u));
    }

    public void UnlockUser(string username)
    {
        ResetBlock(username);
        // Both stores are reset, since either one alone can keep IsLockedOut true.
        ResetFailedLoginHistory(username);
    }

    private void ResetBlock(string username)
    {
        _securityInfoProvider.ResetBlock(username);
    }

    public void ResetFailedLoginHistory(string username)
    {
        _userDatabase.TryUpdateBlockStatusForUser(username, l => new UserLoginHistory(l)
        {
            FailedLoginCount = 0
        });
    }

    public int GetFailedLogins(string username)
    {
        return _userDatabase.GetLastLoginHistoryForUser(username).FailedLoginCount;
    }

    public bool IsLockedOut(string username)
    {
        FlatUserData userData = _securityInfoProvider.GetUserData(username);
        UserLoginHistory history = _userDatabase.GetLastLoginHistoryForUser(username);

        return IsLockedOut(userData, history);
    }

    /// <summary>
    /// Explicit account data is checked first; a null record or null history counts as not locked
    /// out.
    /// </summary>
    private bool IsLockedOut(FlatUserData userData, UserLoginHistory history)
    {
        // account explicitly locked out
        if (IsLockedOutByAccountData(userData))
            return true;

        // account failed login triggered
        return IsLockedOutFromHistory(history);
    }

    private bool IsLockedOutFromHistory(UserLoginHistory history)
    {
        return history?.IsLockedOut(_lockoutPolicy) == true;
    }

    private bool IsLockedOutByAccountData(FlatUserData userData)
    {
        return userData?.IsActive() == true;
    }

    public void RegisterSuccessfulLogin(string username)
    {
        RegisterLogin(username, true);
        ResetBlock(username);
    }

    public void RegisterFailedLogin(string username) => RegisterLogin(username, false);

    public void RegisterLogin(string username, bool successful)
    {
        // The history record computes its own new state from the policy and from whether the
        // attempt succeeded.
        _userDatabase.TryUpdateBlockStatusForUser(username, l => l.UpdateLoginHistoryOnLogin(_lockoutPolicy, successful));
    }

    public BruteForceInfo GetLockoutState(string username)
    {
        FlatUserData userData = _securityInfoProvider.GetUserData(username);
        UserLoginHistory history = _userDatabase.GetLastLoginHistoryForUser(username);

        // Returns null when not locked out, so callers can test the result for null instead of
        // also calling IsLockedOut.
        if (!IsLockedOut(userData, history))
            return null;

        return new BruteForceInfo(userData, history, _lockoutPolicy);
    }
}
