/*
 * Each bityl call builds a new kumwq from fixed constant values.
 */
namespace tjfzh
{
	internal static class nirkw
	{
		public static kumwq bityl()
		{
			return new kumwq(jvixy.Telnet, "Telnet", 9820, "8.0.9820", ".NET 9", xlqey.NetCore);
		}
	}
}
