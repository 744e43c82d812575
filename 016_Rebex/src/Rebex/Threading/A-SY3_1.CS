namespace Rebex.Threading {
	using System;

	internal delegate void EventCallback<TEventArgs>(TEventArgs arg) where TEventArgs: EventArgs;

	/// <summary>
	/// Represents the method that will handle an event asynchronously.
	/// </summary>
	/// <param name="arg">Event data.</param>
    internal delegate void AsyncEventCallback<TEventArgs>(TEventArgs arg) where TEventArgs : System.ComponentModel.AsyncCompletedEventArgs;
}
