using System.Security.Cryptography;

namespace aodgs
{
	/// <summary>
	/// Common information for all components of this product.
	/// </summary>
	internal static class ProductInfo
	{
		/// <summary>
		/// Returns common information.
		/// </summary>
		public static bhqyq GetInfo()
		{
			// Build number and full version are separate literals, so a version change must update
			// both to stay consistent.
			return new bhqyq(
				nzfzi.hhxhm,
				"Telnet",	// protocol
				9209,		// build number
				"7.0.9209",	// full version
				".NET 5",	// platform
				tuwlq.vdsau
			);
		}
	}
}
