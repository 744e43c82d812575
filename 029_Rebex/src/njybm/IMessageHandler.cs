/*
 * Handles one message per call asynchronously; callers await the returned task.
 */
using System.Threading.Tasks;

namespace njybm {
	internal interface IMessageHandler {
		Task HandleAsync(ibukr message);
	}
}
