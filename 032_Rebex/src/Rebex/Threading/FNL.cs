using System;

namespace Rebex.Threading {
	/// <summary>
	/// Represents the method that will handle an event.
	/// </summary>
	internal delegate void TypedEventHandler<TEventArgs>(TEventArgs arg) where TEventArgs : EventArgs;
}
