namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (ItemOperation.cs): the constructor they call.
	/// </summary>
	internal abstract class OperationBase
	{
		protected OperationBase(OperationContext context, OperationSettings settings)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ItemOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class OperationContext
	{
	}

	/// <summary>
	/// Written from its callers (ItemOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class OperationResult
	{
	}

	/// <summary>
	/// Written from its callers (ItemOperation.cs), which only pass it on or return it.
	/// </summary>
	internal class OperationSettings
	{
	}
}
