/*
 * Abstract async-operation base that adds a GetResult method, which each subclass must implement
 * to return its value.
 */
namespace Rebex.Net
{
	// helper class for async methods
	internal abstract class BaseAsyncResult : BaseAsyncResultNoResult
	{
		public abstract AsyncResultValue GetResult();

		public BaseAsyncResult(AsyncOperationOwner parent, AsyncOperationCallback callback) : base(parent, callback)
		{
		}
	}
}
