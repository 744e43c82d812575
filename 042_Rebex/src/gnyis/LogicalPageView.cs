/*
 * Page view holding a page number and a page size, which dnhfn copies into a new request object;
 * the copy constructor keeps both values but takes a new maximum result size.
 */
using Rebex.Net;

namespace gnyis
{
	/// <summary>
	/// Represents logical paging in a search folder.
	/// </summary>
	internal class LogicalPageView : EwsPageView
	{
		private int page;
		private int pageSize;

		internal LogicalPageView(LogicalPageView source, int maxResultSize)
			: base(maxResultSize)
		{
			this.page = source.page;
			this.pageSize = source.pageSize;
		}

		public LogicalPageView(int page, int pageSize, int maxResultSize)
			: base(maxResultSize)
		{
			this.page = page;
			this.pageSize = pageSize;
		}

		internal override kxton dnhfn()
		{
			return new cgmas { kcklz = this.page, wlepf = this.pageSize };
		}
	}
}
