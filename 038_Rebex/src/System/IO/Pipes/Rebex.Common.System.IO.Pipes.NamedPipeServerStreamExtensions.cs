using System.Threading.Tasks;
using Rebex.Utils.Functional;
using Unit = Rebex.Unit;

namespace System.IO.Pipes
{
	/// <summary>
	/// Provides helper extension methods for .NET 4.0 NamedPipeServerStream.
	/// </summary>
	internal static class NamedPipeServerStreamExtensions
	{
		/// <summary>
		/// Begins an asynchronous operation to wait for a client connection.
		/// </summary>
		/// <param name="namedPipeServerStream">A named pipe server.</param>
		/// <returns>A Task object that represents the asynchronous connection operation.</returns>
		public static Task WaitForConnectionAsync( this NamedPipeServerStream namedPipeServerStream )
		{
			// The null check runs before BeginWaitForConnection, so a null stream throws
			// synchronously instead of producing a faulted task.
			if( namedPipeServerStream == null ) throw new ArgumentNullException( "namedPipeServerStream" );

			// create an instance of TaskCompletionSource
			TaskCompletionSource<Unit> tcs = new TaskCompletionSource<Unit>( namedPipeServerStream );

			// state passed to the async operation is an instance of TaskCompletionSource
			namedPipeServerStream.BeginWaitForConnection( _cachedEndWaitForConnectionCallback, tcs );
			// The stream is stored as the task's AsyncState so the shared static callback can
			// recover it without a closure allocation per call.
			return tcs.Task;
		}

		/// <summary>
		/// Cached callback used in NamedPipeServerStream.BeginWaitForConnection calls;
		/// Calls NamedPipeServerStream.EndWaitForConnection and updates the associated TaskCompletionSource
		/// </summary>
		/// <param name="ar">An IAsyncResult that represents the operation</param>
		private static void endWaitForConnectionCallback( IAsyncResult ar )
		{
			// recover the TaskCompletionSource that is passed as the state
			TaskCompletionSource<Unit> tcs = ar.AsyncState as TaskCompletionSource<Unit>;

			// recover the NamedPipeServerStream from the TaskCompletionSource
			NamedPipeServerStream namedPipeServerStream = tcs.Task.AsyncState as NamedPipeServerStream;

			// Any exception from EndWaitForConnection, including one for a closed or disposed
			// stream, is routed into the task so awaiting callers observe it instead of it
			// escaping on the callback thread.
			try
			{
				// end the asynchronous operation
				namedPipeServerStream.EndWaitForConnection( ar );

				// set the result on the TaskCompletionSource
				tcs.TrySetResult( Unit.Default );
			}
			catch ( Exception ex )
			{
				// another type of error occurred, set this type of error on the TaskCompletionSource
				tcs.TrySetException( ex );
			}
		}

		/// <summary>
		/// Cached callback used in NamedPipeServerStream.BeginWaitForConnection calls.
		/// Use of a cached delegate saves several allocations on every BeginWaitForConnection call.
		/// </summary>
		private static readonly AsyncCallback _cachedEndWaitForConnectionCallback = endWaitForConnectionCallback;
	}
}
