/*
 * Builds a new ajvfy holding fixed Tls product values on each call.
 */
namespace rasnc
{
	using rasnc;


	internal static class TlsProductInfo
	{
		public static ajvfy GetInfo()
		{
			return new ajvfy((knvzz)33554432, "Tls", 9119, "7.0.9119", ".NET 5.0", (qkpen)1);
		}
	}
}
