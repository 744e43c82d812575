namespace Rebex.Net
{
	/// <summary>
	/// Written from its callers (BaseAsyncResult.cs): the constructor they call.
	/// </summary>
	internal abstract class BaseAsyncResultNoResult
	{
		protected BaseAsyncResultNoResult(AsyncOperationOwner parent, AsyncOperationCallback callback)
		{
		}
	}

	/// <summary>
	/// Written from its callers (BaseAsyncResult.cs), which only pass it on or return it.
	/// </summary>
	internal class AsyncOperationCallback
	{
	}

	/// <summary>
	/// Written from its callers (BaseAsyncResult.cs), which only pass it on or return it.
	/// </summary>
	internal class AsyncOperationOwner
	{
	}

	/// <summary>
	/// Written from its callers (BaseAsyncResult.cs), which only pass it on or return it.
	/// </summary>
	internal class AsyncResultValue
	{
	}
}
