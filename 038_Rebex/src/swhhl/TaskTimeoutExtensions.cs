/*
 * Wraps a zeodo<T> or smsua so that it can end with a TimeoutException or through a zcciv token;
 * the wrapped task itself is not acted on. The public methods check their arguments and return the
 * task unchanged when no wrapping is needed. Otherwise a Core method fills a state machine struct,
 * starts it through AsyncTaskBuilder, and returns the builder's task. Each machine first awaits
 * umksq.ffeez or dzjlc over the task and a second task built from the timeout or token. It then
 * awaits a finished task, so that task's outcome becomes the wrapper's outcome.
 */
using System;
using System.Security.Permissions;

namespace swhhl
{
	[ExtensionMarker]
	internal static class TaskTimeoutExtensions
	{
		/// <summary>
		/// One cached delegate exists per T. It casts its state to gjtog&lt;T&gt; and calls xfpon,
		/// so each registration passes the gjtog as state rather than capturing it.
		/// </summary>
		private static class CancelCallback<T>
		{
			public static readonly System.Action<object> Callback = state => ((gjtog<T>)state).xfpon();
		}

		[ExtensionMarker]
		public static zeodo<T> WithTimeout<T>(zeodo<T> task, System.TimeSpan timeout)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			// A zero or positive timeout wraps only an unfinished task; a finished one is returned
			// as is. A negative timeout is accepted only when it equals umksq.sxkxu, and then the
			// task is returned unwrapped. Any other negative value throws
			// ArgumentOutOfRangeException.
			if (timeout >= System.TimeSpan.Zero)
			{
				if (!task.IsCompleted)
				{
					return WithTimeoutCore<T>(task, timeout);
				}
				return task;
			}
			if (timeout == umksq.sxkxu)
			{
				return task;
			}
			throw new ArgumentOutOfRangeException("timeout");
		}

