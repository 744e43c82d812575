/*
 * Search request over ielem scopes; the constructor presets ResultType to jqnww.tavkx.
 */
namespace ioqcn
{
	internal class SearchRequestType : pyhvi
	{
		public ielem[] Scopes;

		public string Query;

		public bool Deduplication;

		public jqnww ResultType;

		public iljqf Sort;

		public bool PreviewOnly;

		public SearchRequestType()
		{
			ResultType = jqnww.tavkx;
		}
	}
}
