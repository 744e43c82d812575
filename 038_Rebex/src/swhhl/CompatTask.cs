/*
 * Implements a small task type on IAsyncResult. It holds a body delegate, a status that only moves
 * forward through TaskStatus values, a completion event made on demand, and a list of continuation
 * tasks. Start and Schedule move a task from Created to WaitingForActivation to WaitingToRun, then
 * hand Execute to kugmg.jpokz; Execute sets Running, runs the body chosen by Kind, and ends in
 * RanToCompletion or Faulted. Every status change goes through TrySetStatus under syncRoot, and a
 * change to a final status also signals the event and schedules the waiting continuations. Wait
 * blocks on that event, then rethrows a fault or a cancellation.
 */
using swhhl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Permissions;
using System.Threading;
using System.Threading.Tasks;
namespace swhhl
{
	[DebuggerStepThrough]
	internal class CompatTask : IAsyncResult
	{
		/// <summary>
		/// The constructors set at most one of these three fields, matching Kind; Execute picks the
		/// field to call by Kind.
		/// </summary>
		private gjscr action;
		private Action<object> actionWithState;
		private jfwwb<CompatTask, object> continuationAction;
		/// <summary>
		/// Created only when a continuation is added before this task is final; read and written
		/// under syncRoot.
		/// </summary>
		private List<CompatTask> continuations;
		/// <summary>
		/// Made on first request by GetWaitHandle, so a task nobody waits on never allocates an
		/// event.
		/// </summary>
		private ManualResetEvent completedEvent;
		private TaskStatus status;
		private int id;
		private ygwpe exception;
		private object asyncState;
		private TaskKind kind;
		/// <summary>
		/// Set by AddContinuation; a Continuation-kind body receives it as its first argument.
		/// </summary>
		private CompatTask antecedent;
		/// <summary>
		/// Guards status, exception, the stored result, continuations and the creation of
		/// completedEvent.
		/// </summary>
		protected readonly object syncRoot = new object();
		public CompatTask(gjscr action)
		{
			AssignId();
			InitAction(action);
		}
		public CompatTask(jfwwb<CompatTask, object> action, object state)
		{
			AssignId();
			InitContinuation(action, state);
		}
		public CompatTask(Action<object> action, object state)
		{
			AssignId();
			InitActionWithState(action, state);
		}
		internal CompatTask(TaskStatus initialStatus)
		{
			AssignId();
			// Lets a task start directly in a chosen status, such as WaitingForActivation for a
			// completion source, skipping Created.
			status = initialStatus;
		}
		internal CompatTask(object state, TaskStatus initialStatus) : this(initialStatus)
		{
			AssignId();
			AsyncState = state;
		}
		public object AsyncState
		{
			get
			{
				return asyncState;
			}
			protected set
			{
				asyncState = value;
			}
		}
		public TaskStatus Status
		{
			get
			{
				return status;
			}
		}
		public int Id
		{
			get
			{
				return id;
			}
		}
		public ygwpe Exception
		{
			get
			{
				return exception;
			}
		}
		protected TaskKind Kind
		{
			get
			{
				return kind;
			}
			set
			{
				kind = value;
			}
		}
		public bool IsCompleted
		{
			get
			{
				return IsFinal(Status);
			}
		}
		public bool IsCanceled
		{
			get
			{
				return Status == TaskStatus.Canceled;
			}
		}
		public bool IsFaulted
		{
			get
			{
				return Status == TaskStatus.Faulted;
			}
		}
		/// <summary>
		/// Precondition: status is Created. A second Start throws InvalidOperationException because
		/// WaitingForActivation is not later than the current status. TrySetStatus takes syncRoot
		/// again on the same thread, which Monitor allows.
		/// </summary>
		public void Start()
		{
			object sync = syncRoot;
			Monitor.Enter(sync);
			try
			{
				SetWaitingForActivation();
				Schedule();
			}
			finally
			{
				Monitor.Exit(sync);
			}
		}
		public CompatTask ContinueWith(Action<CompatTask> continuation)
		{
			ContinueWithClosure closure = new ContinueWithClosure()
			{
				task = this,
				continuation = continuation
			};
			if (closure.continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			// The closure captures this task so that the parameterless gjscr body can pass it to
			// the callback. The new task stays Created until AddContinuation decides when it runs.
			CompatTask task = new CompatTask(new gjscr(closure.Invoke));
			AddContinuation(task);
			return task;
		}
		public CompatTask ContinueWith(jfwwb<CompatTask, object> continuation, object state)
		{
			if (continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			// Unlike the closure overloads, this builds a Continuation-kind task, so Execute
			// passes Antecedent and state straight to the callback.
			CompatTask task = new CompatTask(continuation, state);
			AddContinuation(task);
			return task;
		}
		public CompatTask ContinueWith(Action<CompatTask> continuation, etynq scheduler)
		{
			if (scheduler == null)
			{
				throw new ArgumentNullException("scheduler");
			}
			return ContinueWith(continuation);
		}
		public CompatTask<TNewResult> ContinueWith<TNewResult>(kgbsq<CompatTask, TNewResult> continuation)
		{
			ContinueWithResultClosure<TNewResult> closure = new ContinueWithResultClosure<TNewResult>()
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
		public void Wait()
		{
			Wait(-1);
		}
		/// <summary>
		/// The handle is chosen under the lock but waited on outside it, so the completing thread
		/// can take the lock and Set the event; a final status means no handle and no wait. A
		/// timeout of -1 waits without limit. On timeout the method returns false without throwing.
		/// After completion it throws the stored ygwpe for Faulted, or a new ygwpe around
		/// CompatTaskCanceledException for Canceled, and returns true otherwise.
		/// </summary>
		public bool Wait(int millisecondsTimeout)
		{
			WaitHandle handle;
			object sync = syncRoot;
			Monitor.Enter(sync);
			try
			{
				handle = IsFinal(status) ? null : GetWaitHandle();
			}
			finally
			{
				Monitor.Exit(sync);
			}
			if (handle != null && !handle.WaitOne(millisecondsTimeout, false))
			{
				return false;
			}
			sync = syncRoot;
			Monitor.Enter(sync);
			try
			{
				if (exception != null)
				{
					throw exception;
				}
				if (status == TaskStatus.Canceled)
				{
					throw new ygwpe(new Exception[]
					{
						new CompatTaskCanceledException()
					});
				}
			}
			finally
			{
				Monitor.Exit(sync);
			}
			return true;
		}
		public bool Wait(TimeSpan timeout)
		{
			// Fractions of a millisecond are dropped, so 1.9 ms waits 1 ms; any value below -1 ms
			// is rejected.
			long milliseconds = (long)timeout.TotalMilliseconds;
			if (milliseconds < -1L)
			{
				throw new ArgumentOutOfRangeException("timeout");
			}
			return Wait((int)milliseconds);
		}
		/// <summary>
		/// Queues ExecuteCallback only when a body exists; the generic subclass overrides this
		/// method for its function fields.
		/// </summary>
		protected virtual void ScheduleExecution()
		{
			if (action != null || actionWithState != null || continuationAction != null)
			{
				kugmg.jpokz(ExecuteCallback, this);
			}
		}
		/// <summary>
		/// Links the continuation to this task. If this task is already final, it starts the
		/// continuation at once; otherwise it parks the continuation as WaitingForActivation in
		/// continuations. The check repeats under the lock because the task can finish in between.
		/// Without the repeat, a continuation could be added after the list was copied and would
		/// never be scheduled.
		/// </summary>
		protected void AddContinuation(CompatTask continuation)
		{
			continuation.Antecedent = this;
			if (IsFinal(status))
			{
				continuation.Start();
				return;
			}
			object sync = syncRoot;
			Monitor.Enter(sync);
			try
			{
				if (IsFinal(status))
				{
					continuation.Start();
					return;
				}
				continuation.SetWaitingForActivation();
				if (continuations == null)
				{
					continuations = new List<CompatTask>();
				}
				continuations.Add(continuation);
			}
			finally
			{
				Monitor.Exit(sync);
			}
		}
		private CompatTask Antecedent
		{
			get
			{
				return antecedent;
			}
			set
			{
				antecedent = value;
			}
		}
		/// <summary>
		/// Double-checked creation. The event starts signaled if the task is already final, so a
		/// late waiter does not block; once created, the event is only Set, never reset.
		/// </summary>
		protected WaitHandle GetWaitHandle()
		{
			if (completedEvent == null)
			{
				object sync = syncRoot;
				Monitor.Enter(sync);
				try
				{
					if (completedEvent == null)
					{
						completedEvent = new ManualResetEvent(IsFinal(status));
					}
				}
				finally
				{
					Monitor.Exit(sync);
				}
			}
			return completedEvent;
		}
		/// <summary>
		/// All status changes go through here. A change fails when newStatus is not later than the
		/// current status in TaskStatus order, or when the current status is already final. For
		/// example, Running (3) to RanToCompletion (5) passes, while Running to Running or Faulted
		/// to anything fails. On failure the method throws InvalidOperationException if
		/// throwOnFailure is set, and returns false otherwise. The setters run with the status
		/// change inside the lock; signaling and scheduling happen after the lock is released.
		/// </summary>
		protected bool TrySetStatus<TResult>(TaskStatus newStatus, jfwwb<CompatTask, TResult> resultSetter, jfwwb<CompatTask, ygwpe> exceptionSetter, ygwpe error, TResult result, bool throwOnFailure)
		{
			IEnumerable<CompatTask> pending = null;
			bool isFinal = IsFinal(newStatus);
			object sync = syncRoot;
			Monitor.Enter(sync);
			try
			{
				TaskStatus current = status;
				if (newStatus <= current || IsFinal(current))
				{
					if (throwOnFailure)
					{
						throw new InvalidOperationException(uaoox.xvlpx("Task.Status cannot change form {0} to {1}.", (object)current, (object)newStatus));
					}
					return false;
				}
				status = newStatus;
				if (resultSetter != null)
				{
					resultSetter(this, result);
				}
				if (exceptionSetter != null)
				{
					exceptionSetter(this, error);
				}
				if (isFinal && continuations != null)
				{
					// Copied under the lock. After this point AddContinuation sees a final status
					// and starts any new continuation itself.
					pending = continuations.ToArray();
				}
			}
			finally
			{
				Monitor.Exit(sync);
			}
			if (completedEvent != null & isFinal)
			{
				completedEvent.Set();
			}
			if (pending != null && yzjwh.axllr<CompatTask>(pending))
			{
				foreach (CompatTask continuation in pending)
				{
					continuation.Schedule();
				}
			}
			return true;
		}
		/// <summary>
		/// Throws if the task is already Running or final, so one Execute path runs a body at most
		/// once.
		/// </summary>
		protected void SetRunning()
		{
			TrySetStatus<xdnbv>(TaskStatus.Running, null, null, null, xdnbv.hnihb, true);
		}
		internal bool TrySetCanceled(bool throwOnFailure)
		{
			return TrySetStatus<xdnbv>(TaskStatus.Canceled, null, null, null, xdnbv.hnihb, throwOnFailure);
		}
		/// <summary>
		/// A single error is wrapped in a one-element ygwpe, so Exception and Wait expose the same
		/// wrapped form for both overloads.
		/// </summary>
		internal bool TrySetException(Exception error, bool throwOnFailure)
		{
			ygwpe aggregate = new ygwpe(new Exception[]
			{
				error
			});
			return TrySetStatus<xdnbv>(TaskStatus.Faulted, null, SetExceptionCallback, aggregate, xdnbv.hnihb, throwOnFailure);
		}
		internal bool TrySetException(IEnumerable<Exception> errors, bool throwOnFailure)
		{
			ygwpe aggregate = new ygwpe(errors);
			return TrySetStatus<xdnbv>(TaskStatus.Faulted, null, SetExceptionCallback, aggregate, xdnbv.hnihb, throwOnFailure);
		}
		internal bool TrySetRanToCompletion(bool throwOnFailure)
		{
			return TrySetStatus<xdnbv>(TaskStatus.RanToCompletion, null, null, null, xdnbv.hnihb, throwOnFailure);
		}
		WaitHandle IAsyncResult.AsyncWaitHandle
		{
			get
			{
				return GetWaitHandle();
			}
		}
		object IAsyncResult.AsyncState
		{
			get
			{
				return AsyncState;
			}
		}
		bool IAsyncResult.CompletedSynchronously
		{
			get
			{
				return false;
			}
		}
		private void InitAction(gjscr action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}
			this.action = action;
			AsyncState = null;
			Kind = TaskKind.Action;
		}
		private void InitActionWithState(Action<object> action, object state)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}
			actionWithState = action;
			AsyncState = state;
			Kind = TaskKind.ActionWithState;
		}
		private void InitContinuation(jfwwb<CompatTask, object> action, object state)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}
			continuationAction = action;
			AsyncState = state;
			Kind = TaskKind.Continuation;
		}
		/// <summary>
		/// Created (0) to WaitingForActivation (1); throws if the task has already moved past
		/// Created.
		/// </summary>
		private void SetWaitingForActivation()
		{
			TrySetStatus<xdnbv>(TaskStatus.WaitingForActivation, null, null, null, xdnbv.hnihb, true);
		}
		/// <summary>
		/// Moves to WaitingToRun, then queues the body. A parked continuation arrives here already
		/// in WaitingForActivation from AddContinuation.
		/// </summary>
		private void Schedule()
		{
			TrySetStatus<xdnbv>(TaskStatus.WaitingToRun, null, null, null, xdnbv.hnihb, true);
			ScheduleExecution();
		}
		private void AssignId()
		{
			// lastId starts at -1, so the first task gets Id 0; Interlocked keeps ids distinct
			// when tasks are made on several threads.
			id = Interlocked.Increment(ref lastId);
		}
		public static bool WaitAll(CompatTask[] tasks, int millisecondsTimeout)
		{
			return umksq.eoslm(tasks).Wait(millisecondsTimeout);
		}
		public static void WaitAll(params CompatTask[] tasks)
		{
			umksq.eoslm(tasks).Wait();
		}
		/// <summary>
		/// Returns -1 when the wait times out; otherwise it returns the position in tasks of the
		/// CompatTask held in any.Result.
		/// </summary>
		public static int WaitAny(CompatTask[] tasks, int millisecondsTimeout)
		{
			CompatTask<CompatTask> any = umksq.gdnvq(tasks);
			if (!any.Wait(millisecondsTimeout))
			{
				return -1;
			}
			return IndexOfTask(tasks, any.Result);
		}
		public static int WaitAny(params CompatTask[] tasks)
		{
			CompatTask<CompatTask> any = umksq.gdnvq(tasks);
			any.Wait();
			return IndexOfTask(tasks, any.Result);
		}
		/// <summary>
		/// Array.IndexOf compares by reference here, since CompatTask does not override Equals, and
		/// returns the first match if a task appears twice.
		/// </summary>
		private static int IndexOfTask(CompatTask[] tasks, CompatTask task)
		{
			int index = Array.IndexOf<CompatTask>(tasks, task);
			if (index < 0)
			{
				throw new InvalidOperationException("Task not found.");
			}
			return index;
		}
		/// <summary>
		/// An unmatched Kind throws inside the try and so ends the task as Faulted.
		/// TrySetRanToCompletion stays outside the try, so its own exception is not recorded as the
		/// body's fault.
		/// </summary>
		private static void Execute(object state)
		{
			CompatTask task = state as CompatTask;
			task.SetRunning();
			try
			{
				switch (task.Kind)
				{
				case TaskKind.Action:
					task.action();
					break;
				case TaskKind.ActionWithState:
					task.actionWithState(task.AsyncState);
					break;
				case TaskKind.Continuation:
					task.continuationAction(task.Antecedent, task.AsyncState);
					break;
				default:
					throw new InvalidOperationException();
				}
			}
			catch (Exception ex)
			{
				task.TrySetException(ex, true);
				return;
			}
			task.TrySetRanToCompletion(true);
		}
		/// <summary>
		/// The final states are RanToCompletion (5), Canceled (6) and Faulted (7). Subtracting 5 as
		/// unsigned turns lower values into huge numbers: Running (3) gives 4294967294, which is
		/// over 2, so false; Faulted gives 2, so true.
		/// </summary>
		private static bool IsFinal(TaskStatus status)
		{
			if ((uint)(status - TaskStatus.RanToCompletion) <= 2u)
			{
				return true;
			}
			return false;
		}
		private static readonly jfwwb<CompatTask, ygwpe> SetExceptionCallback = new jfwwb<CompatTask, ygwpe>(delegate(CompatTask task, ygwpe error)
		{
			task.exception = error;
		});
		private static readonly WaitCallback ExecuteCallback = new WaitCallback(Execute);
		private static int lastId = -1;
		/// <summary>
		/// Set by the Init methods; Execute and ExecuteFunction branch on it.
		/// </summary>
		protected enum TaskKind
		{
			None,
			Action,
			ActionWithState,
			Continuation,
			Function,
			FunctionWithState
		}
		private sealed class ContinueWithClosure
		{
			public Action<CompatTask> continuation;
			public CompatTask task;
			internal void Invoke()
			{
				continuation(task);
			}
			public ContinueWithClosure()
			{
			}
		}
		private sealed class ContinueWithResultClosure<TNewResult>
		{
			public kgbsq<CompatTask, TNewResult> continuation;
			public CompatTask task;
			internal TNewResult Invoke()
			{
				return continuation(task);
			}
			public ContinueWithResultClosure()
			{
			}
		}
	}
}
