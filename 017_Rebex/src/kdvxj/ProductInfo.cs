/*
 * Returns a fixed nmpqz descriptor for Telnet, marked kvoti.Evaluation.
 */
namespace kdvxj
{
	internal static class ProductInfo
	{
		public static nmpqz GetProductInfo()
		{
			return new nmpqz(byjcd.Telnet, "Telnet", 9048, "7.0.9048", ".NET Standard 2.0", kvoti.Evaluation);
		}
	}
}
