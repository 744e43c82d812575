using hyohg = System.Threading.CancellationToken;
using spnbm = System.Threading.CancellationTokenRegistration;
using bcxzt = Rebex.Unit;
namespace idwzl{
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
//
// Summary:
//     Provides helper methods to create, start, delay and combine tasks.
[System.Diagnostics.DebuggerStepThrough ()]
internal static class TaskHelper
{
#region Constants

	public const int InfiniteUserDelay = 0;
	public const int NoRetryUserDelay = 1;

	private static int s_nestedDispatch = 0;
	private static int s_deferredDispatchTasks = 0;

	/// <summary>
	/// A value which means 'infinite time'.
	/// </summary>
	public static readonly TimeSpan InfiniteTimeSpan = new TimeSpan (0, 0, 0, 0, -1);

#endregion

#region Private tasks

	// Task which was already successfully completed.
	private static readonly uasit s_completedTask = FromResult<object> (null);


	// Simple cached tasks.
	private static readonly uybxl<int> s_zeroTask = FromResult (0);
	private static readonly uybxl<bool> s_cachedTrueTask = FromResult (true);
	private static readonly uybxl<bool> s_cachedFalseTask = FromResult (false);


	// Continuation delegates.
	private static readonly Action<object> s_setCanceledAction = state =>
	{
		((jizbl<object>) state).ypodi ();
	};

	/// <summary>
	/// Used by the cancellable Delay to release the registration and timer once the delay task
	/// completes.
	/// </summary>
	private static readonly Action<uasit, object> s_disposeAction = (t, state) =>
	{
		((IDisposable) state).Dispose ();
	};


	// Delegates.
	private static readonly TimerCallback s_setCompletedTimerCallback = state => { ((jizbl<object>) state).wuccu (null); };

	private static readonly Func<uasit, bool> s_isFaultedFunc = t => t.tbmrl;
	/// <summary>
	/// Takes the first inner exception of the task's aggregate, so WhenAll reports one exception
	/// per faulted task.
	/// </summary>
	private static readonly Func<uasit, Exception> s_getExceptionFunc = t => t.pfwxy.InnerException;
	private static readonly Func<uasit, bool> s_isCanceledFunc = t => t.ancjw;
	/// <summary>
	/// Completes the WhenAny result with the finished task itself, not its result, so faults are
	/// not propagated to the result.
	/// </summary>
	private static readonly Action<uasit, object> s_taskSetter = (t, state) => { ((jizbl<uasit>) state).wuccu (t); };
	private static readonly Type s_nonGenericTaskType = typeof (uasit);
	#endregion

	/// <summary>
	/// Deferred dispatch starts enabled before any caller can read the property.
	/// </summary>
	static TaskHelper ()
	{
		UseDeferredDispatch = true;
		Initialize ();
	}

	/// <summary>
	/// Gets or sets a value indicating whether to perform continuation asynchronously or not when completing a Task.
	/// </summary>
	public static bool UseDeferredDispatch
	{
		get { return s_UseDeferredDispatch; }
		set { s_UseDeferredDispatch = value; }
	}

	private static bool s_UseDeferredDispatch;

#region Public API to create new Tasks

	/// <summary>
	/// Creates a task wrapper for asynchronous "action".
	/// This method plays the same role like Task.Run() because it creates and starts the task if "originalAction" is specified.
	/// It simplifies calling the asynchronous method and allows easier exception handling compared to plain Task.Run()
	/// since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <param name="originalAction">The asynchronous action.</param>
	/// <returns>The started task for the "originalAction".</returns>
	/// 
	public static uasit Run (Action originalAction)
	{
		uasit task = new uasit (originalAction);
		task.cdzrr ();
		return task;
	}

	/// <summary>
	/// Creates a task wrapper for asynchronous "action".
	/// This method plays the same role like Task.Run() because it creates and starts the task if "originalAction" is specified.
	/// It simplifies calling the asynchronous method and allows easier exception handling compared to plain Task.Run()
	/// since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <param name="originalAction">The asynchronous action.</param>
	/// <param name="state">The state to be passed to "originalAction" when executed.</param>
	/// <returns>The started task for the "originalAction".</returns>
	/// 
	public static uasit Run (Action<object> originalAction, object state)
	{
		uasit task = new uasit (originalAction, state);
		task.cdzrr ();
		return task;
	}


	/// <summary>
	/// Creates a task wrapper for asynchronous function "originalFunction".
	/// This method plays the same role like Task.Run() because it creates and starts the task if "originalFunction" is specified.
	/// It simplifies calling the asynchronous method and allows easier exception handling compared to plain Task.Run()
	/// since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <typeparam name="TResult">The return type of asynchronous function "originalFunction".</typeparam>
	/// <param name="originalFunction">The asynchronous function.</param>
	/// <returns>The started task for the "originalFunction".</returns>
	/// 
	public static uybxl<TResult> Run<TResult> (Func<TResult> originalFunction)
	{
		uybxl<TResult> task = new uybxl<TResult> (originalFunction);
		task.cdzrr ();
		return task;
	}

