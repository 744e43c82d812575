/*
 * Builds a new product-description value from fixed arguments on every call.
 */
using zgsig = przdo.yanmq;
using emvyp = przdo.uotis;
using lbkdb = przdo.gmpnf;
namespace sjqkt
{
	internal static class ZipProductInfo
	{
		public static zgsig Create()
		{
			return new zgsig((emvyp)131072, "Zip", 9820, "8.0.9820", ".NET 11", (lbkdb)1);
		}
	}
}
