/*
 * Authenticates a login attempt: it looks up the user by name, refuses locked accounts, builds
 * credentials for the found user through the caller's factory, and sends them to a password check
 * (stored hash or Windows logon) or a public key check. The per-method ValidationFlowResult is
 * then mapped to a ValidationResult. Only an Error result counts as a failed attempt for lockout,
 * and only a full Success clears the failure count. A Windows logon may yield impersonation data,
 * whose token handle is either handed to the caller or disposed here.
 */
using System;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;
using Serilog;

namespace Rebex.SftpServer.Services.Authentication
{
	using ILogger = Serilog.ILogger;
	/// <summary>
	/// Validates provided credentials.
	/// </summary>
	public class Validator : IValidator
	{
		/// <summary>
		/// Delegate called with the user and the presented password; it is only reached for users
		/// whose PasswordAuthMode is RebexUser.
		/// </summary>
		private readonly PasswordValidator validator;
		private readonly IAccountLockoutService lockoutService;
		private readonly ILogger logger;
		private readonly IUserLocator userLocator;
		

		/// <summary>
		/// Initializes a new instance of the <see cref="Validator"/> class.
		/// </summary>
		/// <param name="logger">Logger used to log informations.</param>
		/// <param name="userLocator">User locator.</param>
		/// <param name="lockoutService">User account lock service.</param>
		/// <param name="pwdValidator">Used for password validation.</param>
		public Validator(ILogger logger, IUserLocator userLocator, IAccountLockoutService lockoutService, PasswordValidator pwdValidator)
		{
			this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
			this.validator = pwdValidator ?? throw new ArgumentNullException(nameof(pwdValidator));
			this.userLocator = userLocator ?? throw new ArgumentNullException(nameof(userLocator));
			this.lockoutService = lockoutService ?? throw new ArgumentNullException(nameof(lockoutService));
		}