	/// <summary>
	/// Creates a task wrapper for asynchronous function "originalFunction".
	/// This method plays the same role like Task.Run() because it creates and starts the task if "originalFunction" is specified.
	/// It simplifies calling the asynchronous method and allows easier exception handling compared to plain Task.Run()
	/// since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <typeparam name="TResult">The return type of asynchronous function "originalFunction".</typeparam>
	/// <param name="originalFunction">The asynchronous function.</param>
	/// <param name="state">The state to be passed to "originalFunction" when executed.</param>
	/// <returns>The started task for the "originalFunction".</returns>
	/// 
	public static uybxl<TResult> Run<TResult> (Func<object, TResult> originalFunction, object state)
	{
		uybxl<TResult> task = new uybxl<TResult> (originalFunction, state);
		task.cdzrr ();
		return task;
	}



	/// <summary>
	/// Creates a task wrapper for asynchronous function "originalAsyncFunction". The asynchronous function returns a Task. 
	/// This method plays the same role like Task.Run() because it creates and starts the task if "originalAsyncFunction" is specified.
	/// It simplifies calling the  asynchronous method and allows easier exception handling compared to plain Task.Run()
	/// since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <param name="originalAsyncFunction">The asynchronous function which returns a Task.</param>
	/// <returns>The task that represents the complete asynchronous operation.</returns>
	public static uasit RunAsync (Func<uasit> originalAsyncFunction)
	{
		uybxl<uasit> task = new uybxl<uasit> (originalAsyncFunction);
		task.cdzrr ();
		// The outer task yields the task returned by the function; it is unwrapped so the result
		// completes only when that inner task does.
		return cibgh.xmlsw (task);
	}

	/// <summary>
	/// Creates a task wrapper for asynchronous function "originalAsyncFunction" with return type TResult. The asynchronous function
	/// returns a Task&lt;TResult&gt;. 
	/// This method plays the same role like Task.Run() because it creates and starts the task if "originalAsyncFunction" is specified.
	/// It simplifies calling the asynchronous method and allows easier exception handling compared to plain Task.Run()
	/// since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <typeparam name="TResult">The return type of asynchronous function "originalFunction".</typeparam>
	/// <param name="originalAsyncFunction">The asynchronous function which returns a Task&lt;TResult&gt;.</param>
	/// <returns>The task that represents the complete asynchronous operation.</returns>
	public static uybxl<TResult> RunAsync<TResult> (Func<uybxl<TResult>> originalAsyncFunction)
	{
		uybxl<uybxl<TResult>> innerTask = new uybxl<uybxl<TResult>> (originalAsyncFunction);
		innerTask.cdzrr ();
		return cibgh.oufma<TResult> (innerTask);
	}


	/// <summary>
	/// Creates a task which is completed in the Task.Faulted state with the specified exception.
	/// </summary>
	/// <param name="exception">The exception with which to complete the task.</param>
	/// <returns>The created task.</returns>
	public static uasit FromException (Exception exception)
	{
		return FromException<object> (exception);
	}


	/// <summary>
	/// Creates a task which is completed in the Task.Faulted state with the specified exception.
	/// </summary>
	/// <typeparam name="TResult">The result type of the task.</typeparam>
	/// <param name="exception">The exception with which to complete the task.</param>
	/// <returns>The created task.</returns>
	public static uybxl<TResult> FromException<TResult> (Exception exception)
	{
		jizbl<TResult> completionSource = new jizbl<TResult> ();
		completionSource.ekjzb (exception);
		return completionSource.cuyyz;
	}

	/// <summary>
	/// Creates a task which is completed successfully with the specified result.
	/// </summary>
	/// <typeparam name="TResult">The result type of the task.</typeparam>
	/// <param name="result">The result with which to complete the task.</param>
	/// <returns>The created task.</returns>
	public static uybxl<TResult> FromResult<TResult> (TResult result)
	{
		jizbl<TResult> completionSource = new jizbl<TResult> ();
		completionSource.ymeop (result);
		return completionSource.cuyyz;
	}


	/// <summary>
	/// Creates a Task from the result of a synchronous function call.
	/// This method simplifies exception handling when exceptions are thrown for synchronous methods.
	/// </summary>
	/// <typeparam name="TResult">The return type of "originalFunction".</typeparam>
	/// <param name="originalFunction">Function which returns a value.</param>
	/// <returns>The task that represents the original function.</returns>
	public static uybxl<TResult> Invoke<TResult> (Func<TResult> originalFunction)
	{
		if (originalFunction == null)
		{
			// A null function becomes a faulted task instead of a thrown exception, in line with
			// the exception-in-result contract.
			return FromException<TResult> (new ArgumentNullException ("originalFunction"));
		}

		jizbl<TResult> completionSource = new jizbl<TResult> ();
		try
		{
			TResult result = originalFunction ();
			completionSource.wuccu (result);
		}
		catch (Exception ex)
		{
			// A synchronous throw becomes the task's fault, so the caller always gets a task back,
			// never an exception.
			completionSource.pzovk (ex);
		}

		return completionSource.cuyyz;
	}


	/// <summary>
	/// Creates a Task that wraps an asynchronous call.
	/// This method simplifies exception handling when exceptions are thrown for synchronous methods.
	/// </summary>
	/// <param name="originalFunction">Function which returns a task.</param>
	/// <returns>The task that represents the original function.</returns>
	public static uasit InvokeAsync (Func<uasit> originalFunction)
	{
		if (originalFunction == null)
		{
			return FromException (new ArgumentNullException ("originalFunction"));
		}
		try
		{
			// The returned task is passed through as is; only a synchronous throw before it is
			// produced is turned into a faulted task.
			return originalFunction ();
		}
		catch (Exception ex)
		{
			var completionSource = new clydx<object> ();
			completionSource.tmcpx (ex);
			return completionSource.rwslw;
		}


	}


