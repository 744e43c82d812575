/*
 * Builds a fixed bjcfu record from constant values.
 */
namespace swhhl
{
	internal static class xusnl
	{
		public static bjcfu chvvp()
		{
			// Each call returns a new instance; nothing is cached.
			return new bjcfu
			(
				rhoxj.ywueq,
				"Common",
				9820,
				"8.0.9820",
				".NET Framework 2.0-3.5",
				masor.vuato
			);
		}
	}
}
