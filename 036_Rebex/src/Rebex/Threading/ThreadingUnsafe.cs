#if !UNSAFE

using System;

namespace Rebex.Threading
{
	/// <summary>
	/// Delegate for handling event arguments.
	/// </summary>
	/// <typeparam name="TEventArgs">Type of the event arguments.</typeparam>
	internal delegate void ZIB<TEventArgs>(TEventArgs arg) where TEventArgs : EventArgs;
}

#endif
