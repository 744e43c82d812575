/*
 * Wraps a TaskCompletionSource<T> and routes every completion call through the strategy picked by
 * PreventInliningStrategySelector<T>, so callers do not need to know on which thread completion
 * happens. Exception and cancellation paths read Task.Exception after the transition and pass it
 * to LogException. Reset lets one instance serve a new operation by abandoning the current inner
 * source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Rebex.Diagnostics;

namespace Rebex.Tasks
{
	[DebuggerStepThrough]
	internal class PreventInliningTaskCompletionSource<T>
	{
		private TaskCompletionSource<T> _innerTcs;
		/// <summary>
		/// Captured in the constructor and never changed, so the new inner source created by Reset
		/// keeps the same strategy.
		/// </summary>
		private readonly IPreventInliningStrategy<T> _preventInliningStrategy;

		public static readonly Func<PreventInliningTaskCompletionSource<T>> CreateFunc =
			() => new PreventInliningTaskCompletionSource<T>();

		public PreventInliningTaskCompletionSource()
		{
			_innerTcs = new TaskCompletionSource<T>();
			_preventInliningStrategy = PreventInliningStrategySelector<T>.SelectedStrategy;
		}

		public bool TrySetException(Exception exception)
		{
			var res = _preventInliningStrategy.TrySetException(exception, _innerTcs);
			// Task.Exception is read only when res is true, that is, when this call performed the
			// transition.
			if (res && _innerTcs.Task.Exception != null)
				LogException(_innerTcs.Task.Exception);
			return res;
		}


		public bool TrySetException(IEnumerable<Exception> exceptions)
		{
			var res = _preventInliningStrategy.TrySetException(exceptions, _innerTcs);
			if (res && _innerTcs.Task.Exception != null)
				LogException(_innerTcs.Task.Exception);
			return res;
		}

		public void SetException(Exception exception)
		{
			_preventInliningStrategy.SetException(exception, _innerTcs);
			if (_innerTcs.Task.Exception != null)
				LogException(_innerTcs.Task.Exception);
		}


		public void SetException(IEnumerable<Exception> exceptions)
		{
			_preventInliningStrategy.SetException(exceptions, _innerTcs);
			if (_innerTcs.Task.Exception != null)
				LogException(_innerTcs.Task.Exception);
		}

		public bool TrySetResult(T result)
		{
			return _preventInliningStrategy.TrySetResult(result, _innerTcs);
		}

		public void SetResult(T result)
		{
			_preventInliningStrategy.SetResult(result, _innerTcs);
		}

		public void SetCanceled()
		{
			_preventInliningStrategy.SetCanceled(_innerTcs);
			if (_innerTcs.Task.Exception != null)
				LogException(_innerTcs.Task.Exception);
		}

		public bool TrySetCanceled()
		{
			var res = _preventInliningStrategy.TrySetCanceled(_innerTcs);

			if (res && _innerTcs.Task.Exception != null)
				LogException(_innerTcs.Task.Exception);

			return res;
		}

		/// <summary>
		/// Returns the current inner task; after Reset this is a different task, so callers must
		/// read Task again rather than keep the old reference.
		/// </summary>
		public Task<T> Task
		{
			get { return _innerTcs.Task; }
		}

		public void Reset()
		{
			// A pending task is canceled before being replaced, so anyone awaiting the old Task is
			// released with cancellation instead of waiting forever; a finished task is left as it
			// is.
			if (!_innerTcs.Task.IsCompleted)
				_innerTcs.TrySetCanceled();

			_innerTcs = new TaskCompletionSource<T>();
		}

		internal static void LogException(Exception ex)
		{
		}
	}
}
