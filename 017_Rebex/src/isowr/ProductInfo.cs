/*
 * Builds a fixed product descriptor for Telnet, version 7.0.9448, through etunj.
 */
namespace isowr
{
	internal static class ProductInfo
	{
		public static etunj Create()
		{
			return new etunj((liooa)8192, "Telnet", 9448, "7.0.9448", ".NET 10", (aqzhr)1);
		}
	}
}
