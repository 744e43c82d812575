/*
 * Each call returns a new ProductInfo holding the same constant FileTransfer trial build details.
 */
namespace BuildDetails
{
	internal static class GeneratedKey
	{
		public static ProductInfo Create()
		{
			return new ProductInfo(Products.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET Framework 3.5 SP1", ProductBuildType.Trial);
		}
	}
}
