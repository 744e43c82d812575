/*
 * Applies a user's per-method settings (Required, Disabled or otherwise allowed) to decide whether
 * the credential types collected so far complete a login.
 */
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Users;

#nullable enable

namespace Rebex.SftpServer.Core.Users
{
	/// <summary>
	/// Login validator that checks the user's password and public key authentication requirements.
	/// </summary>
	public class StorageLoginValidator : LoginValidatorWithCredentialFilter
	{
		public StorageLoginValidator(UserCatalog userCatalog, UserActionTracker userActionTracker,
			AuditLogger logger)
			: base(userCatalog, userActionTracker, logger)
		{
		}

		protected override bool IsLoginPossible(UserRecord user, CredentialType loggedOnCredentialType)
		{
			// Example: a user with password required and public key allowed who has given only a
			// public key fails here; once a password step is added, the flags hold both and the
			// password branch returns true.
			var hasPassword = loggedOnCredentialType.HasFlag(CredentialType.Password);
			if (user.PasswordAuthentication == AuthenticationMode.Required && !hasPassword)
				return false;

			var hasPublicKey = loggedOnCredentialType.HasFlag(CredentialType.PublicKey);
			if (user.PublicKeyAuthentication == AuthenticationMode.Required && !hasPublicKey)
				return false;

			if (hasPassword && user.PasswordAuthentication != AuthenticationMode.Disabled)
				return true;

			// Once no required method is missing, at least one supplied method must also be
			// enabled for the user.
			return hasPublicKey && user.PublicKeyAuthentication != AuthenticationMode.Disabled;
		}
	}
}
