/*
 * Builds a new rmeoy from fixed constant arguments on every call.
 */
namespace Rebex {
	using System.Security.Cryptography;

	internal static class ProductInfo {
		public static rmeoy GetProductInfo() {
			return new rmeoy(jsufu.CompactFramework, "Time", 9797, "8.0.9797", @".NET Compact Framework 3.9", ekssv.Compressed);
		}
	}
}
