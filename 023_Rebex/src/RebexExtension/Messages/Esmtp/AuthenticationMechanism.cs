namespace RebexExtension.Messages.Esmtp
{
	/// <summary>
	/// Written from its callers (CoreAuthenticationMechanism.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class AuthenticationMechanism
	{
		protected AuthenticationMechanism(MailClient model, SecurityFormatting formatting)
		{
		}

		public abstract CommandBuilder GetCommandBuilder();
	}

	/// <summary>
	/// Written from its callers (CoreAuthenticationMechanism.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandBuilder
	{
	}

	/// <summary>
	/// Written from its callers (CoreAuthenticationMechanism.cs), which only pass it on or return it.
	/// </summary>
	internal class MailClient
	{
	}

	/// <summary>
	/// Written from its callers (CoreAuthenticationMechanism.cs), which only pass it on or return it.
	/// </summary>
	internal class SecurityFormatting
	{
	}
}
