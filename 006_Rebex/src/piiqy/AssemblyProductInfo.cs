/*
 * Builds a new gebfo from fixed product name, version and platform strings on each call.
 */
using piiqy;

namespace piiqy
{
	internal static class AssemblyProductInfo
	{
		public static gebfo GetProductInfo()
		{
			return new gebfo(fxaqv.nsxkz, "FileTransfer", 9391, "7.0.9391", ".NET Standard 2.0", ltabb.ksvlu);
		}
	}
}
