/*
 * Declares two generic callback delegates that take only an event-arguments object, with no sender
 * parameter.
 */
using System;
using System.ComponentModel;

namespace Rebex.Threading {
    internal delegate void TypedEventHandler<TArgs>(TArgs arg) where TArgs : EventArgs;
    internal delegate void AsyncCompletedHandler<TArgs>(TArgs arg) where TArgs : AsyncCompletedEventArgs;
}
