using System.ComponentModel;

namespace Rebex.Threading {
	/// <summary>
	/// Represents the method that will handle an event that has <see cref='System.ComponentModel.AsyncCompletedEventArgs'/> data.
	/// </summary>
	internal delegate void AsyncCompletedHandler<TEventArgs>(TEventArgs arg) where TEventArgs : AsyncCompletedEventArgs;
}