		/// <summary>
		/// Tries to locate a user and validate provided credentials against it.
		/// </summary>
		/// <param name="username">Username of the user to locate.</param>
		/// <param name="createUserCredentials">Creator of credentials implemented by <see cref="GenericCredentials"/>.</param>
		/// <param name="desiredCredentialType">Type of the credentials.</param>
		/// <returns>A structure that represents validation result.</returns>
		public ValidationResult Validate(string username, Func<User, GenericCredentials> createUserCredentials, AcceptedCredentials desiredCredentialType)
		{
			// An unknown name and a locked account both return a null user and leave the lockout
			// counters untouched.
			if (!userLocator.TryGet(username, out var user))
			{
				return new ValidationResult(null, ValidationResultType.UserNotFound, desiredCredentialType, null);
			}

			if (lockoutService.IsAccountLocked(user.Username))
			{
				return new ValidationResult(null, ValidationResultType.AccountLocked, desiredCredentialType, null);
			}

			// Credentials are created only after the lookup, because the factory needs the located
			// User.
			var creds = createUserCredentials(user);
			var validationResult = Validate(creds, out BIA impersonationData);
			switch (validationResult)
			{
				case ValidationFlowResult.Success:
					// The requested types gather each method that succeeded. For example, if the
					// caller passes PublicKey and the password check succeeds, the set becomes
					// Password | PublicKey. Unless HasAllCredentials accepts that combined set,
					// the result is MissingCredentials and the failure count is not flushed.
					desiredCredentialType |= creds.Type;
					if (!user.HasAllCredentials(desiredCredentialType))
					{
						return new ValidationResult(user, ValidationResultType.MissingCredentials, desiredCredentialType, impersonationData);
					}
					lockoutService.FlushUserFailedAttempts(user.Username);
					return new ValidationResult(user, ValidationResultType.Success, desiredCredentialType, impersonationData);
				case ValidationFlowResult.NotSpecified:
					// Disabled or unconfigured methods end here, so they neither record a failure
					// nor clear earlier failures.
					return new ValidationResult(user, ValidationResultType.AuthenticationNotRequired, desiredCredentialType, null);
				case ValidationFlowResult.Error:
					// Only an Error result counts toward lockout, for example a wrong password, an
					// unknown key or an unparsable Windows account.
					lockoutService.FailedLoginAttempt(user.Username);
					return new ValidationResult(user, ValidationResultType.AuthenticationFailed, desiredCredentialType, null);
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Validates provided credentials.
		/// </summary>
		/// <param name="creds">Credentials to be validated - can be <see cref="PasswordCredentials"/> or <see cref="PublicKeyCredentials"/>.</param>
		/// <param name="imd">Output param that represents data used to impersonate user (or <see langword="null"/> when credentials are <see cref="PublicKeyCredentials"/>
		/// or when impersonation is not demanded by the user).</param>
		/// <returns>Validation flow result.</returns>
		public ValidationFlowResult Validate(GenericCredentials creds, out BIA imd)
		{
			if (creds == null)
			{
				throw new ArgumentNullException(nameof(creds));
			}

			// Assigned before the type checks so the out value is null on the public key path and
			// for any other credential subclass.
			imd = null;

			if (creds is PasswordCredentials pc)
			{
				return ValidatePassword(pc, validator, out imd);
			}

			if (creds is PublicKeyCredentials pkc)
			{
				return ValidatePublicKey(pkc);
			}
			// Any GenericCredentials subclass other than the two handled above falls through to
			// this result.
			return ValidationFlowResult.NotSpecified;
		}

		/// <summary>
		/// Validates password credentials.
		/// </summary>
		/// <param name="credentials">Password credentials being validated.</param>
		/// <param name="passwordValidator">Used for password validation.</param>
		/// <param name="unsafeImd">Output param that represents data used to impersonate user.</param>
		/// <returns>Validation flow result.</returns>
		private ValidationFlowResult ValidatePassword(PasswordCredentials credentials, PasswordValidator passwordValidator, out BIA unsafeImd)
		{
			if (credentials == null)
			{
				throw new ArgumentNullException(nameof(credentials));
			}

			unsafeImd = null;

			// Disabled password auth yields NotSpecified rather than Error, so the attempt does
			// not count toward lockout.
			if (credentials.User.PasswordAuth == AuthenticationMode.Disabled)
			{
				logger.Warning("User {UserDescription} do not allow password authentication", credentials.GetDescription());
				return ValidationFlowResult.NotSpecified;
			}

			// Every mode other than RebexUser goes to a Windows logon, and the mode is passed on
			// to TryLogonUser.
			if (credentials.User.PasswordAuthMode == PasswordAuthMode.RebexUser)
			{
				return ValidateRebexUser(credentials, passwordValidator);
			}
			return ValidateWindowsPassword(credentials, out unsafeImd);
		}

		private ValidationFlowResult ValidateRebexUser(PasswordCredentials credentials, PasswordValidator passwordValidator)
		{
			// A user with no stored hash fails with Error only when password auth is Required;
			// otherwise the method is treated as not configured.
			if (credentials.User.Hash == null)
			{
				if (credentials.User.PasswordAuth == AuthenticationMode.Required)
				{
					logger.Warning("User {UserDescription} has not specified password, but password is required", credentials.GetDescription());
					return ValidationFlowResult.Error;
				}
				logger.Warning("User {UserDescription} has not specified password", credentials.GetDescription());
				return ValidationFlowResult.NotSpecified;
			}

			if (!passwordValidator(credentials.User, credentials.Password))
			{
				logger.Warning("User {UserDescription} password validation failed", credentials.GetDescription());
				return ValidationFlowResult.Error;
			}

			logger.Debug("User {UserDescription} successfully authenticated through password", credentials.GetDescription());

			return ValidationFlowResult.Success;
		}

		private ValidationFlowResult ValidateWindowsPassword(PasswordCredentials credentials,
			out BIA unsafeImd)
		{
			unsafeImd = null;
			var user = credentials.User;

			// A missing Windows account counts as not configured, while a parse failure or a
			// rejected logon counts as an Error.
			if (user.WindowsAccount == null)
			{
				logger.Warning("User {UserDescription} didn't have set Windows account", credentials.GetDescription());
				return ValidationFlowResult.NotSpecified;
			}

			if (!WindowsAccount.FromString(user.WindowsAccount, out var wa))
			{
				logger.Warning("Couldn't parse Windows account for user {UserDescription}: {Account}", credentials.GetDescription(), user.WindowsAccount);
				return ValidationFlowResult.Error;
			}

			if(!WindowsAccountManager.TryLogonUser(wa, credentials.Password, user.PasswordAuthMode, out var sth))
			{
				logger.Warning("User {UserDescription} can not logon using account {Account}, wrong credentials?", credentials.GetDescription(), user.WindowsAccount);
				return ValidationFlowResult.Error;
			}

			// The logon token handle belongs to this method. When impersonating, it moves into the
			// BIA returned to the caller; otherwise it is disposed here because nothing else holds
			// it.
			if (user.Impersonate)
			{
				unsafeImd = new BIA(sth, (SafeAccessTokenHandle)null);
			}
			else
			{
				sth.Dispose();
			}

			logger.Debug("User {UserDescription} successfully authenticated using account {Account}", credentials.GetDescription(), user.WindowsAccount);

			return ValidationFlowResult.Success;
		}

		private ValidationFlowResult ValidatePublicKey(PublicKeyCredentials credentials)
		{
			if (credentials == null)
			{
				throw new ArgumentNullException(nameof(credentials));
			}

			if (credentials.User.PublicKeyAuth == AuthenticationMode.Disabled)
			{
				logger.Warning("User {UserDescription} do not allow public key authentication", credentials.GetDescription());
				return ValidationFlowResult.NotSpecified;
			}

			// An empty key list is an Error only when public key auth is Required, in the same way
			// as a missing password hash.
			if (credentials.User.Keys.Length == 0)
			{
				logger.Warning("User {UserDescription} has no public keys specified", credentials.GetDescription());
				return credentials.User.PublicKeyAuth == AuthenticationMode.Required
					? ValidationFlowResult.Error
					: ValidationFlowResult.NotSpecified;
			}

			// The key is accepted only if at least one configured key section matches it exactly.
			// The log records the key's algorithm, comment and SHA256 fingerprint, never its
			// content.
			if (!Array.Exists(credentials.User.Keys, (PublicKeySection name) => name.PublicKey.MatchesExactly(credentials.PublicKey)))
			{
				logger.Warning("User {UserDescription} authentication failed, public key {KeyAlgorithm} {Comment} {Fingerprint} or user has been revoked",
					credentials.GetDescription(), credentials.PublicKey.KeyAlgorithm, credentials.PublicKey.Comment, credentials.PublicKey.SHA256Fingerprint);
				return ValidationFlowResult.Error;
			}

			logger.Debug("User {UserDescription} successfully authenticated with {String} public key", credentials.GetDescription(), credentials.PublicKey.SHA256Fingerprint);
			return ValidationFlowResult.Success;
		}
	}
}
