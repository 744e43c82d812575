/*
 * Describes a page of results by an offset counted from a chosen origin and turns it into the
 * qfdqm object that tefgs returns.
 */
using Rebex.Net;

namespace alvodor
{
	internal class IndexedPageView : EwsPageView
	{
		private int offset;
		private npuoz basePoint;

		internal IndexedPageView(IndexedPageView copy, int maxEntriesReturned) : base(maxEntriesReturned)
		{
			offset = copy.offset;
			basePoint = copy.basePoint;
		}

		public IndexedPageView(int offset, int maxEntriesReturned, EwsIndexOrigin indexOrigin) : base(maxEntriesReturned)
		{
			this.offset = offset;
			// The origin is converted here, so an invalid origin throws when the view is
			// constructed rather than when the page is requested.
			basePoint = EwsEnumConverter.ToIndexBasePoint(indexOrigin);
		}

		internal override otcre tefgs()
		{
			return new qfdqm()
			{
				vncsb = basePoint,
				yciks = offset
			};
		}
	}
}
