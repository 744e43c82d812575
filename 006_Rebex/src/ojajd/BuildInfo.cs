/*
 * Returns a new gkoim from fixed product, version and platform constants.
 */
#nullable enable

namespace ojajd
{
	internal static class BuildInfo
	{
		public static gkoim GetProductInfo()
		{
			return new gkoim(jrqnm.FileTransfer, "FileTransfer", 9448, "7.0.9448", ".NET 5", tmamv.IL);
		}
	}
}
