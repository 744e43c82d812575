/*
 * Builds a fixed jkltc value naming Telnet, build 9820, version 8.0.9820 and .NET Standard 2.0.
 */
namespace gzhob
{
	internal static class ProductInfo
	{
		public static jkltc Create()
		{
			return new jkltc((udjxw) 8192, "Telnet", 9820, "8.0.9820", ".NET Standard 2.0", (budfo) 1);
		}
	}
}
