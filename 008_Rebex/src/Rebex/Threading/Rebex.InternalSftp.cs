/*
 * Defines a generic callback that receives an asynchronous operation's completion arguments.
 */
namespace Rebex.Threading
{
    /// <summary>
    /// The constraint requires AsyncCompletedEventArgs or a subclass of it.
    /// </summary>
    internal delegate void AsyncCompletedCallback<TEventArgs>(TEventArgs arg)
        where TEventArgs : System.ComponentModel.AsyncCompletedEventArgs;
}
