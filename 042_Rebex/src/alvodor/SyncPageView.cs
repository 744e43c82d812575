/*
 * Describes a synchronization page by a change limit and a scope, both passed through as ints, and
 * builds the fmlzo object that tefgs returns.
 */
using Rebex.Net;

namespace alvodor
{
	internal class SyncPageView : EwsPageView
	{
		private int maxChangesReturned;
		private int syncScope;

		/// <summary>
		/// Keeps the limit and scope of the copied view but takes a new entry count.
		/// </summary>
		internal SyncPageView(SyncPageView copy, int maxEntriesReturned) : base(maxEntriesReturned)
		{
			maxChangesReturned = copy.maxChangesReturned;
			syncScope = copy.syncScope;
		}

		public SyncPageView(int maxChangesReturned, int syncScope, int maxEntriesReturned) : base(maxEntriesReturned)
		{
			this.maxChangesReturned = maxChangesReturned;
			this.syncScope = syncScope;
		}

		internal override otcre tefgs()
		{
			return new fmlzo()
			{
				beirh = maxChangesReturned,
				rukuz = syncScope
			};
		}
	}
}
