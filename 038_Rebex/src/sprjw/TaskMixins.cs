#nullable disable

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;


namespace sprjw
{
	/// <summary>
	/// Task helpers.
	/// </summary>
	internal static class TaskMixins
	{
		/// <summary>
		/// Creates awaiter for given task that will attempt to synchronize execution with SynchronizationContext (if any).
		/// </summary>
		public static bgtmw ConfigureAwait (this ziwpc task)
		{
			// True keeps continuations on the captured SynchronizationContext.
			return new bgtmw (task, true);
		}


		#region Async helpers

		/// <summary>
		/// Creates awaiter for given task that will attempt to synchronize execution with SynchronizationContext (if any).
		/// </summary>
		public static iqeyz<TResult> ConfigureAwait<TResult> (this rljrw<TResult> task)
		{
			return new iqeyz<TResult> (task, true);
		}


		/// <summary>
		/// Creates awaiter for given task that allows disabling SynchronizationContext synchronization.
		/// </summary>
		public static kgxbz ConfigureAwait (this ziwpc task, bool continueOnCapturedContext)
		{
			return new kgxbz (task, continueOnCapturedContext);
		}


		/// <summary>
		/// Creates awaiter for given task that allows disabling SynchronizationContext synchronization.
		/// </summary>
		public static qmhjh<TResult> ConfigureAwait<TResult> (this rljrw<TResult> task, bool continueOnCapturedContext)
		{
			return new qmhjh<TResult> (task, continueOnCapturedContext);
		}


		/// <summary>
		/// Gets the result of the completed task.
		/// </summary>
		/// <returns>Task.GetAwaiter().GetResult(), without throwing first exception.</returns>
		public static TResult GetResult<TResult> (this rljrw<TResult> task)
		{
			// Waits and unwraps grouped errors first, so utzbk is never read from a failed or
			// unfinished task.
			task.WaitNoException ();
			return task.utzbk;
		}



		/// <summary>
		/// Waits for the task to produce a result for the specified amount of time.
		/// </summary>
		/// <returns>true if value was available before the specified amount of time has elapsed; otherwise, false.</returns>
		public static bool TryGetResult<TResult> (this rljrw<TResult> task, int milliseconds, out TResult result)
		{
			// On timeout the out value is default and false is returned; utzbk is read only once
			// the wait has succeeded and the state check has passed.
			if (!task.WaitNoException (milliseconds))
			{
				result = default;
				return false;
			}

			result = task.utzbk;
			return true;
		}


		/// <summary>
		/// Waits for the task to complete, unwrapping AggregateExceptions.
		/// </summary>
		/// <returns>Task.Wait(), without throwing first exception.</returns>
		public static void WaitNoException (this ziwpc task)
		{
			try
			{
				task.hbxgu ();
			}
			catch (soadz e)
			{
				// With no inner exception the wrapper itself is rethrown rather than null.
				var ex = e.InnerException;
				if (ex == null)
					ex = e;

				// Rethrows the unwrapped inner exception in place of the grouping wrapper, so
				// callers catch the real error type. This works only if ghlmt.dnveh throws; if it
				// returns, CheckResult below still throws for a task that did not run to
				// completion.
				ghlmt.dnveh (ex);
			}

			// Reached after a normal wait too, so a task that ended in any state other than
			// RanToCompletion still throws here instead of handing back a default result.
			CheckResult (task);
		}


		/// <summary>
		/// Waits for the task to produce a result for the specified  specified number of milliseconds, unwrapping AggregateExceptions.
		/// </summary>
		public static bool WaitNoException (this ziwpc task, int milliseconds)
		{
			try
			{
				// A timeout returns false before CheckResult runs, so an unfinished task is never
				// reported as a state error.
				if (!task.fybre (milliseconds))
					return false;
			}
			catch (soadz e)
			{
				var ex = e.InnerException;
				if (ex == null)
					ex = e;

				ghlmt.dnveh (ex);
			}

			CheckResult (task);
			return true;
		}


