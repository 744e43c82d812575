/*
 * Adapts Tasks to the Begin/End IAsyncResult pattern: AsyncBeginFromTask hands out the task or a
 * state-carrying wrapper, and AsyncEndFromTask unwraps either form and waits on the task.
 */
using System;
using System.Threading.Tasks;
using Rebex.Tasks;

namespace Rebex.AsyncHelpers
{
	internal static class BeginEndAsyncHelper
	{
		public static TR AsyncEndFromTask<TR>( IAsyncResult asyncResult )
		{
			if( asyncResult == null )
			{
				throw new ArgumentNullException( "asyncResult" );
			}

			// Accepts the bare task or the wrapper; any other IAsyncResult fails the cast with
			// InvalidCastException.
			var asyncResultWithState = asyncResult as AsyncResultWithState;
			var asyncResultTask = asyncResultWithState == null
				? (Task<TR>)asyncResult
				: (Task<TR>)asyncResultWithState.Task;

			asyncResultTask.WaitAndRethrowFirstException();

			return asyncResultTask.Result;
		}

		public static void AsyncEndFromTask( IAsyncResult asyncResult )
		{
			if( asyncResult == null )
			{
				throw new ArgumentNullException( "asyncResult" );
			}

			var asyncResultWithState = asyncResult as AsyncResultWithState;
			var asyncResultTask = asyncResultWithState == null
				? (Task)asyncResult
				: asyncResultWithState.Task;

			asyncResultTask.WaitAndRethrowFirstException();
		}
		public static IAsyncResult AsyncBeginFromTask( AsyncCallback callback, object state, Task task )
		{
			// A null state skips the wrapper and returns the task itself.
			var asyncResult = state == null ? (IAsyncResult)task : new AsyncResultWithState( task, state );
			if( callback != null )
			{
				// The callback gets the object returned below, so End can unwrap it.
				task.SafeContinueWith( _ => callback( asyncResult ) );
			}
			return asyncResult;
		}
	}
}
