namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (KeyedMessageProcessor.cs): the constructor they call.
	/// </summary>
	internal abstract class KeyedProcessor
	{
		protected KeyedProcessor(KeySource key, ProcessorSettings settings)
		{
		}
	}

	/// <summary>
	/// Written from its callers (KeyedMessageProcessor.cs), which only pass it on or return it.
	/// </summary>
	internal class KeySource
	{
	}

	/// <summary>
	/// Written from its callers (KeyedMessageProcessor.cs), which only pass it on or return it.
	/// </summary>
	internal class ProcessingContext
	{
	}

	/// <summary>
	/// Written from its callers (KeyedMessageProcessor.cs), which only pass it on or return it.
	/// </summary>
	internal class ProcessorSettings
	{
	}
}
