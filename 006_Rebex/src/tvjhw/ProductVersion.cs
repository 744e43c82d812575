/*
 * Builds a new ayqdi on every call from fixed product name, build and version values.
 */
namespace tvjhw
{
	internal static class ProductVersion
	{
		public static ayqdi GetInfo()
		{
			return new ayqdi((lmfms)8, "FileTransfer", 9048, "7.0.9048", ".NET 5.0", (zvdhp)1);
		}
	}
}
