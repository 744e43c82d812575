// Moved unchanged from Rebex.Common.dll.decompiled.cs (xrpcj and others call it); afmuv/Unit joined on their readable twins.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Tasks;
using Unit = Rebex.Unit;

namespace przdo
{
	[DebuggerStepThrough]
	internal static class rlpyr
	{
		private static class TypedResultCallback<T0>
		{
			public static readonly Action<Task, object> Instance = (task, state) => ((TaskCompletionSource<Task<T0>>)state).TrySetResult((Task<T0>)task);
		}

		public const int udqtw = 0;

		public const int vfljs = 1;

		private static int activeState = 0;

		private static int counter = 0;

		private static bool enabled;

		public static readonly TimeSpan sdteh = Timeout.InfiniteTimeSpan;

		/// <summary>
		/// Cached completed tasks are shared by every caller; since they are already finished,
		/// sharing them has no side effects.
		/// </summary>
		private static readonly Task completedTask = owezk<object>(null);

		private static readonly Task<int> zeroTask = owezk(0);

		private static readonly Task<bool> trueTask = owezk(true);

		private static readonly Task<bool> falseTask = owezk(false);

		private static readonly Action<object> cancelSourceCallback = state => ((TaskCompletionSource<object>)state).TrySetCanceled();

		private static readonly Action<Task, object> disposeStateCallback = (task, state) => ((IDisposable)state).Dispose();

		private static readonly TimerCallback completeSourceCallback = state => ((TaskCompletionSource<object>)state).TrySetResult(null);

		private static readonly Func<Task, bool> isFaultedPredicate = task => task.IsFaulted;

		private static readonly Func<Task, Exception> innerExceptionSelector = task => task.Exception.InnerException;

		private static readonly Func<Task, bool> isCanceledPredicate = task => task.IsCanceled;

		private static readonly Action<Task, object> setTaskResultCallback = (task, state) => ((TaskCompletionSource<Task>)state).TrySetResult(task);

		private static readonly Type markerType = typeof(Unit);

		static rlpyr()
		{
			// The flag is set before qxohe runs, so static setup sees it enabled.
			mlrka = true;
			qxohe();
		}

		public static bool mlrka
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		public static Task ehaej => completedTask;

		public static bool gynhq
		{
			get
			{
				if (mlrka)
				{
					// Compare-exchange of -1 with -1 never changes the field; it is used as an
					// atomic read, so the answer is true only when activeState is 1 and mlrka is
					// set.
					return Interlocked.CompareExchange(ref activeState, -1, -1) == 1;
				}
				return false;
			}
		}

		public static int xjrfl => counter;

		public static Task<int> pgzja => zeroTask;

		public static Task<bool> kzrgc => trueTask;

		public static Task<bool> shxlr => falseTask;

		public static ValueTask ukvnv => default(ValueTask);

		public static Task orsqc(Action action)
		{
			return Task.Run(action);
		}

