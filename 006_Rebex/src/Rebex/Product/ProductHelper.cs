using Rebex;

/**
 * This is a helper class that generates SDK context for internal use.
 */
namespace Rebex.Product
{
	internal static class ProductHelper
	{
		/// <summary>
		/// Returns a new context each call; build 9561 matches version 7.0.9561.
		/// </summary>
		public static Rebex.SdkContext GetContext()
		{
            return new Rebex.SdkContext(Rebex.SdkProduct.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET 6", Rebex.SdkFlags.None);
		}
	}
}
