/*
 * Decides one authentication step for a user. Authenticate looks the user up, refuses users in a
 * locked group, then calls the caller's function to turn the user into an AccessCheckResult, which
 * CheckAccessResult grades as Resolved, Continue or Denied. Password checks go either to the
 * injected PasswordVerifier or to a Windows logon, depending on the user's PasswordMode. Public
 * key checks compare the offered key with the user's stored keys. A Resolved step adds its mask to
 * the accumulated one, and the user counts as fully authenticated only once
 * EnsureAuthenticationSchemes accepts that combined mask.
 */
using System;
using System.Linq;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Users;
using Serilog;

namespace Rebex.SftpServer.Authentication
{
	using ILogger = Serilog.ILogger;
	public class AuthenticationProvider : IAuthenticationProvider
	{
		private readonly IUserProvider _userRepository;
		private readonly IGroupProvider _groupProvider;
		private readonly ILogger _logger;
		private readonly PasswordVerifier _passwordVerifier;

		/// <summary>
		/// All four dependencies are required; a null argument throws ArgumentNullException.
		/// </summary>
		public AuthenticationProvider(ILogger logger, IUserProvider userRepository, IGroupProvider groupProvider, PasswordVerifier passwordVerifier)
		{
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
			_passwordVerifier = passwordVerifier ?? throw new ArgumentNullException(nameof(passwordVerifier));
			_userRepository = userRepository ?? throw new ArgumentNullException(nameof(userRepository));
			_groupProvider = groupProvider ?? throw new ArgumentNullException(nameof(groupProvider));
		}

		public AuthenticateResult Authenticate(string username, Func<UserAccount, AccessCheckResult> function, AuthenticationMask authMask)
		{
			UserAccount? user;

			// An unknown username returns UserNotFound with no user, and nothing is registered
			// with the group provider.
			if (!_userRepository.TryGetUser(username, out user))
			{
				return new AuthenticateResult(null, AuthenticateResultType.UserNotFound, authMask, null);
			}

			// The lock check runs before the credential function, so a locked user's credentials
			// are never evaluated and no further failed login is registered.
			var isLocked = _groupProvider.IsInLockedGroup(user.Username);

			if (isLocked)
			{
				Log.Information("User {user} resides in locked group(s)", user.Username);
				return new AuthenticateResult(null, AuthenticateResultType.UserInLockedGroup, authMask, null);
			}

			var evaluatedResult = function(user);
			FileSystemActionResult? actionResult;

			switch (CheckAccessResult(evaluatedResult, out actionResult))
			{
				case EvaluateAccessResult.Resolved:
					// OR-ing keeps the schemes passed in earlier steps. For example, a mask that
					// already holds the public key bit, followed by a resolved password step,
					// leaves both bits set.
					authMask |= evaluatedResult.AuthenticationMask;

					// If the combined mask does not yet satisfy the user, the result is
					// PartiallyAuthenticated and carries the mask and any Windows action result.
					// The lockout is not cleared yet.
					if (!user.EnsureAuthenticationSchemes(authMask))
					{
						return new AuthenticateResult(user, AuthenticateResultType.PartiallyAuthenticated, authMask, actionResult);
					}

					_groupProvider.RemoveLockout(user.Username);
					break;
				// Continue means the step settled nothing, for example a disabled scheme, an
				// unrecognised context type or a missing optional credential. No failed login is
				// recorded for it.
				case EvaluateAccessResult.Continue:
					return new AuthenticateResult(user, AuthenticateResultType.NotAuthenticated, authMask, null);
				case EvaluateAccessResult.Denied:
					_groupProvider.RegisterFailedLogin(user.Username);
					return new AuthenticateResult(user, AuthenticateResultType.Denied, authMask, null);
				// Any other EvaluateAccessResult value throws NotSupportedException.
				default:
					throw new NotSupportedException();
			}

			return new AuthenticateResult(user, AuthenticateResultType.Authenticated, authMask, actionResult);
		}

		/// <summary>
		/// Here checks are done which are common for authentication methods
		/// </summary>
		public EvaluateAccessResult CheckAccessResult(AccessCheckResult context, out FileSystemActionResult? result)
		{
			if (context == null) throw new ArgumentNullException("context");

			// The out value is cleared first, so it is null for public key and unrecognised
			// contexts. Only the Windows password path can fill it.
			result = null;

			if (context is PasswordAccessCheckResult passwordCheckResult)
			{
				return CheckPassword(passwordCheckResult, _passwordVerifier, out result);
			}

			if (context is PublicKeyAccessCheckResult publicKeyCheckResult)
			{
				return CheckPublicKey(publicKeyCheckResult);
			}

			//default
			return EvaluateAccessResult.Continue;
		}