		public static Task gdtkz(Action<object> action, object state)
		{
			// DenyChildAttach and the default scheduler match Task.Run, while still passing state
			// without a closure allocation.
			return Task.Factory.StartNew(action, state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
		}

		public static Task<TResult> vqowv<TResult>(Func<TResult> function)
		{
			return Task.Run(function);
		}

		public static Task<TResult> gdwzl<TResult>(Func<object, TResult> function, object state)
		{
			return Task.Factory.StartNew(function, state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
		}

		public static Task helzf(Func<Task> function)
		{
			return Task.Run(function);
		}

		public static Task<TResult> xlajf<TResult>(Func<Task<TResult>> function)
		{
			return Task.Run(function);
		}

		public static Task eyrzj(Exception exception)
		{
			return tekzl<object>(exception);
		}

		public static Task<TResult> tekzl<TResult>(Exception exception)
		{
			return Task.FromException<TResult>(exception);
		}

		public static Task<TResult> owezk<TResult>(TResult result)
		{
			return Task.FromResult(result);
		}

		/// <summary>
		/// Runs the function synchronously on the caller's thread; both a null function and an
		/// exception thrown by it come back as a faulted task rather than a throw.
		/// </summary>
		public static Task<TResult> lvfhm<TResult>(Func<TResult> function)
		{
			if (function == null)
			{
				return tekzl<TResult>(new ArgumentNullException(bg.ck(30300)));
			}
			TaskCompletionSource<TResult> taskCompletionSource = new TaskCompletionSource<TResult>();
			try
			{
				TResult result = function();
				taskCompletionSource.TrySetResult(result);
			}
			catch (Exception exception)
			{
				taskCompletionSource.TrySetException(exception);
			}
			return taskCompletionSource.Task;
		}

		/// <summary>
		/// A synchronous throw from the function becomes a faulted task, so callers await one path
		/// for every failure; a null function also returns a faulted task.
		/// </summary>
		public static Task dnjoq(Func<Task> function)
		{
			if (function == null)
			{
				return eyrzj(new ArgumentNullException(bg.ck(30300)));
			}
			try
			{
				return function();
			}
			catch (Exception ex)
			{
				PreventInliningTaskCompletionSource<object> taskSource = new PreventInliningTaskCompletionSource<object>();
				taskSource.TrySetException(ex);
				return taskSource.Task;
			}
		}

		public static Task<TResult> fetvo<TResult>(Func<Task<TResult>> function)
		{
			if (function == null)
			{
				return tekzl<TResult>(new ArgumentNullException(bg.ck(30300)));
			}
			try
			{
				return function();
			}
			catch (Exception ex)
			{
				PreventInliningTaskCompletionSource<TResult> taskSource = new PreventInliningTaskCompletionSource<TResult>();
				taskSource.TrySetException(ex);
				return taskSource.Task;
			}
		}

		public static Task seonw(int millisecondsDelay)
		{
			return Task.Delay(millisecondsDelay);
		}

		public static Task mbvgm(TimeSpan delay)
		{
			return Task.Delay(delay);
		}

		public static Task sdjsp(int millisecondsDelay, CancellationToken cancellationToken)
		{
			return Task.Delay(millisecondsDelay, cancellationToken);
		}

		public static Task jpdoa(TimeSpan delay, CancellationToken cancellationToken)
		{
			return Task.Delay(delay, cancellationToken);
		}

		public static Task awjrl(IEnumerable<Task> tasks)
		{
			return Task.WhenAll(tasks);
		}

		public static Task<TResult[]> czkce<TResult>(IEnumerable<Task<TResult>> tasks)
		{
			return Task.WhenAll(tasks);
		}

		public static Task upohs(params Task[] tasks)
		{
			return Task.WhenAll(tasks);
		}

		public static Task<TResult[]> mjzke<TResult>(params Task<TResult>[] tasks)
		{
			return Task.WhenAll(tasks);
		}

		public static Task<Task> wxslq(IEnumerable<Task> tasks)
		{
			return Task.WhenAny(tasks);
		}

		public static Task<Task<TResult>> pvbgx<TResult>(IEnumerable<Task<TResult>> tasks)
		{
			return Task.WhenAny(tasks);
		}

		public static Task<Task> bvxtq(params Task[] tasks)
		{
			return Task.WhenAny(tasks);
		}

		public static Task<Task<TResult>> kkomp<TResult>(Task<TResult> task1, Task<TResult> task2)
		{
			return Task.WhenAny(task1, task2);
		}

		public static Task<Task> qtiad(Task task1, Task task2)
		{
			return Task.WhenAny(task1, task2);
		}

		public static Task<Task<TResult>> zwroc<TResult>(params Task<TResult>[] tasks)
		{
			return Task.WhenAny(tasks);
		}

		public static IAsyncResult awwbi<TResult>(Func<TResult> function, AsyncCallback callback, object state)
		{
			if (function == null)
			{
				throw new ArgumentNullException(bg.ck(20408));
			}
			// The function runs on the default scheduler with the caller's state attached, so the
			// returned task doubles as the IAsyncResult whose AsyncState is that state.
			Task task = gdwzl(_ => function(), state);
			if (callback != null)
			{
				// The callback receives the task itself as the IAsyncResult, and runs only after
				// the task finishes.
				bakru.ifaur(task, _ => callback(task));
			}
			return task;
		}

		public static TResult arftg<TResult>(IAsyncResult asyncResult)
		{
			if (asyncResult == null)
			{
				throw new ArgumentNullException(bg.ck(23664));
			}
			// Only results produced by awwbi with the same TResult are accepted; any other
			// IAsyncResult is rejected.
			if (!(asyncResult is Task<TResult> task))
			{
				throw new ArgumentException(roihn.ihwnc(bg.ck(24546), ""));
			}
			return bakru.ypzgd(task);
		}

		public static Task<TR> xtccr<TR>(Action<AsyncCallback> beginMethod, Func<IAsyncResult, TR> endMethod)
		{
			if (beginMethod == null)
			{
				throw new ArgumentNullException(bg.ck(30042));
			}
			if (endMethod == null)
			{
				throw new ArgumentNullException(bg.ck(30016));
			}
			TaskCompletionSource<TR> completionSource = new TaskCompletionSource<TR>();
			try
			{
				// The callback runs whenever the begin call signals completion, possibly on
				// another thread; endMethod's result or exception settles the task exactly once.
				beginMethod(asyncResult =>
				{
					try
					{
						TR result = endMethod(asyncResult);
						completionSource.SetResult(result);
					}
					catch (Exception innerException)
					{
						completionSource.SetException(innerException);
					}
				});
			}
			catch (Exception exception)
			{
				completionSource.SetException(exception);
			}
			return completionSource.Task;
		}

		public static Task jlyhw(CancellationToken cancellationToken)
		{
			return Task.FromCanceled(cancellationToken);
		}

		public static Task<T> redpg<T>(CancellationToken cancellationToken)
		{
			return Task.FromCanceled<T>(cancellationToken);
		}

		public static bool zdeay()
		{
			return false;
		}

		public static void qxohe()
		{
		}

		public static void wysrq()
		{
		}

		public static YieldAwaitable bjliw()
		{
			return Task.Yield();
		}
	}
}
