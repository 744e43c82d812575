/*
 * Page view holding an offset and an origin. The public EwsIndexOrigin is converted through
 * ArgumentConverter.ToIndexOrigin, which throws for anything but Beginning or End, and dnhfn
 * copies both values into a new request object.
 */
using Rebex.Net;

namespace gnyis
{
	/// <summary>
	/// Represents physical paging in a search folder.
	/// </summary>
	internal class PhysicalPageView
		: EwsPageView
	{
		private int offset;
		private ialaf origin;

		internal PhysicalPageView(PhysicalPageView source, int maxResultSize)
			: base(maxResultSize)
		{
			this.offset = source.offset;
			this.origin = source.origin;
		}

		public PhysicalPageView(int offset, int maxResultSize, EwsIndexOrigin indexOrigin)
			: base(maxResultSize)
		{
			this.offset = offset;
			this.origin = ArgumentConverter.ToIndexOrigin(indexOrigin);
		}

		internal override kxton dnhfn()
		{
			return new rhmbg { szbag = this.origin, rdjub = this.offset };
		}
	}
}
