using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Tasks
{
	/// <summary>
	/// Task helpers in one place: completed tasks, combinators, delays, running work on the thread pool,
	/// and bridges between tasks and the Begin/End (APM) pattern.
	/// </summary>
	internal static class TaskTools
	{
		public static Task CompletedTask => Task.CompletedTask;

		public static ValueTask CompletedValueTask => default(ValueTask);

		public static Task<T> FromResult<T>(T value)
		{
			return Task.FromResult(value);
		}

		public static Task<Task> WhenAny(params Task[] tasks)
		{
			return Task.WhenAny(tasks);
		}

		public static Task<Task<T>> WhenAny<T>(params Task<T>[] tasks)
		{
			return Task.WhenAny(tasks);
		}

		public static Task WhenAll(params Task[] tasks)
		{
			return Task.WhenAll(tasks);
		}

		public static Task Delay(int millisecondsDelay)
		{
			return Task.Delay(millisecondsDelay);
		}

		public static Task Delay(int millisecondsDelay, CancellationToken cancellationToken)
		{
			return Task.Delay(millisecondsDelay, cancellationToken);
		}

		public static Task Run(Action action)
		{
			return Task.Run(action);
		}

		public static Task<T> Run<T>(Func<T> function)
		{
			return Task.Run(function);
		}

		/// <summary>
		/// Runs the action with its state on the default scheduler, as <see cref="Task.Run(Action)"/> does for an action without state.
		/// </summary>
		public static Task Run(Action<object> action, object state)
		{
			return Task.Factory.StartNew(action, state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
		}

		/// <summary>
		/// Begin half of the APM pattern: runs the function on the thread pool; the returned task is the <see cref="IAsyncResult"/>,
		/// carries the state, and the callback gets it when the function ends. <see cref="EndAsync{T}"/> is the End half.
		/// </summary>
		public static IAsyncResult RunAsync<T>(Func<T> function, AsyncCallback callback, object state)
		{
			var tcs = new TaskCompletionSource<T>(state);
			Task.Run(function).ContinueWith(t =>
			{
				if (t.IsFaulted)
					tcs.TrySetException(t.Exception.InnerExceptions);
				else if (t.IsCanceled)
					tcs.TrySetCanceled();
				else
					tcs.TrySetResult(t.Result);

				callback?.Invoke(tcs.Task);
			}, TaskScheduler.Default);
			return tcs.Task;
		}

		/// <summary>
		/// End half of the APM pattern started by <see cref="RunAsync{T}"/>: waits for the result and throws the original exception.
		/// </summary>
		public static T EndAsync<T>(IAsyncResult asyncResult)
		{
			if (asyncResult == null)
				throw new ArgumentNullException("asyncResult");

			var task = asyncResult as Task<T>;
			if (task == null)
				throw new ArgumentException("The IAsyncResult was not returned by the matching Begin method.", "asyncResult");

			return task.GetAwaiter().GetResult();
		}

		/// <summary>
		/// Wraps a Begin/End pair into a task.
		/// </summary>
		public static Task<T> FromAPM<T>(Func<AsyncCallback, IAsyncResult> beginMethod, Func<IAsyncResult, T> endMethod)
		{
			return Task<T>.Factory.FromAsync((callback, state) => beginMethod(callback), endMethod, null);
		}
	}
}
