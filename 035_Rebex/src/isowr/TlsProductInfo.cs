/*
 * Builds a new product descriptor on each call for "Tls", build 9448, version "7.0.9448".
 */
namespace isowr
{
	internal static class TlsProductInfo
	{
		public static etunj GetProductInfo()
		{
			return new etunj(liooa.mjbjs, "Tls", 9448, "7.0.9448", ".NET 10", aqzhr.pyrgo);
		}
	}
}
