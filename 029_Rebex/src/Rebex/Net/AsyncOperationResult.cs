/*
 * Serves as its own awaiter, since GetAwaiter returns this object. The first TrySet call records a
 * value, an exception or a jyqcu cancellation, and SignalCompletion then swaps the continuation
 * slot to CompletedMarker and runs any action registered earlier. RegisterContinuation handles the
 * opposite order by running the action inline. Reset restores the empty xexed.vgybo slot and
 * clears the outcome so the object can be awaited again.
 */
using System;
using System.Threading;

namespace Rebex.Net
{
	internal class AsyncOperationResult<T> : kkljv
	{	
		private const string NotAvailableMessage = "AsyncOperationResult is not available.";

		private gjscr continuation;

		private Exception exception;

		private bool completed;

		private T result;

		private static readonly gjscr CompletedMarker = () => { };

		public AsyncOperationResult()
		{
			Reset();
		}

		/// <summary>
		/// Reads the continuation slot rather than completed, so it turns true only after
		/// SignalCompletion has stored the marker.
		/// </summary>
		public bool IsCompleted => ReferenceEquals(continuation, CompletedMarker);

		public T GetResult()
		{
			if (!completed)
			{
				throw new InvalidOperationException("AsyncOperationResult is not available.");
			}

			if (exception != null)
			{
				lvwox.vrmmz(exception);
			}

			return result;
		}

		public AsyncOperationResult<T> GetAwaiter()
		{
			return this;
		}

		public void OnCompleted(gjscr action)
		{
			RegisterContinuation(action);
		}

		[System.Security.Permissions.SecurityPermissionAttribute(
			System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		public void UnsafeOnCompleted(gjscr action)
		{
			RegisterContinuation(action);
		}

		public bool TrySetResult(T value)
		{
			if (completed)
			{
				return false;
			}
			result = value;
			completed = true;
			SignalCompletion();
			return true;
		}

		public bool TrySetException(Exception error)
		{
			if (completed)
			{
				return false;
			}
			exception = error;
			completed = true;
			SignalCompletion();
			return true;
		}

		public bool TrySetCanceled()
		{
			if (completed)
			{
				return false;
			}
			exception = new jyqcu();
			completed = true;
			SignalCompletion();
			return true;
		}

		public void Reset()
		{
			result = default;
			exception = null;
			continuation = xexed.vgybo;
			completed = false;
		}

		private void RegisterContinuation(gjscr action)
		{
			if (ReferenceEquals(continuation, CompletedMarker))
			{
				action();
				return;
			}

			// The swap succeeds only from the empty vgybo slot; getting CompletedMarker back means
			// completion came first, so the action runs here at once.
			if (ReferenceEquals(Interlocked.CompareExchange(ref continuation, action,
			  xexed.vgybo), CompletedMarker))
			{
				action();
			}
		}

		private void SignalCompletion()
		{
			gjscr action = continuation;
			if (ReferenceEquals(action, CompletedMarker))
			{
				return;
			}

			while (true)
			{
				// Retries until the marker is stored; with nothing registered the slot holds
				// vgybo, the swap returns it and no action runs.
				gjscr action2 = Interlocked.CompareExchange(ref continuation, CompletedMarker, action);
				if (ReferenceEquals(action2, action))
				{
					if (!ReferenceEquals(action2, CompletedMarker) && !ReferenceEquals(action2, xexed.vgybo))
					{
						action();
					}

					break;
				}

				action = action2;
			}
		}
	}
}
