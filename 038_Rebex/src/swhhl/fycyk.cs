/*
 * Awaiter and configured-awaitable structs for CompatTask and CompatTask<TResult>. IsCompleted
 * reports whether the task is final. hxkza registers the continuation through
 * CompatTaskAwaitHelper.OnCompleted with the stored context choice. GetResult hands the task to
 * fchnm.ykkcp or fchnm.mgksx. The configured awaitables hold an awaiter and forward each call to
 * it.
 */
using swhhl;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
namespace swhhl
{
	[DebuggerStepThrough]
	[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
	internal struct CompatTaskAwaiter : kkljv
	{
		/// <summary>
		/// Set once in the constructor after a null check, so the awaiter keeps referring to the
		/// same task.
		/// </summary>
		private readonly CompatTask task;
		/// <summary>
		/// When false, OnCompleted ignores SynchronizationContext.Current and runs the continuation
		/// on the thread that calls the callback.
		/// </summary>
		private readonly bool continueOnCapturedContext;
		internal CompatTaskAwaiter(CompatTask task, bool continueOnCapturedContext)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			this.task = task;
			this.continueOnCapturedContext = continueOnCapturedContext;
		}
		public bool IsCompleted
		{
			get
			{
				return task.IsCompleted;
			}
		}
		public void hxkza(gjscr continuation)
		{
			CompatTaskAwaitHelper.OnCompleted(task, continuation, continueOnCapturedContext);
		}
		public void GetResult()
		{
			fchnm.ykkcp(task);
		}
	}
	[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
	internal struct CompatTaskAwaiter<TResult> : kkljv
	{
		private readonly CompatTask<TResult> task;
		private readonly bool continueOnCapturedContext;
		internal CompatTaskAwaiter(CompatTask<TResult> task, bool continueOnCapturedContext)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			this.task = task;
			this.continueOnCapturedContext = continueOnCapturedContext;
		}
		public bool IsCompleted
		{
			get
			{
				return task.IsCompleted;
			}
		}
		public void hxkza(gjscr continuation)
		{
			CompatTaskAwaitHelper.OnCompleted(task, continuation, continueOnCapturedContext);
		}
		public TResult GetResult()
		{
			return fchnm.mgksx<TResult>(task);
		}
	}
	internal struct ConfiguredCompatTaskAwaitable : kkljv
	{
		private CompatTaskAwaiter awaiter;
		internal ConfiguredCompatTaskAwaitable(CompatTask task, bool continueOnCapturedContext)
		{
			awaiter = new CompatTaskAwaiter(task, continueOnCapturedContext);
		}
		/// <summary>
		/// Returns a copy of itself, so the awaitable also acts as its own awaiter and forwards to
		/// the inner awaiter.
		/// </summary>
		public ConfiguredCompatTaskAwaitable GetAwaiter()
		{
			return this;
		}
		public bool IsCompleted
		{
			get
			{
				return awaiter.IsCompleted;
			}
		}
		public void hxkza(gjscr continuation)
		{
			awaiter.hxkza(continuation);
		}
		public void GetResult()
		{
			awaiter.GetResult();
		}
	}
	internal struct ConfiguredCompatTaskAwaitable<TResult> : kkljv
	{
		private CompatTaskAwaiter<TResult> awaiter;
		internal ConfiguredCompatTaskAwaitable(CompatTask<TResult> task, bool continueOnCapturedContext)
		{
			awaiter = new CompatTaskAwaiter<TResult>(task, continueOnCapturedContext);
		}
		/// <summary>
		/// Same pattern as the non-generic form: the copy returned is the awaiter, and GetResult
		/// passes on the task's value.
		/// </summary>
		public ConfiguredCompatTaskAwaitable<TResult> GetAwaiter()
		{
			return this;
		}
		public bool IsCompleted
		{
			get
			{
				return awaiter.IsCompleted;
			}
		}
		public void hxkza(gjscr continuation)
		{
			awaiter.hxkza(continuation);
		}
		public TResult GetResult()
		{
			return awaiter.GetResult();
		}
	}
}
