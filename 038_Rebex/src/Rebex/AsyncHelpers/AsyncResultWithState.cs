/*
 * Wraps a Task as an IAsyncResult that reports a caller-supplied AsyncState in place of the task's
 * own, while the completion flags and the wait handle are still read from the task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.AsyncHelpers
{
	internal class AsyncResultWithState : IAsyncResult
	{
		private readonly IAsyncResult _taskAsyncResult;
		private readonly Task _task;
		private readonly object _state;

		public AsyncResultWithState( Task task, object state )
		{
			if( task == null )
			{
				throw new ArgumentNullException( "task" );
			}

			_task = task;
			_state = state;
			_taskAsyncResult = task;
		}

		public bool IsCompleted => _taskAsyncResult.IsCompleted;

		public WaitHandle AsyncWaitHandle => _taskAsyncResult.AsyncWaitHandle;

		/// <summary>
		/// Returns the constructor's state, even when it is null.
		/// </summary>
		public object AsyncState => _state;

		public bool CompletedSynchronously => _taskAsyncResult.CompletedSynchronously;

		public Task Task => _task;
	}
}
