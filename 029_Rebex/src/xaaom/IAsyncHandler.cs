/*
 * Asynchronous handler: HandleAsync processes a state object and CompleteAsync finishes the
 * handler.
 */
using System.Threading.Tasks;

namespace xaaom
{
	internal interface IAsyncHandler
	{
		Task HandleAsync(object state);

		ValueTask CompleteAsync();
	}
}
