namespace krqyc;

using System;
using Rebex.SftpServer.Users;

/// <summary>
/// Implementation of user service: combines the configured users with their login history.
/// </summary>
public class UserService : IUserService
{
	/// <summary>
	/// Constructor: accepts required services.
	/// </summary>
	public UserService(ILiteBasedUserDatabase userDatabase, IUserStore userStore, LockoutPolicy lockoutPolicy)
	{
		this.userStore = userStore;
		this.userDatabase = userDatabase;
		this.lockoutPolicy = lockoutPolicy;
	}

	/// <summary>
	/// Updates user last access with time.
	/// </summary>
	public void setAccessTime(string userName, DateTime? time)
	{
		// The update function sets the login time on the stored definition, keeping all its other fields.
		userStore.modifyUser(userName, u =>
		{
			u.lastLoginTime = time;
			return u;
		});
	}

	/// <summary>
	/// Unlocks the user and resets the count of failed logins.
	/// </summary>
	public void unlockUser(string userName)
	{
		// Both the account lock flag and the failed login count are cleared; clearing only one
		// could leave the user locked.
		unlockUserDefinition(userName);
		resetFailedLogins(userName);
	}

	/// <summary>
	/// Unlocks the user in the user store.
	/// </summary>
	/// <param name="userName"></param>
	private void unlockUserDefinition(string userName)
	{
		userStore.unlockUser(userName);
	}

	/// <summary>
	/// Removes locked status by setting count of failed logins to 0.
	/// </summary>
	/// <param name="userName"></param>
	public void resetFailedLogins(string userName)
	{
		// The existing history is copied and only the failed count is reset to zero.
		userDatabase.addOrUpdateLoginHistory(userName, x => new(x)
			{
				FailedLoginCount = 0
			}
		);
	}

	/// <summary>
	/// Returns number of failed login attempts.
	/// </summary>
	/// <param name="userName"></param>
	/// <returns></returns>
	public int getFailedLogins(string userName)
	{
		// Assumes getLoginHistory returns a history object even for a user with no record, since
		// the count is read with no null check.
		return userDatabase.getLoginHistory(userName).FailedLoginCount;
	}

	/// <summary>
	/// Tests whether or not the user is locked and should be prevented from using the system.
	/// </summary>
	/// <param name="userName"></param>
	/// <returns></returns>
	public bool isUserLocked(string userName)
	{
		var user = userStore.findUser(userName);
		var lh = userDatabase.getLoginHistory(userName);

		return isUserLockedOut(user, lh);
	}

	/// <summary>
	/// Returns true if the user should not be allowed to login.
	/// It checks the user account and the login history.
	/// </summary>
	/// <param name="user"></param>
	/// <param name="loginHistory"></param>
	/// <returns></returns>
	private bool isUserLockedOut(UserDefinition? user, UserLoginHistory loginHistory)
	{
		// Either source alone locks the user; a missing user definition or missing history counts
		// as not locked.
		return isUserAccountLocked(user) || isUserLoginHistoryLocked(loginHistory);
	}

	private bool isUserLoginHistoryLocked(UserLoginHistory loginHistory)
	{
		return loginHistory is not null && loginHistory.IsLockedOut(lockoutPolicy);
	}

	private bool isUserAccountLocked(UserDefinition? user)
	{
		return user?.isLocked() ?? false;
	}

	/// <summary>
	/// Records a successful login and unlocks the user.
	/// Call on login.
	/// </summary>
	public void markUserSuccessfulLogin(string userName)
	{
		// The history is updated first with success, then the account lock flag is cleared.
		updateLoginHistory(userName, true);
		unlockUserDefinition(userName);
	}

	/// <summary>
	/// Records a failed login.
	/// Call on login failure.
	/// </summary>
	public void markUserFailedLogin(string userName)
	{
		// Whether a failure leads to lockout is decided by the history update under the lockout
		// policy.
		updateLoginHistory(userName, false);
	}

	/// <summary>
	/// Updates the login history after a login attempt.
	/// </summary>
	/// <param name="userName"></param>
	/// <param name="success"></param>
	public void updateLoginHistory(string userName, bool success)
	{
		userDatabase.addOrUpdateLoginHistory(
			userName,
			x => x.UpdateLoginHistoryOnLogin(lockoutPolicy, success)
		);
	}

	/// <summary>
	/// Returns lockout details of the user, or null if the user is not locked out.
	/// </summary>
	/// <param name="userName"></param>
	/// <returns></returns>
	public UserLockedOut? getLockedOutDetails(string userName)
	{
		UserDefinition? user = userStore.findUser(userName);
		UserLoginHistory loginHistory = userDatabase.getLoginHistory(userName);

		// nothing to do here
		if (!isUserLockedOut(user, loginHistory))
			return null;

		// The user may be null here when the lockout comes only from the login history.
		return new UserLockedOut(user, loginHistory, lockoutPolicy);
	}

	/// <summary>
	/// The user store.
	/// </summary>
	private readonly IUserStore userStore;

	/// <summary>
	/// The user database holding the login history.
	/// </summary>
	private readonly ILiteBasedUserDatabase userDatabase;

	/// <summary>
	/// Lockout policy.
	/// </summary>
	private readonly LockoutPolicy lockoutPolicy;
}
