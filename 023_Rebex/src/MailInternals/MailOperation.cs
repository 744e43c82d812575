namespace MailInternals
{
	/// <summary>
	/// Written from its callers (TlsSslOperation.cs): the constructor they call.
	/// </summary>
	internal abstract class MailOperation
	{
		protected MailOperation(MailOperationModel model, MailFormatting formatting)
		{
		}
	}

	/// <summary>
	/// Written from its callers (TlsSslOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class MailFormatting
	{
	}

	/// <summary>
	/// Written from its callers (TlsSslOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class MailOperationModel
	{
	}

	/// <summary>
	/// Written from its callers (TlsSslOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class SecureOperationResult
	{
	}
}
