/*
 * Create builds a new bhxsn on each call from the same fixed literal values.
 */
namespace fxdmr
{
	/// <summary>
	/// Default values.
	/// </summary>
	internal static class BuildDefaults
	{ 
		public static bhxsn Create()
		{
			return new bhxsn(cbefo.rszvc,
				"Telnet",
				9448,
				"7.0.9448",
				".NET 8",
				(jafwr)1
				);
		}
	}
}