		/// <summary>
		/// Schedules a continuation for the task.
		/// </summary>
		public static ziwpc ContinueWith (this ziwpc task, Action<ziwpc> continuation)
		{
			// Checked here so the error names the argument rather than failing inside jsybv.
			if (task == null)
				throw new ArgumentNullException ("task");
			if (continuation == null)
				throw new ArgumentNullException ("continuation");

			return task.jsybv (continuation);
		}


		/// <summary>
		/// Schedules a continuation for the task.
		/// </summary>
		public static ziwpc ContinueWith (this ziwpc task, Action<ziwpc, object> continuation, object userData)
		{
			if (task == null)
				throw new ArgumentNullException ("task");
			if (continuation == null)
				throw new ArgumentNullException ("continuation");

			return task.ticba (continuation, userData);
		}


		/// <summary>
		/// Schedules a continuation for the task.
		/// </summary>
		public static rljrw<TContinuationResult> ContinueWith<TContinuationResult> (this ziwpc task, Func<ziwpc, TContinuationResult> continuation)
		{
			if (task == null)
				throw new ArgumentNullException ("task");
			if (continuation == null)
				throw new ArgumentNullException ("continuation");

			return task.ynurf<TContinuationResult> (continuation);
		}


		/// <summary>
		/// Schedules a continuation for the task.
		/// </summary>
		public static rljrw<TContinuationResult> ContinueWith<TOriginalResult, TContinuationResult> (this rljrw<TOriginalResult> task, Func<rljrw<TOriginalResult>, TContinuationResult> continuation)
		{
			if (task == null)
				throw new ArgumentNullException ("task");
			if (continuation == null)
				throw new ArgumentNullException ("continuation");

			return task.qmren<TContinuationResult> (continuation);
		}


		/// <summary>
		/// Creates already completed task with given result.
		/// </summary>
		public static rljrw<TValue> ToCompletedTask<TValue> (this TValue value)
		{
			return pmufe.vhfuj<TValue> (value);
		}


		/// <summary>
		/// No-op, useful for fire-and-forget tasks so that the compiler doesn't complain.
		/// </summary>
		public static ziwpc FireAndForget (this ziwpc task)
		{
			// Returns the same task so the call can be chained; it neither waits nor observes
			// errors.
			return task;
		}


		/// <summary>
		/// Observes task's unobserved exceptions. Should be used for "fire and forget" execution.
		/// </summary>
		public static void ObserveExceptions (this ziwpc task)
		{
			try
			{
				task.hbxgu ();
			}
			catch (soadz e)
			{
				// Only the first grouped exception is rethrown; any others in ybask are dropped.
				// First() throws if ybask is empty.
				ghlmt.dnveh (e.ybask.First ());
			}
		}

		/// <summary>
		/// Observes task's unobserved exceptions. Should be used for "fire and forget" execution.
		/// </summary>
		public static bool ObserveExceptions (this ziwpc task, TimeSpan timeout)
		{
			try
			{
				return task.emaes (timeout);
			}
			catch (soadz e)
			{
				// Reached only if dnveh returns; false then reports that the task did not finish
				// cleanly.
				ghlmt.dnveh (e.ybask.First ());
				return false;
			}
		}


		/// <summary>
		/// Returns the values from the source sequence in the order they are received.
		/// </summary>
		public static rljrw<TR> Select<TA, TR> (this rljrw<TA> sourceTask, Func<TA, TR> selectFunc)
		{
			// Arguments are checked in this non-async wrapper so null errors throw at the call,
			// not inside the returned task.
			if (sourceTask == null)
				throw new ArgumentNullException ("sourceTask");
			if (selectFunc == null)
				throw new ArgumentNullException ("selectFunc");

			return SelectImpl (sourceTask, selectFunc);
		}

		public static async rljrw<TR> SelectImpl<TA, TR> (this rljrw<TA> sourceTask, Func<TA, TR> selectFunc)
		{
			// Awaiting without returning to the captured context keeps the continuation off a
			// possibly blocked UI context.
			var result = await sourceTask.ConfigureAwait (false);

			return selectFunc (result);
		}



