namespace ralridex
{
	using Castle.Windsor;
	using Rebex.SftpServer.Users;
	using Serilog;

	/// <summary>
	/// User provider that decides which credential types an account may authenticate with.
	/// </summary>
	public class ConfigUserProvider : UserProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigUserProvider"/> class.
		/// </summary>
		/// <param name="container">Container instance.</param>
		/// <param name="logger">Logger instance.</param>
		/// <param name="config">Config instance.</param>
		public ConfigUserProvider(IWindsorContainer container, ILogger logger, UserProviderConfig config)
			: base(container, logger, config)
		{
		}

		/// <summary>
		/// Returns true if the provided user instance is allowed to authenticate with the provided credential type.
		/// </summary>
		/// <param name="user">User instance.</param>
		/// <param name="credentialType">Credential type.</param>
		/// <returns>True if allowed.</returns>
		protected override bool IsCredentialTypeAllowed(UserAccount user, CredentialType credentialType)
		{
			// check if account uses specified credentials
			bool isPasswordAuth = credentialType.HasFlag(CredentialType.Password);
			// Required checks run before any grant, so a missing required type vetoes the offer
			// even if another offered type is allowed.
			if (user.PasswordAuthentication == AuthenticationMode.Required && !isPasswordAuth)
			{
				// user must log-in using password
				return false;
			}

			bool isPublicKeyAuth = credentialType.HasFlag(CredentialType.PublicKey);
			// If both are Required, only an offer with both flags passes.
			if (user.PublicKeyAuthentication == AuthenticationMode.Required && !isPublicKeyAuth)
				return false;

			// One offered type that is not Unavailable allows the whole offer.
			if (isPasswordAuth && user.PasswordAuthentication != AuthenticationMode.Unavailable)
				return true;

			if (isPublicKeyAuth && user.PublicKeyAuthentication != AuthenticationMode.Unavailable)
				return true;

			// Reached when nothing is offered or every offered type is Unavailable.
			return false;
		}
	}
}
