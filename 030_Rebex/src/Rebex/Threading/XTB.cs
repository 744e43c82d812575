/*
 * Declares a generic handler that takes only async-completion event arguments, with no sender
 * parameter.
 */
using System.ComponentModel;

namespace Rebex.Threading
{
    internal delegate void AsyncCompletedHandler<TEventArgs>(TEventArgs arg) where TEventArgs : System.ComponentModel.AsyncCompletedEventArgs;
}
