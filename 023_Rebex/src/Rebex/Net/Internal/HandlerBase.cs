namespace Rebex.Net.Internal
{
	/// <summary>
	/// Written from its callers (AbstractHandler.cs): the constructor they call.
	/// </summary>
	internal abstract class HandlerBase
	{
		protected HandlerBase(HandlerContext context, HandlerOptions options)
		{
		}
	}

	/// <summary>
	/// Written from its callers (AbstractHandler.cs), which only pass it on or return it.
	/// </summary>
	internal class HandlerContext
	{
	}

	/// <summary>
	/// Written from its callers (AbstractHandler.cs), which only pass it on or return it.
	/// </summary>
	internal class HandlerOptions
	{
	}

	/// <summary>
	/// Written from its callers (AbstractHandler.cs), which only pass it on or return it.
	/// </summary>
	internal class HandlerResult
	{
	}
}
