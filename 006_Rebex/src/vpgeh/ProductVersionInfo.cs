/*
 * Returns hard-coded product name, build and version data, newly built each call.
 */
#pragma warning disable 1591

namespace vpgeh
{
	static class ProductVersionInfo
	{
		public static czhis GetInfo()
		{
			return new czhis((brniv)8, "FileTransfer", 9313, "7.0.9313", ".NET 5", (kquow)1);
		}
	}
}
