namespace MailInternals
{
	/// <summary>
	/// Written from its callers (ResponseCommandBase.cs): the constructor they call.
	/// </summary>
	internal abstract class CommandBase
	{
		protected CommandBase(RetryLimit excesiveCommandRetryCount, CommandDelay multipleCommandDelay)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ResponseCommandBase.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandDelay
	{
	}

	/// <summary>
	/// Written from its callers (ResponseCommandBase.cs), which only pass it on or return it.
	/// </summary>
	internal class CommandResponse
	{
	}

	/// <summary>
	/// Written from its callers (ResponseCommandBase.cs), which only pass it on or return it.
	/// </summary>
	internal class RetryLimit
	{
	}
}