	/// <summary>
	/// Creates a Task that wraps an asynchronous call.
	/// This method simplifies exception handling when exceptions are thrown for synchronous methods and allows easier exception
	/// handling since all exceptions are stored in the result
	/// instead of thrown directly. If the exception is thrown by asynchronous method, it is transferred to result task and can
	/// be retrieved when "awaiting" the task.
	/// </summary>
	/// <typeparam name="TResult">The result type of the task returned by "originalFunction".</typeparam>
	/// <param name="originalFunction">Function which returns a task.</param>
	/// <returns>The task that represents the original function.</returns>
	public static uybxl<TResult> InvokeAsync<TResult> (Func<uybxl<TResult>> originalFunction)
	{
		if (originalFunction == null)
		{
			return FromException<TResult> (new ArgumentNullException ("originalFunction"));
		}
		try
		{
			return originalFunction ();
		}
		catch (Exception ex)
		{
			var completionSource = new clydx<TResult> ();
			completionSource.tmcpx (ex);
			return completionSource.rwslw;
		}


	}


	/// <summary>
	/// Gets a task that has already completed successfully.
	/// </summary>
	public static uasit Completed => s_completedTask;

	/// <summary>
	/// Gets a value indicating whether we are in deferred dispatch mode.
	/// </summary>
	public static bool InDeferredMode => s_UseDeferredDispatch && Interlocked.CompareExchange (ref s_nestedDispatch, -1, -1) == 1;

	/// <summary>
	/// Gets a value indicating the number of tasks whose result is dispatched asynchronously.
	/// </summary>
	public static int DeferredDispatchedTasks => s_deferredDispatchTasks;

	/// <summary>
	/// Gets a task that returns zero.
	/// </summary>
	public static uybxl<int> Zero => s_zeroTask;

	/// <summary>
	/// Gets a task that returns the false value.
	/// </summary>
	public static uybxl<bool> False => s_cachedFalseTask;

	/// <summary>
	/// Gets a task that returns the true value.
	/// </summary>
	public static uybxl<bool> True => s_cachedTrueTask;

	/// <summary>
	/// Gets a task that has already been completed successfully.
	/// </summary>
	/// 
	public static uasit CompletedTask => Completed;

	/// <summary>
	/// Creates a task which completes after the specified delay.
	/// </summary>
	/// <param name="timeout">Delay in milliseconds.</param>
	/// <returns>The task representing the delay.</returns>
	public static uasit Delay (int timeout)
	{
		// -1 is accepted because it converts to InfiniteTimeSpan. Example: Delay(-1) never
		// completes, and Delay(0) returns the shared completed task.
		if (timeout < -1)
		{
			throw zezvl.qwuoi ("milliseconds", timeout, "Invalid argument.");
		}

		var delay = new TimeSpan (0, 0, 0, 0, timeout);

		return Delay (delay);
	}

	/// <summary>
	/// Creates a task which completes after the specified delay.
	/// </summary>
	/// <param name="timeout">The delay.</param>
	/// <returns>The task representing the delay.</returns>
	/// 
	public static uasit Delay (TimeSpan timeout)
	{
		// Zero completes immediately, and InfiniteTimeSpan (-1 ms) is allowed. Any other negative
		// value is rejected.
		if (timeout <= TimeSpan.Zero)
		{
			if (timeout == TimeSpan.Zero)
			{
				return Completed;
			}

			if (timeout != InfiniteTimeSpan)
			{
				throw zezvl.qwuoi ("delay", timeout, "Invalid argument.");
			}
		}
		var tcs = new jizbl<object> ();


		// With an infinite timeout no timer is scheduled, so the returned task never completes.
		if (timeout != InfiniteTimeSpan)
		{
			svbxn.oticr (() => { tcs.ymeop (null); }, exc => { tcs.ekjzb (exc); },
				timeout);
		}


		return tcs.cuyyz;
	}

	/// <summary>
	/// Creates a task which completes after the specified delay or is canceled.
	/// </summary>
	/// <remarks>This task enters the TaskStatus.Canceled state when cancellation is requested.</remarks>
	/// <param name="timeout">Delay in milliseconds.</param>
	/// <param name="cancellationToken">The cancellation instruction.</param>
	/// <returns>The task representing the delay with cancellation.</returns>
	public static uasit Delay (int timeout, hyohg cancellationToken)
	{
		if (timeout < -1)
		{
			throw zezvl.qwuoi ("milliseconds", timeout, "Invalid argument.");
		}

		var delay = new TimeSpan (0, 0, 0, 0, timeout);

		return Delay (delay, cancellationToken);
	}

