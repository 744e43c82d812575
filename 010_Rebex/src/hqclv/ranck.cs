/*
 * Returns a new tmanq built from fixed constant arguments.
 */
using System.Security;

namespace hqclv
{
	internal static class ranck
	{
		public static tmanq ezhyr()
		{
			return new tmanq(ebfgv.xviip, "FileSystem", 7579, "2020 R4", ".NET 4.0-4.8", tmsyh.yzxwy);
		}
	}
}
