/*
 * Completes a TaskCompletionSource on a thread-pool thread while the calling thread blocks until
 * the task is finished, so continuations that run synchronously at completion execute on the pool
 * thread rather than inline in the caller. Each *NoTaskInlining method rents a pooled
 * TcsWaitCallbackData describing one operation and hands it to runAndWait. runAndWait counts
 * concurrent calls per Task.Id in _activeTasksIds, so only the first call for a pending task
 * queues the work and reports success. The TryCompleteFromTask helpers copy a finished task's
 * outcome onto a TaskCompletionSource with ordinary TrySet* calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Diagnostics;
using Rebex.Utils;
using Rebex.Utils.Pool;

namespace Rebex.Tasks
{
	[DebuggerStepThrough]
	internal static class TaskCompletionSourceExtensions
	{
		#region Constants and Fields

		/// <summary>
		/// Message of the InvalidOperationException that runAndWait throws for Set* variants when
		/// this call did not perform the completion.
		/// </summary>
		public const string ALREADY_COMPLETED_NET_TASK_ERROR = "An attempt was made to transition a task to a final state when it had already completed.";

		//The TaskCompletionSource completion has to be check after calling of the wait-method for TaskCompletionSource object
		//because we want to know is TaskCompletionSource object accessible after exiting from the method. 
		//However, there are cases when wait-method returns false but calling of "TrySetExceptionNoInlineTask" is successful. 
		//This happens when a TaskCompletionSource object is accessed from multiple threads (wait-method is accessed from target thread but calling
		//of "TrySetExceptionNoInlineTask" method is executed by another thread).
		//To prevent this false situations where a result of wait-method loss meaning we use the cache for Task reference
		//which count the Task completion setters calling.
		private static readonly ConcurrentDictionary<int, int> _activeTasksIds = new ConcurrentDictionary<int, int>();

		/// <summary>
		/// Count value that marks the first in-progress call for a Task.Id; runAndWait treats only
		/// the call that sees this value as the initiator.
		/// </summary>
		private const Int32 FIRST_TCS_REF = 1;

		#region Update delegates options

		/// <summary>
		/// Used by AddOrUpdate when the id is absent: the first caller stores 1.
		/// </summary>
		private static readonly Func<int, int> AddTaskRefHelper = _ => FIRST_TCS_REF;
		/// <summary>
		/// Used when the id is present: returns the stored count plus one, so a second concurrent
		/// caller sees 2 and is not the initiator.
		/// </summary>
		private static readonly Func<int, int, int> UpdateTaskRefHelper = (_, currentTcsRef) => ++currentTcsRef;
		
		#endregion
		#region Private type TcsWaitCallbackData
		/// <summary>
		/// Thread-pool entry point; the state object is a TcsWaitCallbackData, and the bool from
		/// Execute is discarded because runAndWait's result comes from the reference count.
		/// </summary>
		private static readonly WaitCallback tcsWaitCallback =
			tcsAction => ((TcsWaitCallbackData)tcsAction).Execute();
		#endregion
		#endregion
		#region CompletionSource non inline wait options

		/// <summary>
		/// Returns true only when this call scheduled the completion of a pending task. Returns
		/// false if the task was already complete or another call for the same task was in
		/// progress.
		/// </summary>
		public static bool TrySetResultNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource, T result)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateTrySetResultData(taskCompletionSource, result);

			return runAndWait(tcsData, isExceptionalSetFunc: false);
		}

		/// <summary>
		/// Passes isExceptionalSetFunc as true, so runAndWait throws InvalidOperationException
		/// instead of returning false when this call did not complete the task; the other Set*
		/// variants do the same.
		/// </summary>
		public static void SetResultNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource, T result)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateSetResultData(taskCompletionSource, result);

			runAndWait(tcsData, isExceptionalSetFunc: true);
		}

		public static bool TrySetExceptionNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource, Exception exception)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateTrySetExceptionData(taskCompletionSource, exception);

			return runAndWait(tcsData, isExceptionalSetFunc: false);
		}

		public static void SetExceptionNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource, Exception exception)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateSetExceptionData(taskCompletionSource, exception);

			runAndWait(tcsData, isExceptionalSetFunc: true);
		}

		public static bool TrySetExceptionNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource, IEnumerable<Exception> exceptions)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateTrySetExceptionData(taskCompletionSource, exceptions);

			return runAndWait(tcsData, isExceptionalSetFunc: false);
		}

		public static void SetExceptionNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource, IEnumerable<Exception> exceptions)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateSetExceptionData(taskCompletionSource, exceptions);

			runAndWait(tcsData, isExceptionalSetFunc: true);
		}

		public static bool TrySetCanceledNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateTrySetCanceledData(taskCompletionSource);

			return runAndWait(tcsData, isExceptionalSetFunc: false);
		}

		public static void SetCanceledNoTaskInlining<T>(this TaskCompletionSource<T> taskCompletionSource)
		{
			if (taskCompletionSource == null)
				throw new ArgumentNullException("taskCompletionSource");

			var tcsData = TcsWaitCallbackData<T>.CreateSetCanceledData(taskCompletionSource);

			runAndWait(tcsData, isExceptionalSetFunc: true);
		}
		#endregion
		#region TCS source task completion extensions

		/// <summary>
		/// Copies the outcome of a finished sourceTask with the plain TrySet* methods, so
		/// continuations may run inline on this thread; an unfinished sourceTask causes
		/// ArgumentException. The cast to TR is valid because of the TRR : TR constraint.
		/// </summary>
		public static void TryCompleteFromTask<TR, TRR>(this TaskCompletionSource<TR> tcs, Task<TRR> sourceTask)
			where TRR : TR
		{
			if (tcs == null)
				throw new ArgumentNullException("tcs");
			if (sourceTask == null)
				throw new ArgumentNullException("sourceTask");
			if (!sourceTask.IsCompleted)
				throw new ArgumentException("sourceTask");

			if (tryCompleteExceptionalFromTask(tcs, sourceTask))
				return;

			tcs.TrySetResult((TR)sourceTask.Result);
		}

		/// <summary>
		/// Result-less variant: a task that ran to completion sets default(TR).
		/// </summary>
		public static void TryCompleteFromTask<TR>(this TaskCompletionSource<TR> tcs, Task sourceTask)
		{
			if (tcs == null)
				throw new ArgumentNullException("tcs");
			if (sourceTask == null)
				throw new ArgumentNullException("sourceTask");
			if (!sourceTask.IsCompleted)
				throw new ArgumentException("sourceTask");

			if (tryCompleteExceptionalFromTask(tcs, sourceTask))
				return;

			tcs.TrySetResult(default(TR));
		}

		/// <summary>
		/// Faulted is checked before canceled. InnerExceptions is passed so the target receives the
		/// original exceptions rather than the wrapping AggregateException. Returns true whenever
		/// one of these branches ran, whatever the TrySet* call returned.
		/// </summary>
		private static bool tryCompleteExceptionalFromTask<TR>(this TaskCompletionSource<TR> tcs, Task sourceTask)
		{
			if (sourceTask.IsFaulted)
				tcs.TrySetException(sourceTask.Exception.InnerExceptions);
			else if (sourceTask.IsCanceled)
				tcs.TrySetCanceled();
			else
				return false;

			return true;
		}
		#endregion
		#region non inline wait private members
		#region TcsWaitCallbackData

		/// <summary>
		/// Non-generic base, so the WaitCallback can call Execute without knowing T; the static
		/// Create* factories fill a pooled TcsWaitCallbackData&lt;T&gt; with one operation.
		/// </summary>
		private abstract class TcsWaitCallbackData
		{
			protected const Int32 DEFAULT_POOL_SIZE = 10;

			/// <summary>
			/// Invalid is the value set by Reset, and Execute throws InvalidOperationException for
			/// it, so running an instance that was reset and not refilled fails.
			/// </summary>
			public enum TcsOperationType
			{
				Invalid = 0,

				TrySetResult,
				SetResult,

				TrySetException,
				SetException,
				TrySetExceptions,
				SetExceptions,

				TrySetCanceled,
				SetCanceled
			}

			/// <summary>
			/// Performs the stored operation on Tcs; returns the TrySet* result for Try operations
			/// and false for Set operations.
			/// </summary>
			public abstract bool Execute();

			public abstract void Reset();

			public abstract void Release();

			#region New data instance creation options

			/// <summary>
			/// Each Create* method rents an instance with Tcs already set, then stores only the
			/// payload its operation needs; the other payload fields keep the values left by Reset.
			/// </summary>
			public static TcsWaitCallbackData<T> CreateTrySetResultData<T>(TaskCompletionSource<T> tcs, T result)
			{
				var data = rentWaitCallback(tcs);

				data.Result = result;
				data.OperationType = TcsOperationType.TrySetResult;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateSetResultData<T>(TaskCompletionSource<T> tcs, T result)
			{
				var data = rentWaitCallback(tcs);

				data.Result = result;
				data.OperationType = TcsOperationType.SetResult;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateTrySetExceptionData<T>(TaskCompletionSource<T> tcs, Exception exception)
			{
				var data = rentWaitCallback(tcs);

				data.Exception = exception;
				data.OperationType = TcsOperationType.TrySetException;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateSetExceptionData<T>(TaskCompletionSource<T> tcs, Exception exception)
			{
				var data = rentWaitCallback(tcs);

				data.Exception = exception;
				data.OperationType = TcsOperationType.SetException;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateTrySetExceptionData<T>(TaskCompletionSource<T> tcs, IEnumerable<Exception> exceptions)
			{
				var data = rentWaitCallback(tcs);

				data.Exceptions = exceptions;
				data.OperationType = TcsOperationType.TrySetExceptions;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateSetExceptionData<T>(TaskCompletionSource<T> tcs, IEnumerable<Exception> exceptions)
			{
				var data = rentWaitCallback(tcs);

				data.Exceptions = exceptions;
				data.OperationType = TcsOperationType.SetExceptions;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateTrySetCanceledData<T>(TaskCompletionSource<T> tcs)
			{
				var data = rentWaitCallback(tcs);

				data.OperationType = TcsOperationType.TrySetCanceled;
				return data;
			}

			public static TcsWaitCallbackData<T> CreateSetCanceledData<T>(TaskCompletionSource<T> tcs)
			{
				var data = rentWaitCallback(tcs);

				data.OperationType = TcsOperationType.SetCanceled;
				return data;
			}
			#endregion
			#region Private members

			/// <summary>
			/// Rents from the pool of the matching closed type, so each T has its own pool.
			/// </summary>
			private static TcsWaitCallbackData<T> rentWaitCallback<T>(TaskCompletionSource<T> tcs)
			{
				var data = TcsWaitCallbackData<T>.ObjectPool.Rent();
				data.Tcs = tcs;
				return data;
			} 
			#endregion
		}

		private class TcsWaitCallbackData<T> : TcsWaitCallbackData
		{
			/// <summary>
			/// Static per closed generic type; built with DEFAULT_POOL_SIZE, a factory for new
			/// instances and a delegate that calls Reset.
			/// </summary>
			private static DefaultPool<TcsWaitCallbackData<T>> _objectPool =
				new DefaultPool<TcsWaitCallbackData<T>>(
						DEFAULT_POOL_SIZE,
						() => new TcsWaitCallbackData<T>(),
						data => data.Reset(),
						_ => { })
				;

			public TaskCompletionSource<T> Tcs { get; set; }

			public T Result { get; set; }

			public TcsOperationType OperationType { get; set; }

			public static DefaultPool<TcsWaitCallbackData<T>> ObjectPool  { get { return TcsWaitCallbackData<T>._objectPool; } }

			public Exception Exception { get; set; }

			public IEnumerable<Exception> Exceptions { get; set; }

			/// <summary>
			/// Successful Set operations break out of the switch and return false. Set* on an
			/// already completed Tcs throws InvalidOperationException from TaskCompletionSource, on
			/// the thread running Execute.
			/// </summary>
			public override bool Execute()
			{
				switch (OperationType)
				{
					case TcsOperationType.TrySetResult:
						return Tcs.TrySetResult(Result);

					case TcsOperationType.SetResult:
						Tcs.SetResult(Result);
						break;

					case TcsOperationType.TrySetException:
						return Tcs.TrySetException(Exception);

					case TcsOperationType.SetException:
						Tcs.SetException(Exception);
						break;

					case TcsOperationType.TrySetExceptions:
						return Tcs.TrySetException(Exceptions);

					case TcsOperationType.SetExceptions:
						Tcs.SetException(Exceptions);
						break;

					case TcsOperationType.TrySetCanceled:
						return Tcs.TrySetCanceled();

					case TcsOperationType.SetCanceled:
						Tcs.SetCanceled();
						break;

					default:
						throw new InvalidOperationException("Invalid operation.");
					}
				return false;
			}

			/// <summary>
			/// Clears the references to the TaskCompletionSource, result and exceptions, so a
			/// pooled instance keeps none of them alive, and marks the operation Invalid.
			/// </summary>
			public override void Reset()
			{
				OperationType = TcsOperationType.Invalid;
				Tcs = null;
				Result = default(T);
				Exception = null;
				Exceptions = null;
			}

			/// <summary>
			/// Hands the instance back to its pool; runAndWait calls this in its finally block, so
			/// the object must not be used after that.
			/// </summary>
			public override void Release()
			{
				TcsWaitCallbackData<T>._objectPool.Return(this);
			}
		}
		#endregion
		#region Common wait methods

		/// <summary>
		/// Returns true when this call was the first for the task's id and the task was still
		/// pending, because only then does it queue Execute. Otherwise it returns false, or throws
		/// InvalidOperationException if isExceptionalSetFunc is true. Example: two threads call
		/// TrySetResultNoTaskInlining on the same pending source; the first gets count 1, queues
		/// the work and returns true, while the second gets 2, only waits and returns false.
		/// </summary>
		private static bool runAndWait<T>(TcsWaitCallbackData<T> waitCallbackData, Boolean isExceptionalSetFunc)
		{
			#region multiple accessing protection

			var taskCompSource = waitCallbackData.Tcs;
			var taskId = taskCompSource.Task.Id;

			// Counts the calls for this id that are in progress; only the initiator removes the id
			// again, in the finally block.
			var refCountOperationStartedByCurrentCall = _activeTasksIds.AddOrUpdate(taskId, AddTaskRefHelper, UpdateTaskRefHelper);
			var thisCallIsInitiator = (refCountOperationStartedByCurrentCall == FIRST_TCS_REF);

			// Decided before queuing, because after Wait the task is always complete and could no
			// longer tell the cases apart. A non-initiator never queues and only waits for the
			// initiator's completion.
			var needWorkerThread = thisCallIsInitiator && !taskCompSource.Task.IsCompleted;
				//meaning btcs.Task.IsCompleted could loss the result of wait-method. 
				//We need to check it befor operation execution

			#endregion

			try
			{
				//If the task is completed, Task.Wait is no-op performed synchronously from the same thread. 
				//Otherwise, a worker thread from the thread pool runs the requested operation which blocks this thread 
				//until the task is completed

				if (needWorkerThread)
					ThreadPoolExt.QueueWorkItem(tcsWaitCallback, waitCallbackData);

				// Blocks until the task is complete, or returns at once if it already is; a
				// faulted or canceled task makes Wait throw AggregateException, which is caught
				// below.
				taskCompSource.Task.Wait();
				
			}
			catch (Exception ex)
			{
				// Exceptions from Wait are swallowed here, so a task that ends faulted or canceled
				// does not make the call itself fail.
				traceError(ex);
			}
			finally
			{
				// Returns the callback data to the pool once the task has completed, whether or
				// not this call queued it.
				waitCallbackData.Release();

				// Only the initiator removes the id, so a later call for the same task starts a
				// fresh count at 1, then finds the task complete and does not queue.
				if (thisCallIsInitiator)
				{
					int ignoredValue;
					_activeTasksIds.TryRemove(taskId, out ignoredValue);
				}
			}

			// needWorkerThread being false means this call scheduled no completion, because the
			// task was already complete or another call owned it.
			if (!needWorkerThread)
			{
				if (isExceptionalSetFunc)
					throw new InvalidOperationException(ALREADY_COMPLETED_NET_TASK_ERROR);

				return false;
			}

			return true; 
		}

		private static void traceError(Exception ex)
		{
		}
		#endregion
		#endregion
	}
}
