/*
 * Runs one authentication step for a user. It looks the user up in the catalog, stops for disabled
 * or locked accounts, then has a LocalLoginAuthenticator check the supplied credential and maps
 * its result to an AuthenticationFinished carrying a reason. Subclasses decide through
 * IsLoginPossible whether the credential types gathered so far are enough to log in, and may
 * override IsUserEnabledIfCredential to refuse users. A fully successful login clears the user's
 * lock in the action tracker, while a locked result from the authenticator registers one.
 */
using System;
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Users;
using Serilog;

#nullable enable

namespace Rebex.SftpServer.Core.Users
{
	using ILogger = Serilog.ILogger;
	/// <summary>
	/// Decorating login validator with credential type filtering.
	/// </summary>
	public abstract class LoginValidatorWithCredentialFilter : LoginValidator
	{
		private readonly UserCatalog _userCatalog;
		private readonly UserActionTracker _userActionTracker;
		private readonly AuditLogger _logger;

		/// <summary>
		/// Given the accumulated credential type flags, returns whether they satisfy the user's
		/// authentication settings; called only after the current credential has been validated.
		/// </summary>
		protected abstract bool IsLoginPossible(UserRecord user, CredentialType loggedOnCredentialType);

		protected LoginValidatorWithCredentialFilter(UserCatalog userCatalog, UserActionTracker userActionTracker,
			AuditLogger logger)
		{
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
			_userCatalog = userCatalog ?? throw new ArgumentNullException(nameof(userCatalog));
			_userActionTracker = userActionTracker ?? throw new ArgumentNullException(nameof(userActionTracker));
		}

		/// <summary>
		/// By default every user found in the catalog counts as enabled.
		/// </summary>
		protected virtual bool IsUserEnabledIfCredential(UserRecord userDetails)
			=> true;

		public AuthenticationFinished TryAuthenticate(
			ILogger connectionLogger, LoginValidationResult loginValidationResult,
			LoginCredential credential)
		{
			// An unknown user name ends the attempt with UserNotFound and no user object.
			if (!_userCatalog.TryGetUser(loginValidationResult.UserName, out var user))
				return new AuthenticationFinished(null,
					AuthenticationFinishedReason.UserNotFound, loginValidationResult.LoggedOnCredentialType, null);

			if (!IsUserEnabledIfCredential(user))
				return new AuthenticationFinished(user,
					AuthenticationFinishedReason.UserDisabled, loginValidationResult.LoggedOnCredentialType, null);

			// Checked before the credential is validated, so a locked account gets AccountLocked
			// without its credential being tested.
			if (_userActionTracker.IsLocked(user.LoginName))
			{
				Log.Information("User account '{0}' is locked.", user.LoginName);
				return new AuthenticationFinished(null,
					AuthenticationFinishedReason.AccountLocked, loginValidationResult.LoggedOnCredentialType, null);
			}

			var localAuthenticator = new LocalLoginAuthenticator(connectionLogger, _logger, user,
				loginValidationResult.IncomingConnectionInfo);
			var localAuthenticationResult =
				localAuthenticator.ValidateCredentials(credential, out var authenticationDetails);

			switch (localAuthenticationResult)
			{
				case AuthenticationResult.CredentialsValid:
					// Flags from earlier steps are combined with this credential's type; for
					// example Password from an earlier step plus PublicKey now gives Password |
					// PublicKey, which IsLoginPossible judges as a whole.
					var loggedOnCredentialType = loginValidationResult.LoggedOnCredentialType |
					                             credential.CredentialType;

					// check if actual authentication methods suffice...
					if (!IsLoginPossible(user, loggedOnCredentialType))
						return new AuthenticationFinished(user,
							AuthenticationFinishedReason.LoginNotPossibleByVerificationSettings,
							loggedOnCredentialType, authenticationDetails);

					// unlock account
					_userActionTracker.Unlock(user.LoginName);

					return new AuthenticationFinished(user, AuthenticationFinishedReason.ValidCredential,
						loggedOnCredentialType, authenticationDetails);
				// A rejected credential keeps only the previously logged-on types; its own type is
				// not added.
				case AuthenticationResult.CredentialsInvalid:
					return new AuthenticationFinished(user,
						AuthenticationFinishedReason.InvalidCredential, loginValidationResult.LoggedOnCredentialType, null);
				case AuthenticationResult.AccountLocked:
					// The authenticator reported the account as locked, so the lock is recorded in
					// the tracker before AccountFailedMaxAttempts is returned.
					_userActionTracker.RegisterLock(user.LoginName);
					return new AuthenticationFinished(user,
						AuthenticationFinishedReason.AccountFailedMaxAttempts, loginValidationResult.LoggedOnCredentialType, null);
				default:
					// Any other AuthenticationResult value throws.
					throw new NotSupportedException();
			}
		}
	}
}
