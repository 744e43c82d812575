/*
 * Returns a new zgsig on every call, built from fixed values: emvyp 512, "Security", 9820, its
 * version string, a platform string and lbkdb 1.
 */
using Rebex.Security;
using Rebex.Security.Certificates;

namespace sjqkt
{
	internal static class SecurityProductInfo
	{
		/// <summary>
		/// Creates product information
		/// </summary>
		/// <returns>Product informations</returns>
		public static zgsig GetProductInfo()
		{
			// create product information
			zgsig productInfo = new zgsig((emvyp)512, "Security", 9820, "8.0.9820", ".NET 11",
				(lbkdb)1);


			return productInfo;
		}
	}
}