		private EvaluateAccessResult CheckLocalPassword(PasswordAccessCheckResult context, PasswordVerifier passwordVerifier)
		{
			// A missing hash denies only when password authentication is Required. Other modes
			// fall through as Continue; Disabled has already been filtered out by CheckPassword.
			if (context.User.PasswordHash == null)
			{
				if (context.User.PasswordAuthentication == AuthenticationMode.Required)
				{
					_logger.Warning("User {user} has no password set", context.GetUserName());
					return EvaluateAccessResult.Denied;
				}

				_logger.Warning("User {user} has no password set, password authentication skipped", context.GetUserName());
				return EvaluateAccessResult.Continue;
			}

			// The injected verifier gets the user record and the offered password, and decides the
			// match on its own.
			if (!passwordVerifier(context.User, context.Password))
			{
				_logger.Warning("Invalid password for user {user}", context.GetUserName());
				return EvaluateAccessResult.Denied;
			}

			_logger.Debug("User {user} authenticated by password", context.GetUserName());

			return EvaluateAccessResult.Resolved;
		}

		private EvaluateAccessResult CheckWindowsPassword(PasswordAccessCheckResult context, out FileSystemActionResult? result)
		{
			result = null;

			// A user with no Windows account yields Continue rather than Denied, whatever their
			// PasswordAuthentication mode.
			if (context.User.WindowsAccountName == null)
			{
				_logger.Warning("User {user} has no Windows account assigned", context.GetUserName());
				return EvaluateAccessResult.Continue;
			}

			WindowsAccount account;

			// An account name that WindowsAccount cannot parse counts as a failed attempt.
			if (!WindowsAccount.TryParse(context.User.WindowsAccountName, out account))
			{
				_logger.Warning("User {user} has invalid Windows account {account}", context.GetUserName(), context.User.WindowsAccountName);
				return EvaluateAccessResult.Denied;
			}

			SafeAccessTokenHandle? token;

			if (!WindowsLogon.TryLogon(account, context.Password, context.User.PasswordMode, out token))
			{
				_logger.Warning("Windows logon of user {user} as {account} failed", context.GetUserName(), context.User.WindowsAccountName);
				return EvaluateAccessResult.Denied;
			}

			// With impersonation on, ownership of the logon token passes to the
			// FileSystemActionResult, together with the account and password. Otherwise the token
			// is disposed here so the handle is not kept open.
			if (context.User.ImpersonateWindowsUser && token != null)
			{
				result = new FileSystemActionResult(token, account, context.Password);
			}
			else
			{
				token?.Dispose();
			}

			_logger.Debug("User {user} authenticated as Windows account {account}", context.GetUserName(), context.User.WindowsAccountName);

			return EvaluateAccessResult.Resolved;
		}

		private EvaluateAccessResult CheckPassword(PasswordAccessCheckResult context, PasswordVerifier passwordVerifier, out FileSystemActionResult? result)
		{
			if (context == null) throw new ArgumentNullException(nameof(context));

			result = null;

			// Disabled is checked before any verification, so a disabled user's password is never
			// tried. Local mode uses the verifier; every other mode goes to the Windows logon.
			if (context.User.PasswordAuthentication == AuthenticationMode.Disabled)
			{
				_logger.Warning("User {user} has password authentication disabled", context.GetUserName());
				return EvaluateAccessResult.Continue;
			}

			if (context.User.PasswordMode == PasswordAuthMode.Local)
			{
				return CheckLocalPassword(context, passwordVerifier);
			}

			return CheckWindowsPassword(context, out result);
		}

		private EvaluateAccessResult CheckPublicKey(PublicKeyAccessCheckResult context)
		{
			if (context == null) throw new ArgumentNullException(nameof(context));

			if (context.User.PublicKeyAuthentication == AuthenticationMode.Disabled)
			{
				_logger.Warning("User {user} has public key authentication disabled", context.GetUserName());
				return EvaluateAccessResult.Continue;
			}

			// With no stored keys, the result is Denied when public key authentication is Required
			// and Continue otherwise.
			if (context.User.PublicKeys.Length == 0)
			{
				_logger.Warning("User {user} has no public keys", context.GetUserName());
				return context.User.PublicKeyAuthentication == AuthenticationMode.Required ?
					EvaluateAccessResult.Denied : EvaluateAccessResult.Continue;
			}

			// The step passes if any one stored key matches the offered key. Otherwise it is
			// denied, and the key's algorithm, fingerprint and info are logged.
			if (!context.User.PublicKeys.Any(x => x.Matches(context.PublicKey)))
			{
				_logger.Warning("User {user} offered unknown public key {algorithm} {fingerprint} {@key}", context.GetUserName(), context.PublicKey.Algorithm, context.PublicKey.Fingerprint, context.PublicKey.Info);

				return EvaluateAccessResult.Denied;
			}

			_logger.Debug("User {user} authenticated by public key {@key}", context.GetUserName(), context.PublicKey.Info);

			return EvaluateAccessResult.Resolved;
		}
	}
}
