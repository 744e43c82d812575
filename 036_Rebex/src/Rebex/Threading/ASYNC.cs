using System;
using System.ComponentModel;

namespace Rebex.Threading
{
	/// <summary>
	/// Internal Completed Event Handler.
	/// </summary>
	/// <typeparam name="TEventArgs">Type of the event arguments.</typeparam>
	internal delegate void AJB<TEventArgs>(TEventArgs arg) where TEventArgs : AsyncCompletedEventArgs;
}
