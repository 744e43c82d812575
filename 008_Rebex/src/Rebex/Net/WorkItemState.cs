/*
 * Tracks one queued operation: an ID from a process-wide counter, the sync object given at
 * construction, a settable completion flag and the task running it.
 */
using System.Threading;

using Rebex;
using Rebex.Net;
using Rebex.Threading;

namespace Rebex.Net
{
	internal class WorkItemState
	{
		private Rebex.Threading.Task m_task;
		private bool m_completed;
		private readonly object m_syncRoot;
		private int m_id;
		private static int s_id;

		public WorkItemState(object obj)
		{
			// Interlocked.Increment gives each instance a distinct ID, starting at 1, even when
			// instances are created on several threads.
			m_id = Interlocked.Increment(ref s_id);
			m_syncRoot = obj;
		}

		public int ID
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}

		public bool Completed
		{
			get
			{
				return this.m_completed;
			}
			set
			{
				this.m_completed = value;
			}
		}

		public object SyncRoot
		{
			get
			{
				return m_syncRoot;
			}
		}

		public Rebex.Threading.Task Task
		{
			get
			{
				return m_task;
			}
			set
			{
				m_task = value;
			}
		}
	}
}
