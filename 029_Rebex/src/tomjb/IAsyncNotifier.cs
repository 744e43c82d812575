/*
 * Async callback contract: NotifyAsync takes an untyped state object, and CompleteAsync returns a
 * ValueTask.
 */
namespace tomjb;

internal interface IAsyncNotifier
{
    System.Threading.Tasks.Task NotifyAsync(object state);
    System.Threading.Tasks.ValueTask CompleteAsync();
}
