using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace juwep
{
	/// <summary>
	/// This class provides the static definition of client product.
	/// </summary>
	internal static class ProductDefinition
	{
		/// <summary>
		/// Returns product description.
		/// </summary>
		public static Rebex.yjnax GetProduct()
		{
			// Build number 9448 also appears as the last part of version "7.0.9448". Keep both in
			// step when either changes.
			return new Rebex.yjnax(
				(Rebex.islic)8192,
				"Telnet",
				9448,
				"7.0.9448",
				".NET Standard 2.1",
				Rebex.alsln.Utf16
			);
		}
	}
}
