using System;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Describes why and until when a user account is locked out.
/// </summary>
public class LockoutInfo
{
	private readonly DateTime? _lockoutEnd;

	private readonly LockoutReason _reason;

	internal LockoutInfo(UserLockout? lockout, UserLoginHistory loginHistory, LockoutPolicy policy)
	{
		// A manual lockout takes precedence; with none, the reason is always FailedLogins.
		_reason = lockout != null ? LockoutReason.Manual : LockoutReason.FailedLogins;
		// For failed logins the end time comes from the login history under the given policy and
		// may be null.
		_lockoutEnd = lockout != null ? lockout.LockoutEnd : loginHistory.GetLockoutEndTimeIfLocked(policy);
	}

	/// <summary>
	/// Gets the time when the lockout ends.
	/// </summary>
	public DateTime? LockoutEnd => _lockoutEnd;

	/// <summary>
	/// Gets the reason of the lockout.
	/// </summary>
	public LockoutReason Reason => _reason;
}
