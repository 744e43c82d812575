/*
 * Holds one static flag that its static constructor sets to true.
 */
namespace beldadex
{
	internal static class vrxzl
	{
		public static readonly bool zdfmm;

		static vrxzl()
		{
			vrxzl.zdfmm = true;
		}
	}
}