	/// <summary>
	/// Creates a task which completes after the specified delay or is canceled.
	/// </summary>
	/// <remarks>This task enters the TaskStatus.Canceled state when cancellation is requested.</remarks>
	/// <param name="timeout">The delay.</param>
	/// <param name="cancellationToken">The cancellation instruction.</param>
	/// <returns>The task representing the delay with cancellation.</returns>
	public static uasit Delay (TimeSpan timeout, hyohg cancellationToken)
	{

		if (timeout <= TimeSpan.Zero)
		{
			if (timeout == TimeSpan.Zero)
			{
				return Completed;
			}

			if (timeout != InfiniteTimeSpan)
			{
				throw zezvl.qwuoi ("delay", timeout, "Invalid argument.");
			}
		}

		// A token that is already canceled returns a canceled task before any registration or
		// timer is created.
		if (cancellationToken.IsCancellationRequested)
		{
			return FromCanceled (cancellationToken);
		}




		var tcs = new jizbl<object> ();
		var reg = default (spnbm);

		bool hasCancellationRegistration = false;
		// Only a token that can be canceled gets a registration, so a token that can never be
		// canceled adds no cleanup.
		if (cancellationToken.CanBeCanceled)
		{
			reg = cancellationToken.Register (s_setCanceledAction, tcs);
			hasCancellationRegistration = true;
		}

		IDisposable cancelDispose = null;
		if (timeout != InfiniteTimeSpan)
		{
			// The timer completes the source with null when it fires; cancellation and timeout
			// race to complete the same source.
			cancelDispose = snafk.fwnej (s_setCompletedTimerCallback, tcs, timeout);
		}

		// Reached only for an infinite delay with a token that cannot be canceled; nothing needs
		// disposing and the task never completes.
		if (!hasCancellationRegistration && cancelDispose == null)
		{
			return tcs.cuyyz;
		}

		IDisposable disposable;
		if (hasCancellationRegistration && cancelDispose != null)
		{
			// Both the registration and the timer must be released once either side completes, so
			// they are combined into one disposable.
			disposable = DisposableHelper.Create (reg, cancelDispose);
		}
		else if (hasCancellationRegistration)
		{
			disposable = reg;
		}
		else
		{
			disposable = cancelDispose;
		}


		// The disposal runs as a continuation of the delay task, so registration and timer live
		// until it completes by timeout or cancellation.
		cibgh.qrshr (tcs.cuyyz, s_disposeAction, disposable);
		return tcs.cuyyz;
	}

	/// <summary>
	/// Creates a task that will complete when all of the provided tasks have completed.
	/// </summary>
	/// <param name="tasks">The tasks to wait and join.</param>
	/// <returns>The task joining another tasks.</returns>
	/// 
	public static uasit WhenAll (IEnumerable<uasit> tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		return WhenAllCore<object> (tasks);
	}

	/// <summary>
	/// Creates a task that will complete when all of the provided tasks have completed.
	/// </summary>
	/// <param name="tasks">The tasks to wait and join.</param>
	/// <returns>The task joining another tasks.</returns>
	/// 
	public static uybxl<TResult[]> WhenAll<TResult> (IEnumerable<uybxl<TResult>> tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		// The sequence is copied into an array first, so the enumeration inside WhenAllCore cannot
		// run the caller's sequence more than once.
		return WhenAllCore<TResult> (tasks.Cast<uasit> ().ToArray ());
	}

	/// <summary>
	/// Creates a task that will complete when all of the provided tasks have completed.
	/// </summary>
	/// <param name="tasks">The tasks to wait and join.</param>
	/// <returns>The task joining another tasks.</returns>
	/// 
	public static uasit WhenAll (params uasit[] tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		// An empty array short-circuits to the shared completed task. The enumerable overload
		// above has no such check and builds a new completed task with an empty result array.
		return tasks.Length == 0 ? Completed : WhenAllCore<object> (tasks);
	}

	/// <summary>
	/// Creates a task that will complete when all of the provided tasks have completed.
	/// </summary>
	/// <param name="tasks">The tasks to wait and join.</param>
	/// <returns>The task joining another tasks.</returns>
	/// 
	public static uybxl<TResult[]> WhenAll<TResult> (params uybxl<TResult>[] tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		return WhenAllCore<TResult> (tasks);
	}


	/// <summary>
	/// Creates a task that will be completed when any of the supplied tasks have completed.
	/// </summary>
	/// <param name="tasks">The task to wait.</param>
	/// <returns>A task that represents the completion of one of any provided task.</returns>
	/// 
	public static uybxl<uasit> WhenAny (IEnumerable<uasit> tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		return WhenAnyCore<uasit, bcxzt> (tasks);
	}

	/// <summary>
	/// Creates a task that will be completed when any of the supplied tasks have completed.
	/// </summary>
	/// <typeparam name="TResult">The result type of task.</typeparam>
	/// <param name="tasks">The task to wait.</param>
	/// <returns>A task that represents the completion of one of any provided task.</returns>
	/// 
	public static uybxl<uybxl<TResult>> WhenAny<TResult> (IEnumerable<uybxl<TResult>> tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		return WhenAnyCore<uybxl<TResult>, TResult> (tasks);
	}

	/// <summary>
	/// Creates a task that will be completed when any of the supplied tasks have completed.
	/// </summary>
	/// <param name="tasks">The tasks to wait.</param>
	/// <returns>A task that represents the completion of one of any provided task.</returns>
	/// 
	public static uybxl<uasit> WhenAny (params uasit[] tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		return WhenAnyCore<uasit, bcxzt> (tasks);
	}

