/*
 * Tracks one outstanding request until it finishes. SetResult stores the packet's values and marks
 * the request done, while SetCompleted marks it done and leaves Result null. IsCompleted reads the
 * flag under the same lock both setters use.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace wvwnv
{
	internal class SshPendingRequest
	{
		private readonly object syncRoot;
		private readonly pevxl kind;
		private readonly jtbsq mode;
		private bool completed;
		/// <summary>
		/// Null until SetResult runs; Kind and Mode are fixed at construction.
		/// </summary>
		private object[] result;

		public bool IsCompleted
		{
			get
			{
				lock (syncRoot)
				{
					return completed;
				}
			}
		}

		public object[] Result
		{
			get { return this.result; }
		}

		public pevxl Kind
		{
			get { return this.kind; }
		}

		public jtbsq Mode
		{
			get { return this.mode; }
		}

		public SshPendingRequest(pevxl kind, jtbsq mode)
		{
			this.syncRoot = new object();
			this.kind = kind;
			this.mode = mode;
		}

		public void SetResult(mirch pkt)
		{
			lock (syncRoot)
			{
				this.result = pkt.wyvnv;
				this.completed = true;
			}
		}

		public void SetCompleted()
		{
			lock (syncRoot)
			{
				this.completed = true;
			}
		}
	}
}
