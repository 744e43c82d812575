/*
 * Extension methods that let amikd and ywayb<T> values be awaited, waited on while blocking,
 * chained with continuations, combined with LINQ query syntax, limited by a timeout or a
 * cancellation token, and flattened when nested. The blocking waits call pvhxp or rbdhr. They
 * replace a caught zeweo with its inner exception and then require the task to have ended in state
 * bwazi.leljy. Select, SelectMany and Unwrap each set up a private struct state machine, hand it
 * to a builder and return the builder's task. WithTimeout and WithCancellation race the source
 * against a timer or a token registration, and both sides share one nebcf object.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace giecv
{
	internal static class TaskExtensions
	{
		/// <summary>
		/// Awaiting a amikd directly builds a lkxon with the flag set to true. That is the same
		/// value a caller would pass as ConfigureAwait(true).
		/// </summary>
		public static lkxon GetAwaiter(this amikd task)
		{
			return new lkxon(task, true);
		}

		public static mqids<TResult> GetAwaiter<TResult>(this ywayb<TResult> task)
		{
			return new mqids<TResult>(task, true);
		}

		/// <summary>
		/// Forwards onCapturedContext to vfibw. Every state machine in this class passes false here
		/// or to the generic overload.
		/// </summary>
		public static vfibw ConfigureAwait(this amikd task, bool onCapturedContext)
		{
			return new vfibw(task, onCapturedContext);
		}

		public static thbzy<TResult> ConfigureAwait<TResult>(this ywayb<TResult> task, bool onCapturedContext)
		{
			return new thbzy<TResult>(task, onCapturedContext);
		}

		/// <summary>
		/// Blocks through WaitUnwrapped, so a failure surfaces as the inner exception rather than a
		/// zeweo. prxva is read only after the end state has been checked against bwazi.leljy.
		/// </summary>
		public static TResult WaitForResult<TResult>(this ywayb<TResult> task)
		{
			task.WaitUnwrapped();
			return task.prxva;
		}

		/// <summary>
		/// Returns false with default(TResult) when rbdhr gives up within timeout milliseconds. A
		/// task that finishes in any state other than bwazi.leljy throws instead of returning
		/// false.
		/// </summary>
		public static bool TryWaitForResult<TResult>(this ywayb<TResult> task, int timeout, out TResult result)
		{
			if (!task.TryWaitUnwrapped(timeout))
			{
				result = default(TResult);
				return false;
			}
			result = task.prxva;
			return true;
		}

		public static void WaitUnwrapped(this amikd task)
		{
			try
			{
				task.pvhxp();
			}
			catch (zeweo ex)
			{
				// A zeweo without an inner exception is passed on as itself, so gpach.tizen is
				// never handed null.
				Exception ex2 = ex.InnerException;
				if (ex2 == null)
				{
					ex2 = ex;
				}
				gpach.tizen(ex2);
			}
			// After a normal return from pvhxp, any end state other than bwazi.leljy still becomes
			// an InvalidOperationException.
			task.EnsureRanToCompletion();
		}

		public static bool TryWaitUnwrapped(this amikd task, int timeout)
		{
			try
			{
				// A false result from rbdhr means the wait ran out of time; that is reported as
				// false, not as an exception.
				if (!task.rbdhr(timeout))
				{
					return false;
				}
			}
			catch (zeweo ex)
			{
				Exception ex2 = ex.InnerException;
				if (ex2 == null)
				{
					ex2 = ex;
				}
				gpach.tizen(ex2);
			}
			task.EnsureRanToCompletion();
			return true;
		}

		/// <summary>
		/// The four ContinueWith helpers only check for null and then forward to the task's own
		/// ztiwq, fhjqq, huuaa or mvnvn.
		/// </summary>
		public static amikd ContinueWithAction(this amikd task, Action<amikd> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			return task.ztiwq(continuation);
		}

		/// <summary>
		/// This overload lets a cached static delegate be paired with a state object. The timeout
		/// handlers below receive their shared nebcf this way.
		/// </summary>
		public static amikd ContinueWithState(this amikd task, Action<amikd, object> continuation, object state)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			return task.fhjqq(continuation, state);
		}

		public static ywayb<TContinuationResult> ContinueWithFunc<TContinuationResult>(this amikd task, Func<amikd, TContinuationResult> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			return task.huuaa<TContinuationResult>(continuation);
		}

		public static ywayb<TContinuationResult> ContinueWithResultFunc<TOriginalResult, TContinuationResult>(this ywayb<TOriginalResult> task, Func<ywayb<TOriginalResult>, TContinuationResult> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			return task.mvnvn<TContinuationResult>(continuation);
		}

		/// <summary>
		/// Wraps a plain value in an already finished ywayb through lepsa.hssvi. The projection
		/// overload of SelectMany uses this to turn projectionFunc's result into a task.
		/// </summary>
		public static ywayb<TValue> AsCompletedTask<TValue>(this TValue value)
		{
			return lepsa.hssvi<TValue>(value);
		}

		public static amikd AsTask(this amikd task)
		{
			return task;
		}

		/// <summary>
		/// Unlike WaitUnwrapped, this rethrows the first entry of the zeweo's llnvk list and does
		/// not check the end state after a normal return. If llnvk is empty, LINQ's First itself
		/// throws InvalidOperationException.
		/// </summary>
		public static void WaitThrowingFirst(this amikd task)
		{
			try
			{
				task.pvhxp();
			}
			catch (zeweo ex)
			{
				throw ex.llnvk.First<Exception>();
			}
		}

		/// <summary>
		/// The null checks sit here, so bad arguments throw at the call site rather than inside the
		/// state machine.
		/// </summary>
		public static ywayb<TR> Select<TA, TR>(this ywayb<TA> sourceTask, Func<TA, TR> selectFunc)
		{
			if (sourceTask == null)
			{
				throw new ArgumentNullException("sourceTask");
			}
			if (selectFunc == null)
			{
				throw new ArgumentNullException("selectFunc");
			}
			return SelectCore(sourceTask, selectFunc);
		}

		[AsyncStateMachine(typeof(SelectStateMachine<,>))]
		public static ywayb<TR> SelectCore<TA, TR>(this ywayb<TA> task, Func<TA, TR> selectFunc)
		{
			SelectStateMachine<TA, TR> stateMachine = new SelectStateMachine<TA, TR>();
			stateMachine.source = task;
			stateMachine.selector = selectFunc;
			stateMachine.builder = ucvhw<TR>.cttcv();
			stateMachine.state = -1;
			ucvhw<TR> builder = stateMachine.builder;
			builder.cqdrh(ref stateMachine);
			return stateMachine.builder.mlidm;
		}

		public static ywayb<TR> SelectMany<TA, TR>(this ywayb<TA> sourceTask, Func<TA, ywayb<TR>> selectManyFunc)
		{
			if (sourceTask == null)
			{
				throw new ArgumentNullException("sourceTask");
			}
			if (selectManyFunc == null)
			{
				throw new ArgumentNullException("selectManyFunc");
			}
			return SelectManyCore(sourceTask, selectManyFunc);
		}

		[AsyncStateMachine(typeof(SelectManyStateMachine<,>))]
		public static ywayb<TR> SelectManyCore<TA, TR>(this ywayb<TA> task, Func<TA, ywayb<TR>> selectManyFunc)
		{
			SelectManyStateMachine<TA, TR> stateMachine = new SelectManyStateMachine<TA, TR>();
			stateMachine.source = task;
			stateMachine.selector = selectManyFunc;
			stateMachine.builder = ucvhw<TR>.cttcv();
			stateMachine.state = -1;
			ucvhw<TR> builder = stateMachine.builder;
			builder.cqdrh(ref stateMachine);
			return stateMachine.builder.mlidm;
		}

		/// <summary>
		/// Backs query syntax with two from clauses. For example, from a in t1 from b in f(a)
		/// select a + b first awaits t1, then awaits f(a), and then wraps projectionFunc(a, b) as a
		/// finished task. This is done by nesting two single-selector SelectMany calls.
		/// </summary>
		public static ywayb<TR> SelectMany<TA1, TA2, TR>(this ywayb<TA1> sourceTask, Func<TA1, ywayb<TA2>> selectManyFunc, Func<TA1, TA2, TR> projectionFunc)
		{
			if (sourceTask == null)
			{
				throw new ArgumentNullException("sourceTask");
			}
			if (selectManyFunc == null)
			{
				throw new ArgumentNullException("selectManyFunc");
			}
			if (projectionFunc == null)
			{
				throw new ArgumentNullException("projectionFunc");
			}
			return sourceTask.SelectMany<TA1, TR>(value => selectManyFunc(value).SelectMany<TA2, TR>(inner => projectionFunc(value, inner).AsCompletedTask()));
		}

		/// <summary>
		/// Same as the two-argument SelectMany, for chaining without query syntax.
		/// </summary>
		public static ywayb<TR> Then<TA, TR>(this ywayb<TA> sourceTask, Func<TA, ywayb<TR>> selectManyFunc)
		{
			return sourceTask.SelectMany(selectManyFunc);
		}

		/// <summary>
		/// An already finished task is returned as it is, and no timer starts. Otherwise the source
		/// and a timer from lepsa.yeelc each continue into a handler, and both handlers share one
		/// nebcf. The timer receives timeoutCancellation.eesfy. The completion is built with
		/// timeoutCancellation, which the task-side handler later reads back through vxrby.kjtcu to
		/// call cnyzk.
		/// </summary>
		public static ywayb<T> WithTimeout<T>(this ywayb<T> task, TimeSpan timeout)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (task.IsCompleted)
			{
				return task;
			}
			vhalv timeoutCancellation = new vhalv();
			nebcf<T> completion = new nebcf<T>(timeoutCancellation);
			task.ContinueWithState(TimeoutHandlers<T>.TaskCompleted, completion);
			// The span is truncated to whole milliseconds, so 1.5 seconds becomes 1500.
			lepsa.yeelc((int)timeout.TotalMilliseconds, timeoutCancellation.eesfy).ContinueWithState(TimeoutHandlers<T>.TimerElapsed, completion);
			return completion.vxrby;
		}

		public static amikd WithTimeout(this amikd task, TimeSpan timeout)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (task.IsCompleted)
			{
				return task;
			}
			vhalv timeoutCancellation = new vhalv();
			nebcf<object> completion = new nebcf<object>(timeoutCancellation);
			task.ContinueWithState(TaskCompletedHandler, completion);
			lepsa.yeelc((int)timeout.TotalMilliseconds, timeoutCancellation.eesfy).ContinueWithState(TimerElapsedHandler, completion);
			return completion.vxrby;
		}

		/// <summary>
		/// -1 is the only negative value allowed. new TimeSpan(0, 0, 0, 0, -1) is a span of -1 ms,
		/// which casts back to -1 for the timer; 2500 becomes 2.5 seconds and then 2500 again.
		/// </summary>
		public static ywayb<T> WithTimeout<T>(this ywayb<T> task, int milliseconds)
		{
			if (milliseconds < -1)
			{
				throw new ArgumentOutOfRangeException("milliseconds");
			}
			TimeSpan timeout = new TimeSpan(0, 0, 0, 0, milliseconds);
			return task.WithTimeout<T>(timeout);
		}

		public static amikd WithTimeout(this amikd task, int milliseconds)
		{
			if (milliseconds < -1)
			{
				throw new ArgumentOutOfRangeException("milliseconds");
			}
			TimeSpan timeout = new TimeSpan(0, 0, 0, 0, milliseconds);
			return task.WithTimeout(timeout);
		}

		/// <summary>
		/// A finished task, or a token equal to xthse.mpcuy, comes back unchanged and nothing is
		/// registered. Otherwise maklr is called on the token before any wrapper exists.
		/// Cancellation calls zxayg on completion through CancellationCallbacks. When the source
		/// ends, its continuation disposes the registration and then passes completion and the
		/// source to jwkxn.gfjzm.
		/// </summary>
		public static ywayb<T> WithCancellation<T>(this ywayb<T> task, xthse cancellationToken)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (task.IsCompleted || cancellationToken.Equals(xthse.mpcuy))
			{
				return task;
			}
			cancellationToken.maklr();
			nebcf<T> completion = new nebcf<T>();
			iwgvi registration = cancellationToken.sgrgi(CancellationCallbacks<T>.CancelCompletion, completion);
			task.ContinueWithResultFunc<T, wxrce>(t =>
			{
				registration.Dispose();
				jwkxn.gfjzm<T, T>(completion, t);
				return wxrce.xtfnh;
			});
			return completion.vxrby;
		}

		/// <summary>
		/// Non-generic version of the method above. It uses nebcf&lt;object&gt; and jwkxn.nfxzz in
		/// place of the typed calls.
		/// </summary>
		public static amikd WithCancellation(this amikd task, xthse cancellationToken)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (task.IsCompleted || cancellationToken.Equals(xthse.mpcuy))
			{
				return task;
			}
			cancellationToken.maklr();
			nebcf<object> completion = new nebcf<object>();
			iwgvi registration = cancellationToken.sgrgi(CancellationCallbacks<object>.CancelCompletion, completion);
			task.ContinueWithAction(t =>
			{
				registration.Dispose();
				jwkxn.nfxzz<object>(completion, t);
			});
			return completion.vxrby;
		}

		/// <summary>
		/// Reads yeayk only to touch it, keeping the value alive through GC.KeepAlive. A finished
		/// task is touched at once; an unfinished one is touched when its continuation runs.
		/// </summary>
		public static void ObserveExceptions(this amikd task)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (task.IsCompleted)
			{
				GC.KeepAlive(task.yeayk);
				return;
			}
			task.ContinueWithAction(ObserveException);
		}

		[AsyncStateMachine(typeof(UnwrapStateMachine))]
		public static amikd Unwrap(this ywayb<amikd> outerTask)
		{
			UnwrapStateMachine stateMachine = new UnwrapStateMachine();
			stateMachine.outerTask = outerTask;
			stateMachine.builder = sjjva.osmqx();
			stateMachine.state = -1;
			sjjva builder = stateMachine.builder;
			builder.qgcod(ref stateMachine);
			return stateMachine.builder.gwwwi;
		}

		[AsyncStateMachine(typeof(UnwrapStateMachine<>))]
		public static ywayb<T> Unwrap<T>(this ywayb<ywayb<T>> outerTask)
		{
			UnwrapStateMachine<T> stateMachine = new UnwrapStateMachine<T>();
			stateMachine.outerTask = outerTask;
			stateMachine.builder = ucvhw<T>.cttcv();
			stateMachine.state = -1;
			ucvhw<T> builder = stateMachine.builder;
			builder.cqdrh(ref stateMachine);
			return stateMachine.builder.mlidm;
		}

		private static void EnsureRanToCompletion(this amikd task)
		{
			// Compares zymao with bwazi.leljy. Any other value is included in the message of the
			// InvalidOperationException.
			bool flag = task.zymao != bwazi.leljy;
			if (flag)
			{
				throw new InvalidOperationException("Unexpected task state: " + task.zymao);
			}
		}

		private static void ObserveException(amikd task)
		{
			GC.KeepAlive(task.yeayk);
		}

		private static void CompleteFromTask(amikd task, object state)
		{
			// Runs when the source task ends. It passes the outcome to completion through
			// jwkxn.nfxzz and then calls cnyzk(false) on the vhalv whose eesfy token the timer
			// received. An exception raised on the way goes to completion.ymvhs.
			nebcf<object> completion = null;
			try
			{
				completion = (nebcf<object>)state;
				vhalv timeoutCancellation = (vhalv)completion.vxrby.kjtcu;
				jwkxn.nfxzz<object>(completion, task);
				timeoutCancellation.cnyzk(false);
			}
			catch (Exception ex)
			{
				if (completion != null)
				{
					completion.ymvhs(ex);
				}
			}
		}

		private static void FailOnTimeout(amikd timerTask, object state)
		{
			// Runs when the timer task ends. If tjcfd is false, the wrapper is given a
			// TimeoutException through okxik. If tjcfd is true, nothing happens here and the
			// outcome is left to the task-side handler.
			nebcf<object> completion = null;
			try
			{
				completion = (nebcf<object>)state;
				if (!timerTask.tjcfd)
				{
					completion.okxik(new TimeoutException());
				}
			}
			catch (Exception ex)
			{
				completion.okxik(ex);
			}
		}

		/// <summary>
		/// Both handlers are created once and reused by every call to the non-generic WithTimeout.
		/// </summary>
		private static readonly Action<amikd, object> TaskCompletedHandler = new Action<amikd, object>(CompleteFromTask);

		private static readonly Action<amikd, object> TimerElapsedHandler = new Action<amikd, object>(FailOnTimeout);

		/// <summary>
		/// Each T0 closes this class separately, so every element type gets its own cached pair of
		/// handlers.
		/// </summary>
		private static class TimeoutHandlers<T0>
		{
			public static readonly Action<amikd, object> TaskCompleted = new Action<amikd, object>(CompleteFromTask);

			public static readonly Action<amikd, object> TimerElapsed = new Action<amikd, object>(FailOnTimeout);

			private static void CompleteFromTask(amikd task, object state)
			{
				ywayb<T0> typedTask = null;
				nebcf<T0> completion = null;
				try
				{
					// The cast holds because WithTimeout<T> registers this handler on the typed
					// ywayb<T> itself.
					typedTask = (ywayb<T0>)task;
					completion = (nebcf<T0>)state;
					vhalv timeoutCancellation = (vhalv)completion.vxrby.kjtcu;
					jwkxn.gfjzm<T0, T0>(completion, typedTask);
					timeoutCancellation.cnyzk(false);
				}
				catch (Exception ex)
				{
					completion.okxik(ex);
				}
			}

			private static void FailOnTimeout(amikd timerTask, object state)
			{
				nebcf<T0> completion = null;
				try
				{
					completion = (nebcf<T0>)state;
					if (!timerTask.tjcfd)
					{
						completion.okxik(new TimeoutException());
					}
				}
				catch (Exception ex)
				{
					completion.okxik(ex);
				}
			}
		}

		/// <summary>
		/// Token callback: casts the registered state back to nebcf&lt;T0&gt; and calls zxayg on
		/// it.
		/// </summary>
		private static class CancellationCallbacks<T0>
		{
			public static readonly Action<object> CancelCompletion = new Action<object>(Cancel);

			private static void Cancel(object state)
			{
				((nebcf<T0>)state).zxayg();
			}
		}

		[StructLayout(LayoutKind.Auto)]
		private struct SelectStateMachine<TA, TR> : eweun
		{
			void eweun.qkavt()
			{
				TR result;
				try
				{
					Func<TA, TR> func;
					thbzy<TA> awaiter;
					if (state != 0)
					{
						func = selector;
						// A false roqfj means the source is still pending. The machine saves the
						// selector and awaiter, sets state 0, hands itself by ref to builder.xofzn
						// and returns; the next qkavt call enters the else branch.
						awaiter = source.ConfigureAwait(false).womfp();
						if (!awaiter.roqfj)
						{
							stashedSelector = func;
							state = 0;
							pendingAwaiter = awaiter;
							builder.xofzn(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						// Both saved fields are cleared on resume, so the struct holds no
						// references to them once the step continues.
						func = (Func<TA, TR>)stashedSelector;
						stashedSelector = null;
						awaiter = pendingAwaiter;
						pendingAwaiter = default(thbzy<TA>);
						state = -1;
					}
					TA value = awaiter.dgsnb();
					result = func(value);
				}
				catch (Exception ex)
				{
					state = -2;
					builder.pqpkm(ex);
					return;
				}
				state = -2;
				builder.ipxmh(result);
			}

			void eweun.nqdxe(eweun stateMachine)
			{
				builder.rouws(stateMachine);
			}

			public int state;

			public ucvhw<TR> builder;

			public ywayb<TA> source;

			public Func<TA, TR> selector;

			private thbzy<TA> pendingAwaiter;

			private object stashedSelector;
		}

		[StructLayout(LayoutKind.Auto)]
		private struct SelectManyStateMachine<TA, TR> : eweun
		{
			void eweun.qkavt()
			{
				TR result;
				try
				{
					thbzy<TR> innerAwaiter;
					if (state == 0)
					{
						innerAwaiter = pendingInnerAwaiter;
						pendingInnerAwaiter = default(thbzy<TR>);
						state = -1;
					}
					else
					{
						Func<TA, ywayb<TR>> func;
						thbzy<TA> outerAwaiter;
						if (state == 1)
						{
							func = (Func<TA, ywayb<TR>>)stashedSelector;
							stashedSelector = null;
							outerAwaiter = pendingOuterAwaiter;
							pendingOuterAwaiter = default(thbzy<TA>);
							state = -1;
						}
						else
						{
							func = selector;
							outerAwaiter = source.ConfigureAwait(false).womfp();
							if (!outerAwaiter.roqfj)
							{
								stashedSelector = func;
								state = 1;
								pendingOuterAwaiter = outerAwaiter;
								builder.xofzn(ref outerAwaiter, ref this);
								return;
							}
						}
						TA value = outerAwaiter.dgsnb();
						// selector runs only after the source value is available, and its task is
						// awaited without the captured context like the source.
						innerAwaiter = func(value).ConfigureAwait(false).womfp();
						if (!innerAwaiter.roqfj)
						{
							state = 0;
							pendingInnerAwaiter = innerAwaiter;
							builder.xofzn(ref innerAwaiter, ref this);
							return;
						}
					}
					result = innerAwaiter.dgsnb();
				}
				catch (Exception ex)
				{
					state = -2;
					builder.pqpkm(ex);
					return;
				}
				state = -2;
				builder.ipxmh(result);
			}

			void eweun.nqdxe(eweun stateMachine)
			{
				builder.rouws(stateMachine);
			}

			public int state;

			public ucvhw<TR> builder;

			public ywayb<TA> source;

			public Func<TA, ywayb<TR>> selector;

			private thbzy<TA> pendingOuterAwaiter;

			private object stashedSelector;

			private thbzy<TR> pendingInnerAwaiter;
		}

		[StructLayout(LayoutKind.Auto)]
		private struct UnwrapStateMachine : eweun
		{
			void eweun.qkavt()
			{
				try
				{
					vfibw innerAwaiter;
					if (state == 1)
					{
						innerAwaiter = pendingInnerAwaiter;
						pendingInnerAwaiter = default(vfibw);
						state = -1;
					}
					else
					{
						thbzy<amikd> outerAwaiter;
						if (state == 0)
						{
							outerAwaiter = pendingOuterAwaiter;
							pendingOuterAwaiter = default(thbzy<amikd>);
							state = -1;
						}
						else
						{
							if (outerTask == null)
							{
								throw new ArgumentNullException("outerTask");
							}
							outerAwaiter = outerTask.ConfigureAwait(false).womfp();
							if (!outerAwaiter.roqfj)
							{
								state = 0;
								pendingOuterAwaiter = outerAwaiter;
								builder.pvsys(ref outerAwaiter, ref this);
								return;
							}
						}
						// The inner task is stored in a field so it stays referenced while its
						// awaiter is pending.
						innerTask = outerAwaiter.dgsnb();
						innerAwaiter = innerTask.ConfigureAwait(false).jkwrp();
						if (!innerAwaiter.qchfm)
						{
							state = 1;
							pendingInnerAwaiter = innerAwaiter;
							builder.pvsys(ref innerAwaiter, ref this);
							return;
						}
					}
					// gpozh is called only to observe the inner outcome. There is no value to pass
					// on.
					innerAwaiter.gpozh();
				}
				catch (Exception ex)
				{
					state = -2;
					builder.foiba(ex);
					return;
				}
				state = -2;
				builder.gwikx();
			}

			void eweun.nqdxe(eweun stateMachine)
			{
				builder.kjodf(stateMachine);
			}

			public int state;

			public sjjva builder;

			public ywayb<amikd> outerTask;

			public amikd innerTask;

			private thbzy<amikd> pendingOuterAwaiter;

			private vfibw pendingInnerAwaiter;
		}

		[StructLayout(LayoutKind.Auto)]
		private struct UnwrapStateMachine<T> : eweun
		{
			void eweun.qkavt()
			{
				T result;
				try
				{
					thbzy<T> innerAwaiter;
					if (state == 1)
					{
						innerAwaiter = pendingInnerAwaiter;
						pendingInnerAwaiter = default(thbzy<T>);
						state = -1;
					}
					else
					{
						thbzy<ywayb<T>> outerAwaiter;
						if (state == 0)
						{
							outerAwaiter = pendingOuterAwaiter;
							pendingOuterAwaiter = default(thbzy<ywayb<T>>);
							state = -1;
						}
						else
						{
							if (outerTask == null)
							{
								throw new ArgumentNullException("outerTask");
							}
							outerAwaiter = outerTask.ConfigureAwait(false).womfp();
							if (!outerAwaiter.roqfj)
							{
								state = 0;
								pendingOuterAwaiter = outerAwaiter;
								builder.xofzn(ref outerAwaiter, ref this);
								return;
							}
						}
						innerTask = outerAwaiter.dgsnb();
						innerAwaiter = innerTask.ConfigureAwait(false).womfp();
						if (!innerAwaiter.roqfj)
						{
							state = 1;
							pendingInnerAwaiter = innerAwaiter;
							builder.xofzn(ref innerAwaiter, ref this);
							return;
						}
					}
					// Reached either directly after a synchronous inner completion or on resuming
					// from state 1. Both paths hold a completed innerAwaiter.
					result = innerAwaiter.dgsnb();
				}
				catch (Exception ex)
				{
					state = -2;
					builder.pqpkm(ex);
					return;
				}
				state = -2;
				builder.ipxmh(result);
			}

			void eweun.nqdxe(eweun stateMachine)
			{
				builder.rouws(stateMachine);
			}

			public int state;

			public ucvhw<T> builder;

			public ywayb<ywayb<T>> outerTask;

			public ywayb<T> innerTask;

			private thbzy<ywayb<T>> pendingOuterAwaiter;

			private thbzy<T> pendingInnerAwaiter;
		}
	}
}