	/// <summary>
	/// Creates a task that will be completed when any of the supplied tasks have completed.
	/// </summary>
	/// <typeparam name="TResult">The result type of task.</typeparam>
	/// <param name="task1">The first task to wait.</param>
	/// <param name="task2">The second task to wait.</param>
	/// <returns>A task that represents the completion of one of the provided task.</returns>
	/// 
	public static uybxl<uybxl<TResult>> WhenAny<TResult> (uybxl<TResult> task1, uybxl<TResult> task2)
	{
		if (task1 == null)
		{
			throw new ArgumentNullException ("task1");
		}

		if (task2 == null)
		{
			throw new ArgumentNullException ("task2");
		}
		var resultTcs = new jizbl<uybxl<TResult>> ();
		// An already completed argument is returned directly and attaches no continuation. task1
		// is checked first, so it wins when both are complete.
		if (task1.IsCompleted)
		{
			resultTcs.ymeop (task1);
			return resultTcs.cuyyz;
		}

		if (task2.IsCompleted)
		{
			resultTcs.ymeop (task2);
			return resultTcs.cuyyz;
		}

		// Both tasks share one completion source through the same setter, and the first finisher
		// decides the result.
		cibgh.qrshr (task1, TaskSetter<TResult>.Instance, resultTcs);
		cibgh.qrshr (task2, TaskSetter<TResult>.Instance, resultTcs);
		return resultTcs.cuyyz;
	}

	/// <summary>
	/// Creates a task that will be completed when any of the supplied tasks have completed.
	/// </summary>
	/// <param name="task1">The first task to wait.</param>
	/// <param name="task2">The second task to wait.</param>
	/// <returns>A task that represents the completion of one of the provided task.</returns>
	/// 
	public static uybxl<uasit> WhenAny (uasit task1, uasit task2)
	{
		if (task1 == null)
		{
			throw new ArgumentNullException ("task1");
		}

		if (task2 == null)
		{
			throw new ArgumentNullException ("task2");
		}
		var resultTcs = new jizbl<uasit> ();
		if (task1.IsCompleted)
		{
			resultTcs.ymeop (task1);
			return resultTcs.cuyyz;
		}

		if (task2.IsCompleted)
		{
			resultTcs.ymeop (task2);
			return resultTcs.cuyyz;
		}

		cibgh.qrshr (task1, s_taskSetter, resultTcs);
		cibgh.qrshr (task2, s_taskSetter, resultTcs);
		return resultTcs.cuyyz;
	}

	/// <summary>
	/// Creates a task that will be completed when any of the supplied tasks have completed.
	/// </summary>
	/// <typeparam name="TResult">The type of result.</typeparam>
	/// <param name="tasks">The tasks to wait.</param>
	/// <returns>A task that represents the completion of one of any provided task.</returns>
	/// 
	public static uybxl<uybxl<TResult>> WhenAny<TResult> (params uybxl<TResult>[] tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}
		return WhenAnyCore<uybxl<TResult>, TResult> (tasks);
	}

