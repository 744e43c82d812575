namespace MailInternals
{
	/// <summary>
	/// Written from its callers (ResultProducerBase.cs): the constructor they call.
	/// </summary>
	internal abstract class MessageComponentBase
	{
		protected MessageComponentBase(ComponentOwner owner, ComponentSettings settings)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ResultProducerBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ComponentOwner
	{
	}

	/// <summary>
	/// Written from its callers (ResultProducerBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ComponentResult
	{
	}

	/// <summary>
	/// Written from its callers (ResultProducerBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ComponentSettings
	{
	}
}
