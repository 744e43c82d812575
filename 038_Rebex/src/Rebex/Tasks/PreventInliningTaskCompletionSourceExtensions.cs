/*
 * Copies the final state of a completed Task onto a PreventInliningTaskCompletionSource, so
 * forwarded outcomes also go through the selected strategy.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Tasks
{
	internal static class PreventInliningTaskCompletionSourceExtensions
	{
		/// <summary>
		/// Throws ArgumentException while sourceTask is still running. A faulted task copies all
		/// inner exceptions, a canceled one cancels, and otherwise Result is cast to TR. Every path
		/// uses Try* calls, so an already completed source is left unchanged without an exception.
		/// </summary>
		public static void TryCompleteFromTask<TR, TRR>(this PreventInliningTaskCompletionSource<TR> source, Task<TRR> sourceTask)
			where TRR : TR
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (sourceTask == null)
				throw new ArgumentNullException("sourceTask");
			if (!sourceTask.IsCompleted)
				throw new ArgumentException("sourceTask");

			if (tryCompleteExceptionalFromTask(source, sourceTask))
				return;

			source.TrySetResult((TR)sourceTask.Result);
		}

		/// <summary>
		/// Result-less overload: a task that ran to completion sets default(TR), for example null
		/// for reference types or 0 for int.
		/// </summary>
		public static void TryCompleteFromTask<TR>(this PreventInliningTaskCompletionSource<TR> source, Task sourceTask)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (sourceTask == null)
				throw new ArgumentNullException("sourceTask");
			if (!sourceTask.IsCompleted)
				throw new ArgumentException("sourceTask");

			if (tryCompleteExceptionalFromTask(source, sourceTask))
				return;

			source.TrySetResult(default(TR));
		}

		/// <summary>
		/// Returns true when the task faulted or was canceled, even if the source was already
		/// complete and the Try* call changed nothing.
		/// </summary>
		private static bool tryCompleteExceptionalFromTask<TR>(this PreventInliningTaskCompletionSource<TR> source, Task sourceTask)
		{
			if (sourceTask.IsFaulted)
				source.TrySetException(sourceTask.Exception.InnerExceptions);
			else if (sourceTask.IsCanceled)
				source.TrySetCanceled();
			else
				return false;

			return true;
		}
	}
}
