using System;
using System.ComponentModel;

namespace Rebex.Threading
{
	/// <summary>
	/// Raises events and completion notifications on the calling thread.
	/// </summary>
	internal class BJB : IDisposable
	{
		internal BJB()
		{
		}

		/// <summary>
		/// Invokes the completion handler with the specified arguments.
		/// </summary>
		public void RaiseCompleted<TArgs>(bool async, AJB<TArgs> handler, TArgs args) where TArgs : AsyncCompletedEventArgs
		{
			// The async flag changes nothing here. The handler always runs synchronously on the
			// calling thread, and a null handler throws NullReferenceException.
			handler(args);
		}

		/// <summary>
		/// Invokes the handler with the specified arguments.
		/// </summary>
		public void Raise<TArgs>(ZIB<TArgs> handler, TArgs args) where TArgs : EventArgs
		{
			handler(args);
		}

		/// <summary>
		/// Invokes the handler with the specified arguments.
		/// </summary>
		public void Notify<TArgs>(ZIB<TArgs> handler, TArgs args) where TArgs : EventArgs
		{
			handler(args);
		}

		/// <summary>
		/// Invokes the event handler with the specified sender and arguments.
		/// </summary>
		public void Raise<TArgs>(EventHandler<TArgs> handler, object sender, TArgs args) where TArgs : EventArgs
		{
			handler(sender, args);
		}

		/// <summary>
		/// Holds no resources, so disposing does nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
