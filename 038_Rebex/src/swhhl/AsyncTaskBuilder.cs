/*
 * Result builder for state machines that produce an smsua. It keeps a gjtog<object> whose hrymq
 * Task returns as smsua. Start runs kzcss once on the calling thread. SetException sends
 * OperationCanceledException, and types derived from it, to efjzg and every other exception to
 * uivnz.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;

namespace swhhl
{
	[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
	[DebuggerStepThrough]
	internal struct AsyncTaskBuilder
	{
		private gjtog<object> completionSource;

		public smsua Task
		{
			get
			{
				return completionSource.hrymq;
			}
		}

		public static AsyncTaskBuilder Create()
		{
			return new AsyncTaskBuilder
			{
				completionSource = new gjtog<object>()
			};
		}

		public void SetStateMachine(lqfuh stateMachine)
		{
		}

		public void SetResult()
		{
			// The gjtog holds object and there is no result value, so null is what ejxjv receives.
			completionSource.ejxjv(null);
		}

		public void SetException(System.Exception exception)
		{
			if ((object)exception is System.OperationCanceledException)
			{
				completionSource.efjzg();
			}
			else
			{
				completionSource.uivnz(exception);
			}
		}

		[DebuggerStepThrough]
		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : lqfuh
		{
			stateMachine.kzcss();
		}
	}
}
