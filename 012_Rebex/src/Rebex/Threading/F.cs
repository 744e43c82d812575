/*
 * Declares a generic callback delegate that receives one completion event-args object.
 */
namespace Rebex.Threading {
    internal delegate void CompletedHandler<TEventArgs>(TEventArgs arg) where TEventArgs : AsyncCompletedEventArgs;
}