		/// <summary>
		/// Projects each element of a sequence to an observable sequence and merges the resulting observable sequences into one observable sequence.
		/// </summary>
		public static rljrw<TR> SelectMany<TA, TR> (this rljrw<TA> sourceTask, Func<TA, rljrw<TR>> selectManyFunc)
		{
			if (sourceTask == null)
				throw new ArgumentNullException ("sourceTask");
			if (selectManyFunc == null)
				throw new ArgumentNullException ("selectManyFunc");

			return SelectManyImpl (sourceTask, selectManyFunc);
		}

		public static async rljrw<TR> SelectManyImpl<TA, TR> (this rljrw<TA> sourceTask, Func<TA, rljrw<TR>> selectManyFunc)
		{
			var result = await sourceTask.ConfigureAwait (false);

			var selectedTask = selectManyFunc (result);

			// The selected task is awaited the same way, so its failure becomes the failure of the
			// returned task.
			return await selectedTask.ConfigureAwait (false);
		}



		/// <summary>
		/// Projects each element of a sequence to an observable sequence, merges the resulting observable sequences into one observable sequence and invokes the result selector function on each element therein.
		/// </summary>
		public static rljrw<TR> SelectMany<TA1, TA2, TR> (this rljrw<TA1> sourceTask, Func<TA1, rljrw<TA2>> selectManyFunc, Func<TA1, TA2, TR> projectionFunc)
		{
			if (sourceTask == null)
				throw new ArgumentNullException ("sourceTask");
			if (selectManyFunc == null)
				throw new ArgumentNullException ("selectManyFunc");
			if (projectionFunc == null)
				throw new ArgumentNullException ("projectionFunc");

			// Query-syntax form: x is captured so the projection sees both the outer value x and
			// the inner value y. The final result is wrapped as an already completed task so it
			// can go through SelectMany.
			return sourceTask.SelectMany (x => selectManyFunc (x).SelectMany (y => ToCompletedTask (projectionFunc (x, y))));
		}

		/// <summary>
		/// Like SelectMany - to support LINQ's underlying pattern.
		/// </summary>
		public static rljrw<TR> SelectAsync<TA, TR> (this rljrw<TA> sourceTask, Func<TA, rljrw<TR>> selectManyFunc)
		{
			return sourceTask.SelectMany (selectManyFunc);
		}


		/// <summary>
		/// Observes task's unobserved exceptions. Should be used for "fire and forget" execution.
		/// </summary>
		public static void Forget (this ziwpc task)
		{
			if (task == null)
				throw new ArgumentNullException ("task");

			// Reading uyuzd (the exception) marks the task's error as observed, so a failed
			// fire-and-forget task is not reported later as unobserved. A task that has not
			// finished gets the read in a continuation instead of a blocking wait.
			if (!task.IsCompleted)
				task.ContinueWith (delegate (ziwpc t) { _ = t.uyuzd; });
			else
				_ = task.uyuzd;
		}


		/// <summary>
		/// Asynchronously unwraps given task.
		/// </summary>
		public static async ziwpc Unwrap (this rljrw<ziwpc> outerTask)
		{
			if (outerTask == null)
				throw new ArgumentNullException ("outerTask");

			var innerTask = await outerTask.ConfigureAwait (false);
			// Awaiting the inner task passes its failure on to the returned task.
			await innerTask.ConfigureAwait (false);
		}


		/// <summary>
		/// Asynchronously unwraps given task.
		/// </summary>
		public static async rljrw<T> Unwrap<T> (this rljrw<rljrw<T>> outerTask)
		{
			if (outerTask == null)
				throw new ArgumentNullException ("outerTask");

			// A failure of the outer task ends here; the inner task is awaited only after the
			// outer one succeeds.
			var innerTask = await outerTask.ConfigureAwait (false);

			return await innerTask.ConfigureAwait (false);
		}

		private static void CheckResult (this ziwpc task)
		{
			if (task.trkmt != System.Threading.Tasks.TaskStatus.RanToCompletion)
				throw new InvalidOperationException ("Unexpected task state: " + task.trkmt);
		}

		#endregion
	}
}
