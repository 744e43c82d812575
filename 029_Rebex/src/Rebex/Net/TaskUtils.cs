#if DOTNET35 || DOTNET45 || NETFX_CORE || COMPACT_FRAMEWORK || PORTABLE
using System;
using System.Linq;

namespace Rebex.Net
{
	static class TaskUtils
	{
		public static IAsyncResult RunAsync<TResult>(Func<TResult> action, AsyncCallback callback, object state)
		{
			var ar = new ProxyAsyncResult<TResult>(callback, state);
			Rebex.Common.RunAsync(() =>
			{
				try
				{
					TResult value = action();
					ar.SetResult(value);
				}
				catch (Exception ex)
				{
					ar.SetError(ex);
				}
			});
			return ar;
		}

		public static TResult EndAsync<TResult>(IAsyncResult asyncResult)
		{
			ProxyAsyncResult<TResult> ar = asyncResult as ProxyAsyncResult<TResult>;
			if (ar == null)
				throw new ArgumentException(StringUtil.Format(
					"The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", ""));

			return ar.Run();
		}
	}
}
#endif
