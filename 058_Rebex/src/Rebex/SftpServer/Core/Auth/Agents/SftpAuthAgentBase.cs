namespace Rebex.SftpServer.Core.Auth.Agents;

using System;
using Rebex.SftpServer.Core.Auth;
using Rebex.SftpServer.Core.Configuration;
using Rebex.SftpServer.Users;
using Serilog;

/// <summary>
/// Base sftp authentication agent. Authenticates the user against a user list.
/// </summary>
public abstract class SftpAuthAgentBase : SftpAuthAgent
{
	private readonly UsersContainer _users;
	private readonly UserLockCache _userLockCache;
	private readonly UserLoginHistoryCache _userLoginHistoryCache;

	/// <summary>
	/// Initializes a new instance of the <see cref="SftpAuthAgentBase"/> class.
	/// </summary>
	/// <param name="users">The users container.</param>
	/// <param name="userLockCache">The user lock cache.</param>
	/// <param name="loginHistoryCache">The login history cache.</param>
	/// <exception cref="System.ArgumentNullException">
	/// userLockCache
	/// or
	/// loginHistoryCache
	/// or
	/// users
	/// </exception>
	protected SftpAuthAgentBase(UsersContainer users, UserLockCache userLockCache, UserLoginHistoryCache loginHistoryCache)
	{
    // All three dependencies are required; a null argument fails construction here instead of at
    // the first sign-in.
    this._userLoginHistoryCache = loginHistoryCache ?? throw new ArgumentNullException(nameof(loginHistoryCache));
    this._users = users ?? throw new ArgumentNullException(nameof(users));
    this._userLockCache = userLockCache ?? throw new ArgumentNullException(nameof(userLockCache));
	}

	/// <summary>
	/// Determines whether the specified user uses the specified credentials.
	/// </summary>
	/// <param name="user">The user.</param>
	/// <param name="credentialType">Type of the credential.</param>
	/// <returns>
	///   <c>true</c> if the specified user uses the specified credentials; otherwise, <c>false</c>.
	/// </returns>
	protected abstract bool CredentialsApply(FsUserDefinition user, CredentialType credentialType);

	/// <summary>
	/// Determines whether the specified user is allowed to log in (using password, publib key (user key enabled), keyboard interactive authentication).
	/// </summary>
	/// <param name="user">The user.</param>
	/// <returns>
	///   <c>true</c> if the specified user may be logged in; otherwise, <c>false</c>.
	/// </returns>
	protected virtual bool IsLoginAllowed(FsUserDefinition user)
	{
		// Default allows every user; derived agents override this to refuse a user before any lock
		// or credential check.
		return true;
	}

	/// <summary>
	/// Authenticates specified user with specified credentials.
	/// </summary>
	/// <param name="logger"></param>
	/// <param name="request">The request.</param>
	/// <param name="config">The authentication configuration.</param>
	/// <returns></returns>
	public AuthResult AuthenticateUser(ILogger logger, AuthRequest request, AuthConfiguration config)
	{
		// (1) try to find the target user
    if (!_users.TryGetUserDefinition(request.CandidateUsername, out var definition))
		{
			// Unknown names return before the lock cache or login history is touched, so no
			// history record is created for them.
			return new AuthResult(null, AuthResultType.UnknownUser, request.By, null);
		}

		if (!IsLoginAllowed(definition))
		{
			return new AuthResult(definition, AuthResultType.LoginDisabled, request.By, null);
		}

		// (2) checks if user is not locked out
		if (_userLockCache.IsLocked(definition.Username))
		{
			Log.Information("User '{Username}' authentication failed due to user being locked out", definition.Username);
			// The result carries no user definition, unlike the other rejections after the user is
			// found.
			return new AuthResult(null, AuthResultType.UserLocked, request.By, null);
		}

		// (3) authentication check
    var authenticationUser = new AuthenticationUser(logger, _userLoginHistoryCache, definition, request.MaxFailedLoginAttempts);
		// The helper is given the history cache and the request's attempt limit; its result
		// decides whether the user is locked below.
		var authenticationResult = authenticationUser.IsAuthenticated(config, out var authentication);

		CredentialType credentialType;
		switch (authenticationResult)
		{
			case AuthenticationResult.Successful:
				// The request's credential flags are combined with the ones this configuration
				// adds, and the user must accept the combined set.
				credentialType = request.By | config.CredentialType;
				// A correct credential that is weaker than the user requires still fails, and the
				// lock is left in place.
				if (!this.CredentialsApply(definition, credentialType)) return new AuthResult(definition, AuthResultType.UserWithWeakerCredentials, credentialType, authentication);

				// Only a full success clears the lock; a plain failure leaves the lock state
				// unchanged.
				this._userLockCache.Unlock(definition.Username);
				break;
			case AuthenticationResult.Failed:
				return new AuthResult(definition, AuthResultType.AuthenticationFailed, request.By, null);

			case AuthenticationResult.Locked:
				// Reaching the failed-attempt limit records the lock, so the check above rejects
				// later attempts before credentials are tried.
				this._userLockCache.Lock(definition.Username);
				return new AuthResult(definition, AuthResultType.RejectedUserLocked, request.By, null);
			default:
				// Any new authentication result value must be handled here, or sign-in throws.
				throw new NotSupportedException();
		}

		// user successfully authenticated
		return new AuthResult(definition, AuthResultType.AuthenticationSuccessful, credentialType, authentication);
	}
}
