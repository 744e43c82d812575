/*
 * Result builder for state machines that produce a zeodo<T>. Create makes the gjtog<T> whose hrymq
 * is returned by Task. Start runs the machine's kzcss once, on the calling thread. SetResult or
 * SetException later settles that same gjtog. A default value not made by Create has a null gjtog,
 * so Create must be used.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;

namespace swhhl
{
	[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
	[DebuggerStepThrough]
	internal struct AsyncTaskBuilder<T>
	{
		private gjtog<T> completionSource;

		public zeodo<T> Task
		{
			get
			{
				return completionSource.hrymq;
			}
		}

		public static AsyncTaskBuilder<T> Create()
		{
			return new AsyncTaskBuilder<T>
			{
				completionSource = new gjtog<T>()
			};
		}

		public void SetStateMachine(lqfuh stateMachine)
		{
		}

		public void SetResult(T result)
		{
			completionSource.ejxjv(result);
		}

		public void SetException(System.Exception exception)
		{
			// OperationCanceledException, including derived types, goes to efjzg without the
			// exception object; every other exception goes to uivnz.
			if ((object)exception is System.OperationCanceledException)
			{
				completionSource.efjzg();
			}
			else
			{
				completionSource.uivnz(exception);
			}
		}

		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : lqfuh
		{
			stateMachine.kzcss();
		}
	}
}
