/*
 * Builder for state machines that have no result task. Create captures the SynchronizationContext
 * that is current at that moment. Start runs kzcss once on the caller's thread, and SetResult does
 * nothing.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Threading;

namespace swhhl
{
	[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
	[DebuggerStepThrough]
	internal struct AsyncVoidBuilder
	{
		private System.Threading.SynchronizationContext synchronizationContext;

		public static AsyncVoidBuilder Create()
		{
			return new AsyncVoidBuilder
			{
				synchronizationContext = System.Threading.SynchronizationContext.Current
			};
		}

		public void SetStateMachine(lqfuh stateMachine)
		{
		}

		public void SetResult()
		{
		}

		/// <summary>
		/// With a captured context, the exception is posted to lvwox.vrmmz on that context. With no
		/// context, it is thrown from SetException on the calling thread.
		/// </summary>
		public void SetException(System.Exception exception)
		{
			if (synchronizationContext != null)
			{
				synchronizationContext.Post(state => lvwox.vrmmz(exception), null);
				return;
			}
			throw exception;
		}

		[DebuggerStepThrough]
		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : lqfuh
		{
			stateMachine.kzcss();
		}
	}
}
