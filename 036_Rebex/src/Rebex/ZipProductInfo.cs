/*
 * Builds an IK record carrying the Zip product's name and release values.
 */
using Rebex.IO;
using Rebex.IO.Compression;


namespace Rebex {
	internal static class ZipProductInfo {

		public static IK GetInfo() {
			return new IK(SK.Production, "Zip", 6508, "2017 R6", ".NET 4.0-4.7", TK.None);
		}
	}

}
