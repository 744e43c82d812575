/*
 * Supplies fixed product details for this component through one static method.
 */
namespace Rebex.Common;

internal static class BuildInfo
{
#pragma warning disable format
	/// <summary>
	/// Builds a new instance on every call rather than caching one.
	/// </summary>
	public static ProductInfo GetProductInfo() => new(ProductId.Common, "Common", 9448, "7.0.9448", ".NET 7", ProductEdition.Standard);
#pragma warning restore format
}
