namespace MailProtocols
{
	/// <summary>
	/// Written from its callers (ProtocolElement.cs): the constructor they call.
	/// </summary>
	internal abstract class ProtocolBase
	{
		protected ProtocolBase(ProtocolContext context, ProtocolSettings settings)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ProtocolElement.cs), which only pass it on or return it.
	/// </summary>
	internal class ProtocolContext
	{
	}

	/// <summary>
	/// Written from its callers (ProtocolElement.cs), which only pass it on or return it.
	/// </summary>
	internal class ProtocolResult
	{
	}

	/// <summary>
	/// Written from its callers (ProtocolElement.cs), which only pass it on or return it.
	/// </summary>
	internal class ProtocolSettings
	{
	}
}
