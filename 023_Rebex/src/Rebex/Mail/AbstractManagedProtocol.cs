namespace Rebex.Mail
{
	/// <summary>
	/// Written from its callers (AbstractImapManagedProtocol.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class AbstractManagedProtocol
	{
		protected AbstractManagedProtocol(SessionContext context, SessionOptions options)
		{
		}

		public abstract ProtocolDescriptor GetDescriptor();
	}

	/// <summary>
	/// Written from its callers (AbstractImapManagedProtocol.cs), which only pass it on or return it.
	/// </summary>
	internal class ProtocolDescriptor
	{
	}

	/// <summary>
	/// Written from its callers (AbstractImapManagedProtocol.cs), which only pass it on or return it.
	/// </summary>
	internal class SessionContext
	{
	}

	/// <summary>
	/// Written from its callers (AbstractImapManagedProtocol.cs), which only pass it on or return it.
	/// </summary>
	internal class SessionOptions
	{
	}
}
