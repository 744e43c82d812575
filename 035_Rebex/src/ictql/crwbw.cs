/*
 * Builds a fixed hhqxo descriptor from constant values on each call.
 */
namespace ictql
{
	internal static class crwbw
	{
		public static hhqxo yuqmg()
		{
			hhqxo result = new hhqxo(owysb.Tls, "Tls", 9209, "7.0.9209", ".NET 6", qvjyh.Trial);
			return result;
		}
	}
}
