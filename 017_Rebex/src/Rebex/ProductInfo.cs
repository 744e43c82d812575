/*
 * Builds a new Telnet terminal product description on every call.
 */
namespace Rebex
{
	internal static class ProductInfo
	{
		public static ProductInformation Get()
		{
			return new ProductInformation(ProductFamily.Terminal, "Telnet", 9820, "8.0.9820", ".NET Compact Framework 3.5", Platform.EvaluationLicense);
		}
	}
}
