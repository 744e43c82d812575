/*
 * Tracks login attempts per user name: counts failures, blocks with an optional end time,
 * unblocks, resets, and reports the login state.
 */
using System;

namespace Rebex.SftpServer
{
	public interface ILoginAttemptTracker
	{
		int GetFailedLoginCount(string userName);

		bool IsBlocked(string userName);

		void Block(string userName, DateTime? until);

		void Unblock(string userName);

		void RegisterFailedLogin(string userName);

		void RegisterSuccessfulLogin(string userName);

		void ResetFailedLogins(string userName);

		LoginState? GetLoginState(string userName);
	}
}
