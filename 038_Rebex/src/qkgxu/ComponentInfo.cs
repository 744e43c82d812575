/*
 * Returns a fixed product-info record: component "Common", version 8.0.9672, targeting .NET 8.
 */
using Rebex;
namespace qkgxu
{
	internal static class ComponentInfo
	{
		public static tmcpm GetProductInfo()
		{
			return new tmcpm(llmqa.prdep, "Common", 9672, "8.0.9672", ".NET 8", azuhm.rrexk);
		}
	}
}