	internal static uybxl<TInnerTaskType> WhenAnyCore<TInnerTaskType, TTaskResult> (IEnumerable<TInnerTaskType> tasks)
		where TInnerTaskType : uasit
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}

		var resultTcs = new jizbl<TInnerTaskType> ();
		var pending = zuerf.ufrew<uasit> (8);
		int count = 0;
		foreach (TInnerTaskType task in tasks)
		{
			if (task == null)
			{
				throw new ArgumentException ("Null task was specified.");
			}

			// A task that is already complete wins immediately. Tasks after it in the sequence are
			// never enumerated or checked for null, and the pooled list is returned before
			// leaving.
			if (task.IsCompleted)
			{
				resultTcs.ymeop (task);
				pending.nqhck ();
				return resultTcs.cuyyz;
			}

			pending.crjud (task);
			count++;
		}

		// Zero tasks is rejected because no continuation could ever complete the result.
		if (count == 0)
		{
			throw new ArgumentException ("No tasks specified.", "tasks");
		}

		// The typed setter casts the finished task to uybxl<TTaskResult>, so the non-generic task
		// type must use the untyped setter instead.
		Action<uasit, object> continuation = typeof (TInnerTaskType) == s_nonGenericTaskType ? s_taskSetter : TaskSetter<TTaskResult>.Instance;
		using (var enumerator = pending.sxnjs ())
		{
			while (enumerator.MoveNext ())
			{
				// Every pending task gets the same continuation and completion source. The setter
				// is called again by later finishers, so it has to tolerate a source that is
				// already complete.
				cibgh.qrshr (enumerator.Current, continuation, resultTcs);
			}
		}

		// The pooled list is only returned after all continuations are attached, because the
		// enumerator reads from it.
		pending.nqhck ();
		return resultTcs.cuyyz;
	}

	internal static uybxl<TResult[]> WhenAllCore<TResult> (IEnumerable<uasit> tasks)
	{
		if (tasks == null)
		{
			throw new ArgumentNullException ("tasks");
		}

		var pending = zuerf.ufrew<uasit> (8);
		int total = 0;
		// The input is enumerated once, into an array, and SetWhenAllResult reads that array, so a
		// lazy sequence is never run twice.
		tasks = tasks.ToArray ();
		foreach (uasit task in tasks)
		{
			// Counted before the null check, but a null task throws, so total only sizes the
			// result array when every task was valid.
			total++;
			if (task == null)
			{
				throw new ArgumentException ("Null task was specified.");
			}

			if (!task.IsCompleted)
			{
				pending.crjud (task);
			}
		}

		var resultTcs = new jizbl<TResult[]> ();
		// Only tasks that were not yet complete during the scan are counted. Already completed
		// tasks still contribute their result or fault because SetWhenAllResult walks the whole
		// input again.
		int remaining = pending.ojrkf;
		if (remaining == 0)
		{
			// Only reached when no task was pending, so the result is built synchronously and the
			// returned task is already complete.
			SetWhenAllResult<TResult> (resultTcs, tasks, total);
		}
		else
		{
			// Each pending task decrements the shared counter once; whichever continuation brings
			// it to zero builds the result. Example: 3 pending tasks, the third completion sees 0
			// and completes the result.
			Action<uasit> continuation = t =>
			{
				if (Interlocked.Decrement (ref remaining) == 0)
				{
					SetWhenAllResult<TResult> (resultTcs, tasks, total);
				}
			};

			using (var enumerator = pending.sxnjs ())
			{
				while (enumerator.MoveNext ())
				{
					cibgh.sluwc (enumerator.Current, continuation);
				}
			}
		}

		pending.nqhck ();
		return resultTcs.cuyyz;
	}

	private static void SetWhenAllResult<TResult> (jizbl<TResult[]> resultTcs, IEnumerable<uasit> tasks, int count)
	{
		// Faults take priority over cancellation: if any task faulted, the result faults with all
		// inner exceptions even when others were canceled.
		IEnumerable<uasit> faulted = tasks.Where (s_isFaultedFunc);
		if (faulted.Any ())
		{
			resultTcs.nsubd (faulted.Select (s_getExceptionFunc));
			return;
		}

		if (tasks.Any (s_isCanceledFunc))
		{
			resultTcs.fesqu ();
			return;
		}

		var results = new TResult[count];
		int index = 0;
		foreach (uasit task in tasks)
		{
			// Results are stored in input order, not completion order. A non-generic task, or one
			// whose result type differs from TResult, contributes default(TResult).
			results[index++] = GetResult<TResult> (task);
		}

		resultTcs.ymeop (results);
	}

	private static TResult GetResult<TResult> (uasit task)
	{
		var typedTask = task as uybxl<TResult>;
		if (typedTask != null)
		{
			return typedTask.mqviu;
		}

		return default (TResult);
	}

	/// <summary>
	/// Starts the function as a task using the Begin/End asynchronous pattern.
	/// </summary>
	public static IAsyncResult BeginRun<TResult> (Func<TResult> function, AsyncCallback callback, object state)
	{
		if (function == null)
		{
			throw new ArgumentNullException ("action");
		}

		// The function is wrapped so the state ends up on the task and is returned to the caller
		// as its IAsyncResult.
		uasit task = Run<TResult> (ignored => function (), state);
		if (callback != null)
		{
			// The callback receives the task itself as the IAsyncResult, as the Begin/End pattern
			// expects.
			cibgh.sluwc (task, t => { callback (task); });
		}

		return task;
	}

	/// <summary>
	/// Ends the asynchronous operation started by <see cref="BeginRun{TResult}"/>.
	/// </summary>
	public static TResult EndRun<TResult> (IAsyncResult asyncResult)
	{
		if (asyncResult == null)
		{
			throw new ArgumentNullException ("asyncResult");
		}

		// Only tasks made by BeginRun with the same TResult are accepted; any other IAsyncResult
		// is rejected.
		var task = asyncResult as uybxl<TResult>;
		if (task == null)
		{
			throw new ArgumentException (buqhy.hzwmp ("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", ""));
		}

		return cibgh.ateqc<TResult> (task);
	}

	/// <summary>
	/// Creates a task that represents a pair of Begin/End methods.
	/// </summary>
	public static uybxl<TR> FromAsync<TR> (Action<AsyncCallback> beginFunc, Func<IAsyncResult, TR> endFunc)
	{
		if (beginFunc == null)
		{
			throw new ArgumentNullException ("beginFunc");
		}

		if (endFunc == null)
		{
			throw new ArgumentNullException ("endFunc");
		}

		var resultTcs = new jizbl<TR> ();
		try
		{
			// An exception from endFunc inside the callback and one thrown synchronously by
			// beginFunc both fault the same task, so the caller sees every failure through the
			// task.
			beginFunc (asyncResult =>
			{
				try
				{
					TR result = endFunc (asyncResult);
					resultTcs.ymeop (result);
				}
				catch (Exception ex)
				{
					resultTcs.ekjzb (ex);
				}
			});
		}
		catch (Exception ex)
		{
			resultTcs.ekjzb (ex);
		}

		return resultTcs.cuyyz;
	}

	/// <summary>
	/// Creates a task which is completed in the Canceled state.
	/// </summary>
	public static uasit FromCanceled (hyohg cancellationToken)
	{
		return FromCanceled<object> (cancellationToken);
	}

	/// <summary>
	/// Creates a task which is completed in the Canceled state.
	/// </summary>
	public static uybxl<T> FromCanceled<T> (hyohg cancellationToken)
	{
		// Only an already canceled token is allowed, so the resulting canceled task always agrees
		// with its token.
		if (!cancellationToken.IsCancellationRequested)
		{
			throw new ArgumentOutOfRangeException ("ct", "Cancellation has not been requested.");
		}

		var resultTcs = new jizbl<T> ();
		resultTcs.fesqu ();
		return resultTcs.cuyyz;
	}

	public static bool ReturnFalse ()
	{
		return false;
	}

	public static void Initialize ()
	{
	}

	public static void DoNothing ()
	{
	}

	public static zstfo DefaultAwaitable ()
	{
		return default (zstfo);
	}

	private static class TaskSetter<T>
	{
		/// <summary>
		/// Casts the finished task to uybxl&lt;T&gt;, so it may only be attached to tasks of that
		/// type.
		/// </summary>
		public static readonly Action<uasit, object> Instance = (t, state) => { ((jizbl<uybxl<T>>) state).wuccu ((uybxl<T>) t); };
	}
