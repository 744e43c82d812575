using System;

namespace Rebex.Threading
{
	/// <summary>
	/// Asynchronous callback delegate template.
	/// </summary>
	/// <typeparam name="TEventArgs">Type of arguments.</typeparam>
	internal delegate void EventCallback<TEventArgs>(TEventArgs arg) where TEventArgs : EventArgs;

	/// <summary>
	/// Asynchronous callback delegate template.
	/// </summary>
	/// <typeparam name="TEventArgs">Type of arguments.</typeparam>
	internal delegate void AsyncCompletedCallback<TEventArgs>(TEventArgs arg) where TEventArgs : System.ComponentModel.AsyncCompletedEventArgs;
}
