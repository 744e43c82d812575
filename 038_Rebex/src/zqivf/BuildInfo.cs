/*
 * Each Create call returns a new iecut built from constant values.
 */
namespace zqivf
{
	static class BuildInfo
	{
		public static iecut Create()
		{
			var info = new iecut(lmpiu.tursb, "Common", 9440, "8.0.9440", ".NET 8", pavhc.dmopx);
			return info;
		}
	}
}
