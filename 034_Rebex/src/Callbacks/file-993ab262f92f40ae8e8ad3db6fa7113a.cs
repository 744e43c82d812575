/*
 * Declares two generic callback delegates, each taking one argument constrained to an
 * event-argument type.
 */
namespace Callbacks
{
    using System;
    using System.ComponentModel;

    internal delegate void EventCallback<T>(T arg) where T: EventArgs;

    internal delegate void AsyncCompletedCallback<T>(T arg) where T: AsyncCompletedEventArgs;
}
