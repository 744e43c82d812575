/*
 * Extends the base task with a body that produces a value, and with a stored result. A constructor
 * records either an mrdfz delegate, or a kgbsq delegate plus state. When Start or a finished
 * antecedent schedules the task, the overridden ScheduleExecution hands ExecuteFunctionCallback to
 * kugmg.jpokz, and ExecuteFunction runs the body and ends the task through TrySetResult or
 * TrySetException. Result blocks through Wait, so it rethrows a fault or a cancellation before any
 * value is returned. ContinueWith wraps the callback in a closure task that the base class starts
 * once this task is final.
 */
using swhhl;
using System;
using System.Threading;
using System.Threading.Tasks;
namespace swhhl
{
	internal class CompatTask<TResult> : CompatTask
	{
		private TResult result;
		private mrdfz<TResult> function;
		private kgbsq<object, TResult> functionWithState;
		public TResult Result
		{
			get
			{
				// Wait throws the stored ygwpe for a Faulted task and a ygwpe wrapping
				// CompatTaskCanceledException for a Canceled one, so the field is read only after
				// the task is final without either.
				Wait();
				return result;
			}
		}
		public CompatTask(mrdfz<TResult> function) : base(TaskStatus.Created)
		{
			InitFunction(function);
		}
		public CompatTask(kgbsq<object, TResult> function, object state) : base(TaskStatus.Created)
		{
			InitFunctionWithState(function, state);
		}
		/// <summary>
		/// Used by the completion source. No body is set, so ScheduleExecution queues nothing and
		/// the task ends only through the TrySet methods.
		/// </summary>
		internal CompatTask(TaskStatus initialStatus) : base(initialStatus)
		{
		}
		internal CompatTask(object state, TaskStatus initialStatus) : base(state, initialStatus)
		{
		}
		public CompatTask ContinueWith(Action<CompatTask<TResult>> continuation)
		{
			ResultContinuationClosure closure = new ResultContinuationClosure()
			{
				task = this,
				continuation = continuation
			};
			if (closure.continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			// The new task is still Created, so AddContinuation can either start it at once or
			// park it as WaitingForActivation.
			CompatTask task = new CompatTask(new gjscr(closure.Invoke));
			AddContinuation(task);
			return task;
		}
		public CompatTask ContinueWith(Action<CompatTask<TResult>> continuation, etynq scheduler)
		{
			if (scheduler == null)
			{
				throw new ArgumentNullException("scheduler");
			}
			return ContinueWith(continuation);
		}
		public CompatTask<TNewResult> ContinueWith<TNewResult>(kgbsq<CompatTask<TResult>, TNewResult> continuation)
		{
			ResultContinuationWithResultClosure<TNewResult> closure = new ResultContinuationWithResultClosure<TNewResult>()
			{
				task = this,
				continuation = continuation
			};
			if (closure.continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			CompatTask<TNewResult> task = new CompatTask<TNewResult>(new mrdfz<TNewResult>(closure.Invoke));
			AddContinuation(task);
			return task;
		}
		public CompatTask<TNewResult> ContinueWith<TNewResult>(kgbsq<CompatTask<TResult>, TNewResult> continuation, etynq scheduler)
		{
			if (scheduler == null)
			{
				throw new ArgumentNullException("scheduler");
			}
			return ContinueWith<TNewResult>(continuation);
		}
		internal bool TrySetResult(TResult value, bool throwOnFailure)
		{
			// SetResultCallback writes the value inside TrySetStatus's lock, in the same step as
			// the move to RanToCompletion, so a reader that sees the final status also sees the
			// value. The call fails, or throws when throwOnFailure is set, if the task is already
			// final.
			return TrySetStatus<TResult>(TaskStatus.RanToCompletion, SetResultCallback, null, null, value, throwOnFailure);
		}
		protected override void ScheduleExecution()
		{
			// Only a task built with a body is queued; one without a body stays waiting until a
			// TrySet call ends it.
			if (function != null || functionWithState != null)
			{
				kugmg.jpokz(ExecuteFunctionCallback, this);
			}
		}
		private void InitFunction(mrdfz<TResult> function)
		{
			if (function == null)
			{
				throw new ArgumentNullException("func");
			}
			this.function = function;
			// AsyncState is cleared because this form takes no state; ExecuteFunction uses Kind to
			// choose which field to call.
			AsyncState = null;
			Kind = TaskKind.Function;
		}
		private void InitFunctionWithState(kgbsq<object, TResult> function, object state)
		{
			if (function == null)
			{
				throw new ArgumentNullException("func");
			}
			functionWithState = function;
			AsyncState = state;
			Kind = TaskKind.FunctionWithState;
		}
		/// <summary>
		/// SetRunning throws InvalidOperationException if the task is already Running or final. An
		/// exception from the body becomes a Faulted task instead of escaping.
		/// </summary>
		private static void ExecuteFunction(object state)
		{
			CompatTask<TResult> task = state as CompatTask<TResult>;
			task.SetRunning();
			TResult value;
			try
			{
				if (task.Kind == TaskKind.Function)
				{
					value = task.function();
				}
				else
				{
					value = task.functionWithState(task.AsyncState);
				}
			}
			catch (Exception ex)
			{
				task.TrySetException(ex, true);
				return;
			}
			// This call stays outside the try, so a failed status change throws
			// InvalidOperationException instead of being recorded as the body's fault.
			task.TrySetResult(value, true);
		}
		private static readonly WaitCallback ExecuteFunctionCallback = new WaitCallback(CompatTask<TResult>.ExecuteFunction);
		/// <summary>
		/// Static, so one delegate serves every task of this TResult; TrySetStatus calls it while
		/// holding the lock.
		/// </summary>
		private static readonly jfwwb<CompatTask, TResult> SetResultCallback = new jfwwb<CompatTask, TResult>(delegate(CompatTask task, TResult value)
		{
			((CompatTask<TResult>)task).result = value;
		});
		/// <summary>
		/// Binds this task to the callback so that the continuation's parameterless body can pass
		/// the antecedent in.
		/// </summary>
		private sealed class ResultContinuationClosure
		{
			public Action<CompatTask<TResult>> continuation;
			public CompatTask<TResult> task;
			internal void Invoke()
			{
				continuation(task);
			}
		}
		private sealed class ResultContinuationWithResultClosure<TNewResult>
		{
			public kgbsq<CompatTask<TResult>, TNewResult> continuation;
			public CompatTask<TResult> task;
			internal TNewResult Invoke()
			{
				return continuation(task);
			}
		}
	}
}