#endregion
}



internal class DisposableHelper
{
    /// <summary>
    /// Creates a composite disposable.
    /// </summary>
    /// <param name="disposable1">The first disposable.</param>
    /// <param name="disposable2">The second disposable.</param>
    /// <returns>The created composite disposable object.</returns>
    public static IDisposable Create<TA1, TA2>(TA1 disposable1, TA2 disposable2)
        where TA1: IDisposable
        where TA2 : IDisposable        
    {
        return new DisposablePair<TA1, TA2>(disposable1, disposable2);
    }

    /// <summary>
    /// Represents a group of disposables in the form of the single disposable object.
    /// </summary>
    private class DisposablePair<T0, T1>: IDisposable
        where T0 : IDisposable
        where T1 : IDisposable
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "first", Justification = "Disposables are disposed in Dispose method.")]
        [oasrs] 
        private T0 first;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "second", Justification = "Disposables are disposed in Dispose method.")]
        [oasrs]
        private T1 second;

        public DisposablePair(T0 disposable1, T1 disposable2)
        {
            first = disposable1;
            second = disposable2;
        }

        public void Dispose()
        {
            // first is disposed before second; if first throws, second is not disposed.
            first.Dispose();
            second.Dispose();
        }
    }
}

internal static class ArrayExtensions
{
#region Public API

	/// <summary>
	/// Resizes a one-dimensional array to a new size and copies the contents of the old one into it.
	/// </summary>
	/// <param name="array">The 1D array to resize.</param>
	/// <param name="newSize">The new size to use.</param>
	/// <typeparam name="T">Element type of the array.</typeparam>
	/// 
	public static void Resize<T> (ref T[] array, int newSize)
	{
		if (array == null)
		{
			throw new ArgumentNullException ("array");
		}
		// Zero or negative sizes are rejected, so this can never produce an empty array.
		if (newSize <= 0) throw new ArgumentOutOfRangeException ("newSize");

		// When the size is unchanged the same array instance is kept, not a copy.
		if (array.Length == newSize) return;

		var newArray = new T[newSize];
		// Shrinking truncates and growing pads with default values. Example: length 5 resized to 3
		// copies 3 elements, and resized to 8 copies 5.
		var toBeCopied = Math.Min (array.Length, newSize);
		Array.Copy (array, 0, newArray, 0, toBeCopied);

		array = newArray;
	}

	/// <summary>
	/// Chops a one-dimensional array to a segment from the specified index to the end of the array
	/// </summary>
	/// <param name="array">The array to chop.</param>
	/// <param name="index">The starting index.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> Slice<T> (this T[] array, int index)
	{
		if (array == null)
		{
			throw new ArgumentNullException ("array");
		}
		return new supgy<T> (array, index);
	}

	/// <summary>
	/// Create a segment from the entire one-dimensional array
	/// </summary>
	/// <param name="array">The array to create the segment of.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> AsSegment<T> (this T[] array)
	{
		if (array == null)
		{
			throw new ArgumentNullException ("array");
		}
		return new supgy<T> (array);
	}

	/// <summary>
	/// Chops a one-dimensional array to a segment of the specified number of elements from the specified index
	/// </summary>
	/// <param name="array">The array to chop.</param>
	/// <param name="index">The starting index.</param>
	/// <param name="count">The number of elements.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> Slice<T> (this T[] array, int index, int count)
	{
		if (array == null)
		{
			throw new ArgumentNullException ("array");
		}
		return new supgy<T> (array, index, count);
	}
	/// <summary>
	/// Create a segment from the entire one-dimensional array
	/// </summary>
	/// <param name="array">The array to create the segment of.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> ToSegment<T> (this T[] array)
	{
		return AsSegment<T> (array);
	}

	/// <summary>
	/// Chops a one-dimensional array to a segment from the specified index to the end of the array
	/// </summary>
	/// <param name="array">The array to chop.</param>
	/// <param name="index">The starting index.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> SegmentFrom<T> (this T[] array, int index)
	{
		return Slice<T> (array, index);
	}
	/// <summary>
	/// Chops a one-dimensional array to a segment of the specified number of elements from the specified index
	/// </summary>
	/// <param name="array">The array to chop.</param>
	/// <param name="index">The starting index.</param>
	/// <param name="count">The number of elements.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> Segment<T> (this T[] array, int index, int count)
	{
		return Slice<T> (array, index, count);
	}
	/// <summary>
	/// Create a segment from the entire one-dimensional array
	/// </summary>
	/// <param name="array">The array to create the segment of.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> AsArraySegment<T> (this T[] array)
	{
		return AsSegment<T> (array);
	}

	/// <summary>
	/// Chops a one-dimensional array to a segment from the specified index to the end of the array
	/// </summary>
	/// <param name="array">The array to chop.</param>
	/// <param name="index">The starting index.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> SubSegment<T> (this T[] array, int index)
	{
		return Slice<T> (array, index);
	}
	/// <summary>
	/// Chops a one-dimensional array to a segment of the specified number of elements from the specified index
	/// </summary>
	/// <param name="array">The array to chop.</param>
	/// <param name="index">The starting index.</param>
	/// <param name="count">The number of elements.</param>
	/// <typeparam name="T">Type of array elements.</typeparam>
	/// <returns>Created segment object.</returns>
	public static supgy<T> SubSegment<T> (this T[] array, int index, int count)
	{
		return Slice<T> (array, index, count);
	}

