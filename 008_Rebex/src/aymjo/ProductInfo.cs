/*
 * Builds the kilvs descriptor for the Sftp product from fixed constant values.
 */
#pragma warning disable 1591
namespace aymjo
{
	static class ProductInfo
	{
		public static kilvs Create()
		{
			return new kilvs(gzzli.Sftp, "Sftp", 8816, "7.0.8816", ".NET Framework 4.6-4.8", knejg.Standard);
		}
	}
}
