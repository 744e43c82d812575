/*
 * Returns a new ctspn built from hard-coded constant values on every call.
 */
namespace mcgel
{
	internal static class ProductVersionInfo
	{
		public static ctspn GetCurrentProduct()
		{
			return new ctspn(
				(equwc)8,
				"FileTransfer",
				9448,
				"7.0.9448",
				".NET Framework 3.5 SP1",
				(nohxf)1);
		}
	}
}