		[ExtensionMarker]
		public static smsua WithTimeout(smsua task, System.TimeSpan timeout)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (timeout >= System.TimeSpan.Zero)
			{
				if (!task.IsCompleted)
				{
					return WithTimeoutCore(task, timeout);
				}
				return task;
			}
			if (timeout == umksq.sxkxu)
			{
				return task;
			}
			throw new ArgumentOutOfRangeException("timeout");
		}

		[ExtensionMarker]
		public static zeodo<T> WithCancellation<T>(zeodo<T> task, zcciv cancellationToken)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			// A finished task, or a token equal to zcciv.omdnp, gets no wrapper and is returned
			// unchanged.
			if (task.IsCompleted || cancellationToken.Equals((object)zcciv.omdnp))
			{
				return task;
			}
			// mjurh runs before any state machine exists, so whatever it throws reaches the caller
			// directly rather than through a returned task.
			cancellationToken.mjurh();
			return WithCancellationCore<T>(task, cancellationToken);
		}

		[ExtensionMarker]
		public static smsua WithCancellation(smsua task, zcciv cancellationToken)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (task.IsCompleted || cancellationToken.Equals((object)zcciv.omdnp))
			{
				return task;
			}
			cancellationToken.mjurh();
			return WithCancellationCore(task, cancellationToken);
		}

		[ExtensionMarker]
		public static smsua WithTimeout(smsua task, System.TimeSpan timeout, zcciv cancellationToken)
		{
			// The timeout wrapper is built first and the cancellation wrapper goes around it, so
			// either one can end the returned task. An already finished task passes through both
			// unchanged.
			return WithCancellation(WithTimeout(task, timeout), cancellationToken);
		}

		[ExtensionMarker]
		public static zeodo<T> WithTimeout<T>(zeodo<T> task, System.TimeSpan timeout, zcciv cancellationToken)
		{
			return WithCancellation<T>(WithTimeout<T>(task, timeout), cancellationToken);
		}

		[AsyncMethodStateMachine(typeof(TaskTimeoutExtensions.CancellationStateMachine<>))]
		private static zeodo<T> WithCancellationCore<T>(zeodo<T> task, zcciv cancellationToken)
		{
			TaskTimeoutExtensions.CancellationStateMachine<T> stateMachine = default(TaskTimeoutExtensions.CancellationStateMachine<T>);
			stateMachine.builder = AsyncTaskBuilder<T>.Create();
			stateMachine.task = task;
			stateMachine.cancellationToken = cancellationToken;
			// -1 marks a machine that has not yet started. The struct must be filled first because
			// Start takes it by ref and runs kzcss at once on the calling thread.
			stateMachine.state = -1;
			stateMachine.builder.Start<TaskTimeoutExtensions.CancellationStateMachine<T>>(ref stateMachine);
			return stateMachine.builder.Task;
		}

		[AsyncMethodStateMachine(typeof(TaskTimeoutExtensions.CancellationStateMachine))]
		private static smsua WithCancellationCore(smsua task, zcciv cancellationToken)
		{
			TaskTimeoutExtensions.CancellationStateMachine stateMachine = default(TaskTimeoutExtensions.CancellationStateMachine);
			stateMachine.builder = AsyncTaskBuilder.Create();
			stateMachine.task = task;
			stateMachine.cancellationToken = cancellationToken;
			stateMachine.state = -1;
			stateMachine.builder.Start<TaskTimeoutExtensions.CancellationStateMachine>(ref stateMachine);
			return stateMachine.builder.Task;
		}

		[AsyncMethodStateMachine(typeof(TaskTimeoutExtensions.TimeoutStateMachine))]
		private static smsua WithTimeoutCore(smsua task, System.TimeSpan timeout)
		{
			TaskTimeoutExtensions.TimeoutStateMachine stateMachine = default(TaskTimeoutExtensions.TimeoutStateMachine);
			stateMachine.builder = AsyncTaskBuilder.Create();
			stateMachine.task = task;
			stateMachine.timeout = timeout;
			stateMachine.state = -1;
			stateMachine.builder.Start<TaskTimeoutExtensions.TimeoutStateMachine>(ref stateMachine);
			return stateMachine.builder.Task;
		}

		[AsyncMethodStateMachine(typeof(TaskTimeoutExtensions.TimeoutStateMachine<>))]
		private static zeodo<T> WithTimeoutCore<T>(zeodo<T> task, System.TimeSpan timeout)
		{
			TaskTimeoutExtensions.TimeoutStateMachine<T> stateMachine = default(TaskTimeoutExtensions.TimeoutStateMachine<T>);
			stateMachine.builder = AsyncTaskBuilder<T>.Create();
			stateMachine.task = task;
			stateMachine.timeout = timeout;
			stateMachine.state = -1;
			stateMachine.builder.Start<TaskTimeoutExtensions.TimeoutStateMachine<T>>(ref stateMachine);
			return stateMachine.builder.Task;
		}

		/// <summary>
		/// States: -1 running, 0 suspended on the first await, 1 suspended on the second, -2
		/// finished. WithCancellationCore sets task, cancellationToken, builder and state before
		/// the first kzcss call.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct CancellationStateMachine : lqfuh
		{
			public int state;
			public AsyncTaskBuilder builder;
			public zcciv cancellationToken;
			public smsua task;
			private phazu registration;
			private mybot<smsua> anyAwaiter;
			private faasc taskAwaiter;

			void lqfuh.kzcss()
			{
				// This is a local, so it is set only on the first entry. Resumed calls take the
				// state 0 or 1 branches, which never read it.
				gjtog<xdnbv> cancelSource = null;
				int currentState = state;
				try
				{
					// As uint, -1 becomes 4294967295, so this test holds for every state except 0
					// and 1, that is, on the first entry but not on a resume.
					if ((uint)currentState > 1u)
					{
						cancelSource = new gjtog<xdnbv>();
						// The token gets the cached callback with cancelSource as state; when the
						// callback fires, it calls xfpon on cancelSource.
						registration = cancellationToken.grtma(CancelCallback<xdnbv>.Callback, cancelSource);
					}
					try
					{
						faasc awaiter;
						// When resuming after the second await, the saved awaiter is taken back
						// and its field cleared. currentState is set to -1 so the finally block
						// releases the registration.
						if (currentState == 1)
						{
							awaiter = taskAwaiter;
							taskAwaiter = default(faasc);
							currentState = -1;
							state = -1;
						}
						else
						{
							mybot<smsua> firstAwaiter;
							if (currentState == 0)
							{
								firstAwaiter = anyAwaiter;
								anyAwaiter = default(mybot<smsua>);
								currentState = -1;
								state = -1;
							}
							else
							{
								// On the first entry this awaits umksq.ffeez over the wrapped task
								// and cancelSource's task; its result is the smsua awaited next.
								firstAwaiter = fchnm.jpucs<smsua>(umksq.ffeez(task, cancelSource.hrymq), false).pxrcy();
								// If still pending, the awaiter is saved, state becomes 0, the
								// machine goes to builder.judcl, and kzcss returns. A currentState
								// of 0 keeps the finally block from disposing the registration.
								if (!firstAwaiter.wceft)
								{
									currentState = 0;
									state = 0;
									anyAwaiter = firstAwaiter;
									builder.judcl<mybot<smsua>, TaskTimeoutExtensions.CancellationStateMachine>(ref firstAwaiter, ref this);
									return;
								}
							}
							// Awaiting the smsua from the first await passes on its outcome: the
							// wrapped task's completion or fault, or whatever cancelSource's task
							// ends with.
							awaiter = fchnm.xbnse(firstAwaiter.urjsf(), false).qkaor();
							if (!awaiter.ffdqs)
							{
								currentState = 1;
								state = 1;
								taskAwaiter = awaiter;
								builder.judcl<faasc, TaskTimeoutExtensions.CancellationStateMachine>(ref awaiter, ref this);
								return;
							}
						}
						awaiter.ivclz();
					}
					finally
					{
						// Only a machine that is not suspending has currentState -1. So the
						// registration is released on success and on failure, but kept while
						// waiting, when currentState is 0 or 1.
						if (currentState < 0)
						{
							registration.Dispose();
						}
					}
					registration = default(phazu);
				}
				catch (Exception exception)
				{
					// Any failure ends the machine. SetException turns an
					// OperationCanceledException into efjzg and any other exception into uivnz.
					state = -2;
					builder.SetException(exception);
					return;
				}
				state = -2;
				builder.SetResult();
			}

			[System.Diagnostics.DebuggerHidden]
			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Same state numbering as CancellationStateMachine. delayCancellation and delayTask are
		/// fields because both must outlive the first suspension.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct TimeoutStateMachine : lqfuh
		{
			public int state;
			public AsyncTaskBuilder builder;
			public System.TimeSpan timeout;
			public smsua task;
			private mbiow delayCancellation;
			private smsua delayTask;
			private mybot<smsua> anyAwaiter;
			private faasc taskAwaiter;

			void lqfuh.kzcss()
			{
				int currentState = state;
				try
				{
					if ((uint)currentState > 1u)
					{
						// Created only on the first entry. Its vlqtb goes into the task that
						// umksq.kbehc builds from the timeout, and jzwzh is called on it once the
						// wrapped task is found to be the first await's result.
						delayCancellation = new mbiow();
					}
					try
					{
						faasc awaiter;
						if (currentState == 1)
						{
							awaiter = taskAwaiter;
							taskAwaiter = default(faasc);
							currentState = -1;
							state = -1;
						}
						else
						{
							mybot<smsua> firstAwaiter;
							if (currentState == 0)
							{
								firstAwaiter = anyAwaiter;
								anyAwaiter = default(mybot<smsua>);
								currentState = -1;
								state = -1;
							}
							else
							{
								delayTask = umksq.kbehc(timeout, delayCancellation.vlqtb);
								// The result of this await is compared by reference with delayTask
								// below to tell which of the two tasks it is.
								firstAwaiter = fchnm.jpucs<smsua>(umksq.ffeez(task, delayTask), false).pxrcy();
								if (!firstAwaiter.wceft)
								{
									currentState = 0;
									state = 0;
									anyAwaiter = firstAwaiter;
									builder.judcl<mybot<smsua>, TaskTimeoutExtensions.TimeoutStateMachine>(ref firstAwaiter, ref this);
									return;
								}
							}
							smsua completedTask = firstAwaiter.urjsf();
							// Reference equality with delayTask selects the timeout case. The
							// TimeoutException reaches builder.SetException through the catch and
							// goes to uivnz, because it is not an OperationCanceledException.
							if ((object)completedTask == (object)delayTask)
							{
								throw new System.TimeoutException();
							}
							delayCancellation.jzwzh();
							awaiter = fchnm.xbnse(completedTask, false).qkaor();
							if (!awaiter.ffdqs)
							{
								currentState = 1;
								state = 1;
								taskAwaiter = awaiter;
								builder.judcl<faasc, TaskTimeoutExtensions.TimeoutStateMachine>(ref awaiter, ref this);
								return;
							}
						}
						awaiter.ivclz();
						delayTask = null;
					}
					finally
					{
						// Disposal happens only when currentState is -1, that is, on completion or
						// failure, never before a suspension.
						if (currentState < 0 && delayCancellation != null)
						{
							((System.IDisposable)delayCancellation).Dispose();
						}
					}
					delayCancellation = null;
				}
				catch (Exception exception)
				{
					state = -2;
					builder.SetException(exception);
					return;
				}
				state = -2;
				builder.SetResult();
			}

			[System.Diagnostics.DebuggerHidden]
			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Generic form of TimeoutStateMachine. After the timeout check, it awaits the original
		/// task to read its T value, and it suspends through builder.xnpcc instead of judcl.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct TimeoutStateMachine<T> : lqfuh
		{
			public int state;
			public AsyncTaskBuilder<T> builder;
			public System.TimeSpan timeout;
			public zeodo<T> task;
			private mbiow delayCancellation;
			private smsua delayTask;
			private mybot<smsua> anyAwaiter;
			private mybot<T> resultAwaiter;

			void lqfuh.kzcss()
			{
				int currentState = state;
				T result;
				try
				{
					if ((uint)currentState > 1u)
					{
						delayCancellation = new mbiow();
					}
					try
					{
						mybot<T> awaiter;
						if (currentState == 1)
						{
							awaiter = resultAwaiter;
							resultAwaiter = default(mybot<T>);
							currentState = -1;
							state = -1;
						}
						else
						{
							mybot<smsua> firstAwaiter;
							if (currentState == 0)
							{
								firstAwaiter = anyAwaiter;
								anyAwaiter = default(mybot<smsua>);
								currentState = -1;
								state = -1;
							}
							else
							{
								delayTask = umksq.kbehc(timeout, delayCancellation.vlqtb);
								firstAwaiter = fchnm.jpucs<smsua>(umksq.ffeez(task, delayTask), false).pxrcy();
								if (!firstAwaiter.wceft)
								{
									currentState = 0;
									state = 0;
									anyAwaiter = firstAwaiter;
									builder.xnpcc<mybot<smsua>, TaskTimeoutExtensions.TimeoutStateMachine<T>>(ref firstAwaiter, ref this);
									return;
								}
							}
							// As in the non-generic machine, the first await's result is compared
							// with delayTask by reference. If it differs, jzwzh is called and the
							// wrapped task is awaited for its value.
							if ((object)firstAwaiter.urjsf() == (object)delayTask)
							{
								throw new System.TimeoutException();
							}
							delayCancellation.jzwzh();
							awaiter = fchnm.jpucs<T>(task, false).pxrcy();
							if (!awaiter.wceft)
							{
								currentState = 1;
								state = 1;
								resultAwaiter = awaiter;
								builder.xnpcc<mybot<T>, TaskTimeoutExtensions.TimeoutStateMachine<T>>(ref awaiter, ref this);
								return;
							}
						}
						// result is assigned only here. Every other path returns or throws, so it
						// is always set when SetResult reads it.
						result = awaiter.urjsf();
					}
					finally
					{
						if (currentState < 0 && delayCancellation != null)
						{
							((System.IDisposable)delayCancellation).Dispose();
						}
					}
				}
				catch (Exception exception)
				{
					state = -2;
					builder.SetException(exception);
					return;
				}
				state = -2;
				builder.SetResult(result);
			}

			[System.Diagnostics.DebuggerHidden]
			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Generic form of CancellationStateMachine. cancelSource is a gjtog&lt;T&gt;,
		/// umksq.dzjlc&lt;T&gt; yields a zeodo&lt;T&gt; that is awaited for its value, and that
		/// value goes to SetResult.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct CancellationStateMachine<T> : lqfuh
		{
			public int state;
			public AsyncTaskBuilder<T> builder;
			public zcciv cancellationToken;
			public zeodo<T> task;
			private phazu registration;
			private mybot<zeodo<T>> anyAwaiter;
			private mybot<T> resultAwaiter;

			void lqfuh.kzcss()
			{
				gjtog<T> cancelSource = null;
				int currentState = state;
				T result;
				try
				{
					if ((uint)currentState > 1u)
					{
						cancelSource = new gjtog<T>();
						registration = cancellationToken.grtma(CancelCallback<T>.Callback, cancelSource);
					}
					try
					{
						mybot<T> awaiter;
						if (currentState == 1)
						{
							awaiter = resultAwaiter;
							resultAwaiter = default(mybot<T>);
							currentState = -1;
							state = -1;
						}
						else
						{
							mybot<zeodo<T>> firstAwaiter;
							if (currentState == 0)
							{
								firstAwaiter = anyAwaiter;
								anyAwaiter = default(mybot<zeodo<T>>);
								currentState = -1;
								state = -1;
							}
							else
							{
								firstAwaiter = fchnm.jpucs<zeodo<T>>(umksq.dzjlc<T>(task, cancelSource.hrymq), false).pxrcy();
								if (!firstAwaiter.wceft)
								{
									currentState = 0;
									state = 0;
									anyAwaiter = firstAwaiter;
									builder.xnpcc<mybot<zeodo<T>>, TaskTimeoutExtensions.CancellationStateMachine<T>>(ref firstAwaiter, ref this);
									return;
								}
							}
							// Awaiting the zeodo<T> from the first await gives the wrapped task's
							// value or fault, or whatever cancelSource's task ends with.
							awaiter = fchnm.jpucs<T>(firstAwaiter.urjsf(), false).pxrcy();
							if (!awaiter.wceft)
							{
								currentState = 1;
								state = 1;
								resultAwaiter = awaiter;
								builder.xnpcc<mybot<T>, TaskTimeoutExtensions.CancellationStateMachine<T>>(ref awaiter, ref this);
								return;
							}
						}
						result = awaiter.urjsf();
					}
					finally
					{
						if (currentState < 0)
						{
							registration.Dispose();
						}
					}
				}
				catch (Exception exception)
				{
					state = -2;
					builder.SetException(exception);
					return;
				}
				state = -2;
				builder.SetResult(result);
			}

			[System.Diagnostics.DebuggerHidden]
			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}
	}
}
