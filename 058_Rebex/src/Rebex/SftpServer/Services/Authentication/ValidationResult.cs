using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Services.Authentication
{
	/// <summary>
	/// Result of credentials validation against a user.
	/// </summary>
	public class ValidationResult
	{
		/// <summary>
		/// Initializes a new instance of <see cref="ValidationResult"/> class.
		/// </summary>
		/// <param name="user">The user against whom the credentials were validated.</param>
		/// <param name="type">Result type.</param>
		/// <param name="acceptedCredentials">Accepted credential types.</param>
		/// <param name="impData">Impersonation data - can be <see langword="null"/>.</param>
		public ValidationResult(User user, ValidationResultType type, AcceptedCredentials acceptedCredentials,
			BIA impData)
		{
			// Holds the requested credential types combined with the one just proven on success,
			// so the caller can see which methods can continue.
			this.MethodsCanContinue = acceptedCredentials;
			this.User = user;
			this.ValidationType = type;
			// Set only on successful Windows logons with impersonation; every other result passes
			// null.
			this.ImpersonationData = impData;
		}

		/// <summary>
		/// Gets the user against whom the credentials were validated.
		/// </summary>
		public User User { get; }

		/// <summary>
		/// Gets impersonation data for the user.
		/// </summary>
		public BIA ImpersonationData { get; }

		/// <summary>
		/// Gets the validation result type.
		/// </summary>
		public ValidationResultType ValidationType { get; }

		/// <summary>
		/// Single user might be able to authenticate with multiple credentials, this property
		/// represent the resulting credentials type which can be used to continue with authentication.
		/// </summary>
		public AcceptedCredentials MethodsCanContinue { get; }
	}
}
