namespace ImapInternals
{
	/// <summary>
	/// Written from its callers (ImapResultCommand.cs): the constructor they call.
	/// </summary>
	internal abstract class ImapCommandBase
	{
		protected ImapCommandBase(ImapSession p0, ImapCommandOptions p1)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ImapResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class ImapCommandOptions
	{
	}

	/// <summary>
	/// Written from its callers (ImapResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class ImapResult
	{
	}

	/// <summary>
	/// Written from its callers (ImapResultCommand.cs), which only pass it on or return it.
	/// </summary>
	internal class ImapSession
	{
	}
}