	/// <summary>
	/// Gets the index of the first element in the whole array that equals any of the values.
	/// </summary>
	/// <param name="array">The array to search.</param>
	/// <param name="values">The values.</param>
	/// <returns>Returns the zero-based index of the earliest match. Returns -1 if no value is found. </returns>
	/// <typeparam name="T">Type of array elements.</typeparam>
	public static int IndexOfAny<T> (this T[] array, params T[] values)
	{
		if (array == null)
		{
			throw new ArgumentNullException ("array");
		}
		return array.IndexOfAnyInRange<T> (0, array.Length, values);
	}

	/// <summary>
	/// Gets the index of the first element in the range of the array that equals any of the values.
	/// </summary>
	/// <param name="array">The array to search.</param>
	/// <param name="startIndex">The starting index of the range.</param>
	/// <param name="count">The number of elements in the range.</param>
	/// <param name="values">The values.</param>
	/// <returns>Returns the zero-based index of the earliest match. Returns -1 if no value is found. </returns>
	/// <typeparam name="T">Type of array elements.</typeparam>
	public static int IndexOfAnyInRange<T> (this T[] array, int startIndex, int count, params T[] values)
	{
		if (array == null)
		{
			throw new ArgumentNullException ("array");
		}
		if (values == null)
		{
			throw new ArgumentNullException ("values");
		}
		if (values.Length == 0)
		{
			throw new ArgumentException ("At least one argument is required.", "values");
		}

		// Every value is searched, and the smallest index found is returned. Example: searching
		// [a,b] for (b,a) returns the index of a.
		var result = -1;
		foreach (var t in values)
		{
			var found = Array.IndexOf (array, t, startIndex, count);
			if (found >= 0 && (result < 0 || found < result))
			{
				result = found;
			}
		}
		return result;
	}
#endregion
}

internal struct PooledArrayAllocator<T0>:  zxgwa<T0>
{
    public ynkee<T0> myhcb(int n)
        {
            var buffer = tzrsa<T0>.plnbd.vabsu(n);
            // The same rented buffer is passed as both arguments; canya hands back only vfwtt to
            // the pool.
            return new ynkee<T0>(buffer, buffer);
        }

	/// <summary>
	/// The second argument true is passed on every return to the pool.
	/// </summary>
	public void canya(ynkee<T0> p0) { tzrsa<T0>.plnbd.ufrfn (p0.vfwtt, true); }

    public T0[] gnwml(int p0)  
        {  
            var  buffer = tzrsa<T0>.plnbd.vabsu( p0);  
            return buffer;  
        }  
  
    public void jtltr ( T0 [] p0)  { tzrsa<T0>.plnbd.ufrfn (p0, true); }
}
/// <summary>
/// Compatibility extensions used for .NET 4.0 build.
/// </summary>
internal static class ArraySegmentExtensions
{
	public static T[] ToArray<T> (this System.ArraySegment<T> segment)
	{
		if (segment.Array == null)
		{
			throw new InvalidOperationException ("Array is null.");
		}

		var result = new T[segment.Count];
		Array.Copy (segment.Array, segment.Offset, result, 0, result.Length);
		return result;
	}

	public static System.ArraySegment<T> WithCount<T> (this System.ArraySegment<T> segment, int count)
	{
		return new System.ArraySegment<T> (segment.Array, segment.Offset, count);
	}

	public static System.ArraySegment<T> SliceFrom<T> (this System.ArraySegment<T> segment, int index)
	{
		// The index is relative to the segment, not the underlying array. Example: offset 10,
		// count 6, index 2 gives offset 12, count 4.
		return new System.ArraySegment<T> (segment.Array, segment.Offset + index, segment.Count - index);
	}

	public static System.ArraySegment<T> Slice<T> (this System.ArraySegment<T> segment, int index, int count)
	{
		return new System.ArraySegment<T> (segment.Array, segment.Offset + index, count);
	}

	/// <summary>
	/// A length of zero or less makes no progress and never leaves the loop when the segment is not
	/// empty.
	/// </summary>
	public static void ProcessInChunks<T> (this System.ArraySegment<T> segment, Action<System.ArraySegment<T>> callback, int length)
	{
		var skip = 0;

		var count = segment.Count;
		while (count > 0)
		{
			// Every chunk has the full length except possibly the last. Example: 10 elements with
			// length 4 give chunks of 4, 4 and 2.
			var len = Math.Min (count, length);
			callback (segment.Slice (skip, len));

			skip += len;
			count -= len;
		}
	}

	/// <summary>
	/// Processes the segment in consecutive parts of at most <paramref name="length"/> elements.
	/// </summary>
	/// <param name="segment">Input segment</param>
	/// <param name="processor">Asynchronous processor called for each part together with <paramref name="param"/>.</param>
	/// <param name="param">An <see cref="object"/> with the parameters for the processor.</param>
	/// <param name="length">Maximum length of the part.</param>
	public static async uasit ProcessInChunksAsync<T> (this System.ArraySegment<T> segment, Func<System.ArraySegment<T>, object, uasit> processor, object param, int length)
	{
		var offset = 0;

		var count = segment.Count;
		while (count > 0)
		{
			var len = Math.Min (count, length);
			// Chunks are processed one after another; the next starts only after the previous task
			// completes, and a fault ends the loop.
			await cibgh.qxheh (processor (segment.Slice (offset, len), param), false);

			offset += len;
			count -= len;
		}
	}
}
}
