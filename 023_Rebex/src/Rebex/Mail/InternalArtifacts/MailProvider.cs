namespace Rebex.Mail.InternalArtifacts
{
	/// <summary>
	/// Written from its callers (DefaultMailProvider.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class MailProvider
	{
		protected MailProvider(EwsDefines ewsDefines, MailRepositoryProtocol protocol)
		{
		}

		public abstract MailRepositoryPredefinedAuthType GetPredefinedAuthType();
	}

	/// <summary>
	/// Written from its callers (DefaultMailProvider.cs), which only pass it on or return it.
	/// </summary>
	internal class EwsDefines
	{
	}

	/// <summary>
	/// Written from its callers (DefaultMailProvider.cs), which only pass it on or return it.
	/// </summary>
	internal class MailRepositoryPredefinedAuthType
	{
	}

	/// <summary>
	/// Written from its callers (DefaultMailProvider.cs), which only pass it on or return it.
	/// </summary>
	internal class MailRepositoryProtocol
	{
	}
}
