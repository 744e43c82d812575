using System;
using System.ComponentModel;

namespace Rebex.Threading
{
#pragma warning disable 1591 // XML comments (internal)

	/// <exclude/>
	internal delegate void CancelAsyncEventHandler<A>(A arg) where A : EventArgs;
	/// <exclude/>
	internal delegate void CancelCompletedEventHandler<A>(A arg) where A : AsyncCompletedEventArgs;

#pragma warning restore 1591 // XML comments (internal)
}

namespace Rebex
{
#pragma warning disable 1591 // XML comments (internal)

	/// <exclude/>
	internal enum CancellableOperationStateEnum : int
	{
		/// <exclude/>
		NotRunning = 0,
		/// <exclude/>
		Running = 1,
		/// <exclude/>
		CancelRequested = 2,
	}

	/// <exclude/>
	internal enum CanceledAsyncStateEnum : int
	{
		/// <exclude/>
		CanceledAsyncNotCompleted = 0,
		/// <exclude/>
		CanceledAsyncNotification = 1,
		/// <exclude/>
		CanceledAsyncCompletionNotification = 2,
		/// <exclude/>
		CanceledAsyncCompleted = 3,
	}

#pragma warning restore 1591 // XML comments (internal)
}
