/*
 * Builds the product descriptor from fixed values.
 */
namespace oflwg;

using Rebex;

internal static class ProductInfo
{
	public static ppckq Create()
	{
		return new ppckq(ftjgx.hygqwan, "Security", 9272, "R5.18", ".NET Compact Framework 3.9", ryivn.ckrjig);
	}
}
