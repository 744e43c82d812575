namespace MailAutomation
{
	/// <summary>
	/// Written from its callers (ResultPropertyOperation.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class AutomationOperation<T1, T2>
	{
		protected AutomationOperation(AutomationContext owner, T1 arg)
		{
		}

		public abstract T2 GetResult();
	}

	/// <summary>
	/// Written from its callers (ResultPropertyOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class AutomationContext
	{
	}

	/// <summary>
	/// Written from its callers (ResultPropertyOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class OperationArgument
	{
	}

	/// <summary>
	/// Written from its callers (ResultPropertyOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class OperationResult
	{
	}
}
