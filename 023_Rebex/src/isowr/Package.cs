/*
 * Abstract base that passes owner and source to rqkgb; subclasses must supply their content.
 */
namespace isowr
{
	internal abstract class Package : rqkgb
	{
		public abstract uaggm GetContent();

		public Package(htudu owner, ieizg source) : base(owner, source)
		{
		}
	}
}
