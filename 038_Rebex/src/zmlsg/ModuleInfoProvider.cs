/*
 * Each call builds a new rrcqw from fixed values, including "Common", 9663 and "8.0.9663".
 */
namespace zmlsg
{
	internal static class ModuleInfoProvider
	{
		public static rrcqw GetModuleInfo()
		{
			return new rrcqw(ccqlt.ttmgy, "Common", 9663, "8.0.9663", ".NET 10", ophxq.yqlxj);
		}
	}
}
