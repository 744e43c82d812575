/*
 * Holds the per-operation state: an id, a cancel flag, the current task and an object passed in by
 * the caller. Each new instance takes the next value of a shared static counter, incremented with
 * Interlocked, so instances created concurrently still get distinct ids, although the Id setter
 * can later overwrite it.
 */
using System.Threading;
using Rebex;
using Rebex.Threading;

namespace Rebex.Net
{
	internal class ScpOperationContext
	{
		public ScpOperationContext(object autoResetObject)
		{
			this.id = Interlocked.Increment(ref ScpOperationContext.lastId);
			this.autoResetObject = autoResetObject;
		}

		public int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public bool CancelRequested
		{
			get
			{
				return this.cancelRequested;
			}
			set
			{
				this.cancelRequested = value;
			}
		}

		public object AutoResetObject
		{
			get
			{
				return this.autoResetObject;
			}
		}

		public YieldTask CurrentTask
		{
			get
			{
				return this.currentTask;
			}
			set
			{
				this.currentTask = value;
			}
		}

		private YieldTask currentTask;

		private bool cancelRequested;

		private readonly object autoResetObject;

		private int id;

		private static int lastId;
	}
}
