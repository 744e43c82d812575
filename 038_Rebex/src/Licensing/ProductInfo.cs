/*
 * Returns hard-coded product details, building a new Product on every call.
 */
namespace Licensing
{
	/// <summary>
	/// Product information.
	/// </summary>
	internal static class ProductInfo
	{
		public static Product GetProduct() => new(ProductType.Common, "Common", 9709, "8.0.9709", ".NET 10", Customer.RebexMembership);
	}
}
