namespace Rebex.Net
{
	/// <summary>
	/// Written from its callers (PopCommand.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class PopCommonCommand
	{
		protected PopCommonCommand(PopMessageId messageId, PopSimpleTransport transport)
		{
		}

		public abstract PopCommandType GetCommandType();
	}

	/// <summary>
	/// Written from its callers (PopCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class PopCommandType
	{
	}

	/// <summary>
	/// Written from its callers (PopCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class PopMessageId
	{
	}

	/// <summary>
	/// Written from its callers (PopCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class PopSimpleTransport
	{
	}
}
