/*
 * Generic one-argument callback delegates, limited to async-completion or general event-argument
 * types.
 */
namespace CallbackDelegates
{
	internal delegate void AsyncCompletedCallback<T>(T arg) where T : System.ComponentModel.AsyncCompletedEventArgs;
	internal delegate void EventArgsCallback<T>(T arg) where T : System.EventArgs;
}
