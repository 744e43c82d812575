/*
 * Builds a new vvguu from fixed product values on every call.
 */
namespace rfovq
{
	internal static class ProductInfo
	{
		public static vvguu Create()
		{
			return new vvguu(zxkwy.zbrjk, "Tls", 9561, "7.0.9561", ".NET Framework 4.0-4.8", diwae.fysco);
		}
	}
}
