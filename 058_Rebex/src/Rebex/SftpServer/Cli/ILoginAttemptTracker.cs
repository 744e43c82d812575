/*
 * Tracks failed and successful logins per username and locks or unlocks accounts, optionally until
 * a given time.
 */
using System;

namespace Rebex.SftpServer.Cli;

public interface ILoginAttemptTracker
{
	int GetFailedAttempts(string username);

	bool IsLocked(string username);

	void Lock(string username, DateTime? until);

	void Unlock(string username);

	void RecordFailure(string username);

	void RecordSuccess(string username);

	void Reset(string username);

	LoginAttemptStatus GetStatus(string username);
}
