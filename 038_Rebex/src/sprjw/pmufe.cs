using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace sprjw
{
	#region TPLShimCommon

	#region Helper classes

	/// <summary> Extra task types. </summary>
	internal static class pmufe
	{
		public const int anoay = 0;
		public const int vmyds = 1;

		private static int instrumentationState = 0;
		private static int missCount = 0;
		private static bool instrumentationEnabled;

		private static readonly ziwpc completedTask = vhfuj<object>(null);
		private static readonly rljrw<int> completedZero = vhfuj<int>(0);
		private static readonly rljrw<bool> completedTrue = vhfuj<bool>(true);
		private static readonly rljrw<bool> completedFalse = vhfuj<bool>(false);

		private static readonly Action<object> cancelState = state => ((nmivu<object>)state).hacah();
		private static readonly Action<ziwpc, object> disposeState = (task, state) => ((IDisposable)state).Dispose();
		private static readonly TimerCallback timerElapsed = state => ((nmivu<object>)state).lkjhl(null);
		private static readonly Func<ziwpc, bool> isFaulted = task => task.rzkse;
		private static readonly Func<ziwpc, Exception> innerException = task => task.uyuzd.InnerException;
		private static readonly Func<ziwpc, bool> isCanceled = task => task.kpvsq;
		private static readonly Action<ziwpc, object> setCompletedTask = (task, state) => ((nmivu<ziwpc>)state).lkjhl(task);
		private static readonly Type voidTaskType = typeof(muhbe);

		/// <summary>
		/// Static field initializers run before this body, so the cached completed tasks already
		/// exist here.
		/// </summary>
		static pmufe()
		{
			yfoaw = true;
			bwdrd();
		}

		public static bool yfoaw
		{
			get { return instrumentationEnabled; }
			set { instrumentationEnabled = value; }
		}

		#region Task-related methods

		#region Running tasks

		/// <summary> Run the specified action via Task.Run and returns a Task. </summary>
		public static ziwpc mykve(Action action)
		{
			ziwpc task = new ziwpc(action);
			task.ufxvz();
			return task;
		}

		/// <summary> Run the specified action with the state object via Task.Run and returns a Task. </summary>
		public static ziwpc rvvpc(Action<object> action, object state)
		{
			ziwpc task = new ziwpc(action, state);
			task.ufxvz();
			return task;
		}

		/// <summary> Run the specified function via Task.Run and returns a Task. </summary>
		public static rljrw<TResult> rveab<TResult>(Func<TResult> function)
		{
			rljrw<TResult> task = new rljrw<TResult>(function);
			task.ufxvz();
			return task;
		}

		/// <summary> Run the specified function with the state object via Task.Run and returns a Task. </summary>
		public static rljrw<TResult> ayucb<TResult>(Func<object, TResult> function, object state)
		{
			rljrw<TResult> task = new rljrw<TResult>(function, state);
			task.ufxvz();
			return task;
		}

		/// <summary> Run the specified function via Task.Run and returns a Task. Also flattens it. </summary>
		public static ziwpc qqbxk(Func<ziwpc> function)
		{
			// run function, get antecedent task
			rljrw<ziwpc> task = new rljrw<ziwpc>(function);
			task.ufxvz();

			// start continuation task
			return wpeih.lzeqz(task);
		}

		/// <summary> Run the specified function via Task.Run and returns a Task. Also flattens it. </summary>
		public static rljrw<TResult> odvsn<TResult>(Func<rljrw<TResult>> function)
		{
			// run function, get antecedent task
			rljrw<rljrw<TResult>> task = new rljrw<rljrw<TResult>>(function);
			task.ufxvz();

			// start continuation task
			return wpeih.jtopc<TResult>(task);
		}

		#endregion

		#region Task factories

		/// <summary> Create an non-startable task returning exception. </summary>
		public static ziwpc taber(Exception exception)
		{
			return xtukk<object>(exception);
		}

		/// <summary> Create an non-startable task returning exception. </summary>
		public static rljrw<TResult> xtukk<TResult>(Exception exception)
		{
			nmivu<TResult> source = new nmivu<TResult>();
			source.ocbrb(exception);
			return source.ckwsv;
		}

		/// <summary> Create an non-startable task returning value. </summary>
		public static rljrw<TResult> vhfuj<TResult>(TResult value)
		{
			nmivu<TResult> source = new nmivu<TResult>();
			source.uifhe(value);
			return source.ckwsv;
		}

		#endregion

		/// <summary> A task that is already in RanToCompletion state. </summary>
		public static ziwpc tojva { get { return completedTask; } }

		#endregion

		#region Counter instrumentations

		/// <summary> This property is true if task instrumentation is enabled and active. </summary>
		public static bool iqffo
		{
			// Comparing with -1 and writing -1 leaves the field unchanged. The call serves as an
			// atomic read of the current state.
			get { return yfoaw && Interlocked.CompareExchange(ref instrumentationState, -1, -1) == 1; }
		}

		/// <summary> Current value of the internal counter. </summary>
		public static int ewxqy { get { return missCount; } }

		/// <summary> A task that is already completed with the value 0. </summary>
		public static rljrw<int> xlnfg { get { return completedZero; } }

		/// <summary> A task that is already completed with the value true. </summary>
		public static rljrw<bool> eaaez { get { return completedTrue; } }

		/// <summary> A task that is already completed with the value false. </summary>
		public static rljrw<bool> wppyg { get { return completedFalse; } }

		#endregion

		#region Async sleep

		/// <summary> A task that is already in RanToCompletion state. </summary>
		public static ziwpc kdmyk { get { return tojva; } }

		/// <summary> Create a task that completes after the specified delay in milliseconds. </summary>
		public static ziwpc jndcg(int milliseconds)
		{
			nmivu<object> source = new nmivu<object>();

			// Zero completes synchronously. -1 leaves the source unset, so the task never
			// completes. Any other negative value throws.
			if (milliseconds == 0)
			{
				source.uifhe(null);
			}
			else if (milliseconds > 0)
			{
				// A failure reported by dqika.pqpqa faults the returned task instead of leaving it
				// pending.
				dqika.pqpqa(() => source.uifhe(null), exception => source.ocbrb(exception), milliseconds);
			}
			else if (milliseconds != -1)
			{
				throw joohs.ysccf("milliseconds", milliseconds, "Invalid value.");
			}

			return source.ckwsv;
		}

		#endregion

		#region Async wait

		/// <summary> Create a task that completes after the specified timeout. </summary>
		public static ziwpc grzap(int milliseconds, kdhzo cancellationToken)
		{
			if (milliseconds < -1)
				throw joohs.ysccf("milliseconds", milliseconds, "Invalid value.");

			if (milliseconds == 0)
				return tojva;

			if (cancellationToken.ypwfr)
				return tjfsj(cancellationToken);

			nmivu<object> source = new nmivu<object>();
			bool registered = false;
			jfgaw registration = default(jfgaw);

			if (cancellationToken.rkrfe)
			{
				// The callback is registered only for a token that can still be cancelled. A token
				// already cancelled was returned as a cancelled task above.
				registration = cancellationToken.heygu(cancelState, source);
				registered = true;
			}

			IDisposable timer = null;

			if (milliseconds > 0)
			{
				// The period is Timeout.Infinite, so the timer fires once. The timer and the
				// cancellation callback act on the same source, and whichever reaches it first
				// decides the outcome.
				timer = new System.Threading.Timer(timerElapsed, source, milliseconds, Timeout.Infinite);
			}

			// With -1 and a token that can never be cancelled, nothing can complete the source, so
			// the returned task never finishes. No cleanup is needed in that case.
			if (!registered && timer == null)
				return source.ckwsv;

			IDisposable cleanup;

			// Both the registration and the timer are kept alive until the source completes, then
			// disposed together: the registration first, then the timer.
			if (registered && timer != null)
			{
				cleanup = klxod.lqboz<jfgaw, IDisposable>(registration, timer);
			}
			else if (registered)
			{
				cleanup = registration;
			}
			else
			{
				cleanup = timer;
			}

			wpeih.yuoyx(source.ckwsv, disposeState, cleanup);
			return source.ckwsv;
		}

		#endregion

		#region Async waiting for all

		/// <summary> Waits for all provided tasks to complete. </summary>
		public static ziwpc rswed(IEnumerable<ziwpc> tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");
			return lfqpw<object>(tasks);
		}

		/// <summary> Waits for all provided tasks to complete. Also returns its result values. </summary>
		public static rljrw<TResult[]> vskzq<TResult>(IEnumerable<rljrw<TResult>> tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");
			// The sequence is copied once here, so later passes over it in lfqpw see the same
			// tasks.
			return lfqpw<TResult>(tasks.Cast<ziwpc>().ToArray());
		}

		/// <summary> Waits for all provided tasks to complete. </summary>
		public static ziwpc frpmg(params ziwpc[] tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");

			// An empty array returns the shared completed task without calling lfqpw.
			if (tasks.Length == 0)
				return tojva;

			return lfqpw<object>(tasks);
		}

		/// <summary> Waits for all provided tasks to complete. Also returns its result values. </summary>
		public static rljrw<TResult[]> rmnwm<TResult>(params rljrw<TResult>[] tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");

			return lfqpw<TResult>(tasks);
		}

		/// <summary> Waits for any one of the provided tasks to complete. </summary>
		public static rljrw<ziwpc> bjoes(IEnumerable<ziwpc> tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");
			return ytafr<ziwpc, muhbe>(tasks);
		}

		/// <summary> Waits for any one of the provided tasks to complete. </summary>
		public static rljrw<rljrw<TResult>> fgxea<TResult>(IEnumerable<rljrw<TResult>> tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");
			return ytafr<rljrw<TResult>, TResult>(tasks);
		}

		/// <summary> Waits for any one of the provided tasks to complete. </summary>
		public static rljrw<ziwpc> arzjp(params ziwpc[] tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");
			return ytafr<ziwpc, muhbe>(tasks);
		}

		/// <summary> Waits for any of the provided tasks to complete. </summary>
		public static rljrw<rljrw<TResult>> upqtz<TResult>(rljrw<TResult> task1, rljrw<TResult> task2)
		{
			if (task1 == null)
				throw new ArgumentNullException("task1");
			if (task2 == null)
				throw new ArgumentNullException("task2");

			nmivu<rljrw<TResult>> source = new nmivu<rljrw<TResult>>();

			// task1 is checked first, so when both have already finished, task1 is the result.
			if (task1.IsCompleted)
			{
				source.uifhe(task1);
			}
			else if (task2.IsCompleted)
			{
				source.uifhe(task2);
			}
			else
			{
				// Both continuations target one source, so the first task to finish sets it and
				// the later call does not replace it.
				wpeih.yuoyx(task1, TypedContinuation<TResult>.TrySetTask, source);
				wpeih.yuoyx(task2, TypedContinuation<TResult>.TrySetTask, source);
			}

			return source.ckwsv;
		}

		/// <summary> Waits for any of the provided tasks to complete. </summary>
		public static rljrw<ziwpc> cywge(ziwpc task1, ziwpc task2)
		{
			if (task1 == null)
				throw new ArgumentNullException("task1");
			if (task2 == null)
				throw new ArgumentNullException("task2");
			nmivu<ziwpc> source = new nmivu<ziwpc>();
			if (task1.IsCompleted)
			{
				source.uifhe(task1);
			}
			else if (task2.IsCompleted)
			{
				source.uifhe(task2);
			}
			else
			{
				wpeih.yuoyx(task1, setCompletedTask, source);
				wpeih.yuoyx(task2, setCompletedTask, source);
			}
			return source.ckwsv;
		}

		/// <summary> Waits for any one of the provided tasks to complete. </summary>
		public static rljrw<rljrw<TResult>> gzhnb<TResult>(params rljrw<TResult>[] tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");
			return ytafr<rljrw<TResult>, TResult>(tasks);
		}

		#endregion

		#region Helper methods

		internal static rljrw<TInnerTaskType> ytafr<TInnerTaskType, TTaskResult>(IEnumerable<TInnerTaskType> tasks) where TInnerTaskType : ziwpc
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");

			nmivu<TInnerTaskType> source = new nmivu<TInnerTaskType>();

			// fail on null task entries
			wahxr<ziwpc, glosp<ziwpc>> pending = lyopk.szhha<ziwpc>(8);
			int count = 0;
			foreach (TInnerTaskType task in tasks)
			{
				if (task == null)
					throw new ArgumentException("Null task was specified.");

				// FAST PATH: one of the tasks already finished
				if (task.IsCompleted)
				{
					source.uifhe(task);
					pending.tfvyb();
					return source.ckwsv;
				}

				// add task to list, count processed entries
				pending.siaeo(task);
				count++;
			}

			// bail if not at least one task is waiting
			if (count == 0)
				throw new ArgumentException("No tasks specified.", "tasks");

			// set up continuations between input and output tasks
			Action<ziwpc, object> continuation = typeof(TTaskResult) == voidTaskType ? setCompletedTask : TypedContinuation<TTaskResult>.TrySetTask;
			using (wahxr<ziwpc, glosp<ziwpc>>.fxrck enumerator = pending.ncedk())
			{
				while (enumerator.MoveNext())
				{
					wpeih.yuoyx(enumerator.Current, continuation, source);
				}
			}

			pending.tfvyb();
			return source.ckwsv;
		}

		internal static rljrw<TResult[]> lfqpw<TResult>(IEnumerable<ziwpc> tasks)
		{
			if (tasks == null)
				throw new ArgumentNullException("tasks");

			// collect pending tasks, and fail on null task entries
			wahxr<ziwpc, glosp<ziwpc>> pending = lyopk.szhha<ziwpc>(8);
			int count = 0;
			// The sequence is copied once, so axchq later reads the same tasks
			// that are counted here.
			tasks = tasks.ToArray();
			foreach (ziwpc task in tasks)
			{
				// Every entry is counted, finished or not. This count sizes the result array, so
				// results line up with the input order.
				count++;
				if (task == null)
				{
					throw new ArgumentException("Null task was specified.");
				}
				if (!task.IsCompleted)
				{
					pending.siaeo(task);
				}
			}

			// prepare output
			nmivu<TResult[]> source = new nmivu<TResult[]>();
			// Already finished tasks are never added to pending, so this counts only the tasks
			// still running. When it is zero, the output is set at once and no continuations are
			// attached.
			int remaining = pending.yaeqg;
			if (remaining == 0)
			{
				// FAST PATH: all input tasks have already completed, output can be set right away
				axchq<TResult>(source, tasks, count);
			}
			else
			{
				// SLOW PATH: set up continuations between input and output tasks
				Action<ziwpc> onCompleted = completed =>
				{
					// Only the continuation that brings the count to zero builds the output, so
					// the result is set exactly once, after every pending task has finished.
					if (Interlocked.Decrement(ref remaining) == 0)
					{
						axchq<TResult>(source, tasks, count);
					}
				};
				using (wahxr<ziwpc, glosp<ziwpc>>.fxrck enumerator = pending.ncedk())
				{
					while (enumerator.MoveNext())
					{
						// attach a continuation to each task which checks if all done
						wpeih.qkast(enumerator.Current, onCompleted);
					}
				}
			}

			// we're done
			pending.tfvyb();
			return source.ckwsv;
		}

		/// <summary>
		/// Faults win over cancellation. If any task faulted, the output is faulted with the inner
		/// exception of every faulted task, even when others were cancelled. Only when none faulted
		/// and at least one was cancelled is the output cancelled.
		/// </summary>
		private static void axchq<TResult>(nmivu<TResult[]> source, IEnumerable<ziwpc> tasks, int count)
		{
			IEnumerable<ziwpc> faulted = tasks.Where(isFaulted);
			if (faulted.Any())
			{
				source.wyhsd(faulted.Select(innerException));
				return;
			}
			if (tasks.Any(isCanceled))
			{
				source.itcwn();
				return;
			}

			// collect results
			TResult[] results = new TResult[count];
			int index = 0;
			foreach (ziwpc task in tasks)
			{
				results[index++] = cakbq<TResult>(task);
			}
			source.uifhe(results);
		}

		/// <summary>
		/// Tasks that carry no TResult value give default(TResult) in their slot. For example, a
		/// non-generic task in lfqpw&lt;int&gt; yields 0.
		/// </summary>
		private static TResult cakbq<TResult>(ziwpc task)
		{
			rljrw<TResult> typed = task as rljrw<TResult>;
			return typed != null ? typed.utzbk : default(TResult);
		}

		#endregion

		#region APM split-invoke

		/// <summary> Runs the function as a task and invokes the callback when it completes. </summary>
		public static IAsyncResult ueqtm<TResult>(Func<TResult> action, AsyncCallback callback, object state)
		{
			if (action == null)
				throw new ArgumentNullException("action");

			// execute the function we would like to invoke asynchronously
			rljrw<TResult> task = ayucb<TResult>(s => action(), state);

			// set up the user callback to execute in the continuation
			if (callback != null)
			{
				// The callback receives the task itself as the IAsyncResult, so it can be passed
				// to mmeiv to obtain the result.
				wpeih.qkast(task, completed => callback(task));
			}

			return task;
		}

		/// <summary> Ends an asynchronous operation started by <see cref="ueqtm{TResult}"/> and returns its result. </summary>
		public static TResult mmeiv<TResult>(IAsyncResult asyncResult)
		{
			if (asyncResult == null)
				throw new ArgumentNullException("asyncResult");
			// Any IAsyncResult not produced as an rljrw<TResult> is rejected, including one with a
			// different result type.
			rljrw<TResult> task = asyncResult as rljrw<TResult>;
			if (!(asyncResult is rljrw<TResult>))
				throw new ArgumentException(vngqs.swotc("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", ""));
			return wpeih.jlang<TResult>(task);
		}

		/// <summary> Allows a caller to upcast a Task of a class to a Task of one of its base classes. </summary>
		public static rljrw<TResult> pcwbr<TInnerResult, TResult>(this rljrw<TInnerResult> task) where TInnerResult : TResult
		{
			nmivu<TResult> source = new nmivu<TResult>();
			// The new task mirrors the outcome of the original. A result is passed through
			// unchanged as the base type, and a fault is unwrapped to its first inner exception.
			wpeih.qkast(task, completed =>
			{
				switch (completed.trkmt)
				{
					case TaskStatus.Canceled:
						source.itcwn();
						break;
					case TaskStatus.RanToCompletion:
						source.uifhe(task.utzbk);
						break;
					case TaskStatus.Faulted:
						source.ocbrb(task.uyuzd.InnerException);
						break;
					default:
						throw new InvalidOperationException("Unexpected task status.");
				}
			});
			return source.ckwsv;
		}

		#endregion

		#region APM wrapper

		/// <summary> Wraps an APM begin/end pair into a task that can be waited. </summary>
		/// <param name="beginFunc"> Action that receives an async callback. </param>
		/// <param name="endFunc"> Function that receives an IAsyncResult and returns TR. </param>
		public static rljrw<TR> kqrbl<TR>(Action<AsyncCallback> beginFunc, Func<IAsyncResult, TR> endFunc)
		{
			if (beginFunc == null)
				throw new ArgumentNullException("beginFunc");
			if (endFunc == null)
				throw new ArgumentNullException("endFunc");
			nmivu<TR> source = new nmivu<TR>();
			try
			{
				// Exceptions from endFunc inside the callback and from beginFunc itself both end
				// up as a faulted task, not as thrown exceptions.
				beginFunc(iar =>
				{
					try
					{
						TR result = endFunc(iar);
						source.uifhe(result);
					}
					catch (Exception exception)
					{
						source.ocbrb(exception);
					}
				}
				);
			}
			catch (Exception exception2)
			{
				source.ocbrb(exception2);
			}
			return source.ckwsv;
		}

		#endregion

		/// <summary> Create a task that eventually completes due to cancellation. </summary>
		public static ziwpc tjfsj(kdhzo ct)
		{
			return eogkh<object>(ct);
		}

		/// <summary> Create a task that eventually completes due to cancellation. </summary>
		public static rljrw<T> eogkh<T>(kdhzo ct)
		{
			// this should only be used if the token indicates cancellation
			if (!ct.ypwfr)
				throw new ArgumentOutOfRangeException("ct", "Cancellation has not been requested.");

			nmivu<T> source = new nmivu<T>();
			source.itcwn();
			return source.ckwsv;
		}

		public static bool csggv()
		{
			return false;
		}

		public static void bwdrd()
		{
		}

		public static void kojuv()
		{
		}

		private static class TypedContinuation<T>
		{
			public static readonly Action<ziwpc, object> TrySetTask = (task, state) => ((nmivu<rljrw<T>>)state).lkjhl((rljrw<T>)task);
		}
	}

	internal class klxod
	{
		#region Static members

		/// <summary> Creates a disposable object that contains two objects. </summary>
		public static IDisposable lqboz<TA1, TA2>(TA1 first, TA2 second) where TA1 : IDisposable where TA2 : IDisposable
		{
			return new DisposablePair<TA1, TA2>(first, second);
		}

		#endregion

		#region Nested types

		private class DisposablePair<T0, T1> : IDisposable where T0 : IDisposable where T1 : IDisposable
		{
			[hqnik]
			private T0 first;
			[hqnik]
			private T1 second;

			#region Constructor

			public DisposablePair(T0 first, T1 second)
			{
				this.first = first;
				this.second = second;
			}

			#endregion

			#region IDisposable members

			/// <summary>
			/// first is disposed before second. If first.Dispose throws, second is not disposed.
			/// </summary>
			public void Dispose()
			{
				first.Dispose();
				second.Dispose();
			}
			#endregion
		}

		#endregion
	}

	#endregion

	#endregion

	internal class utsta : Rebex.Security.Cryptography.CryptographicCollection<uirkh>, dkzsu
	{
		#region Constructor

		/// <summary> Creates a new instance of <see cref="utsta"/>. </summary>
		public utsta() : base(bxmaw.aiwud)
		{
		}

		#endregion
		#region CryptoCreator members

		/// <summary>
		/// Each call creates a new item, adds it to this collection and returns it.
		/// </summary>
		dkzsu dkzsu.crnku(bxmaw p0, bool p1, int p2)
		{
			uirkh item = new uirkh();
			pcybb.Add(item);
			return item;
		}

		void dkzsu.mxjur()
		{
		}

		#endregion
	}
}
