/*
 * Declares a handler that processes one string asynchronously and returns a task.
 */
namespace mhtpo {
    public interface IAsyncStringHandler {
        System.Threading.Tasks.Task HandleAsync(string value);
    }
}
