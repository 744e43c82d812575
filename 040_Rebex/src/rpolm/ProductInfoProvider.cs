namespace rpolm
{
	/// <summary>
	/// The Graph product's descriptor, moved from rpolm/Rebex.Graph.cs (whose other classes stand on hidden-name types
	/// that stand nowhere) and built on 038's descriptor record, as 026's LibraryInfo is.
	/// </summary>
	internal static class ProductInfoProvider
	{
		public static przdo.yanmq GetProductInfo()
		{
			return new przdo.yanmq((przdo.uotis)Rebex.LibraryId.Graph, "Graph", 9820, "8.0.9820", ".NET 6", (przdo.gmpnf)1);
		}
	}
}
