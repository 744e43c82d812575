/*
 * Holds eleven public static bool fields, seven starting true and four false; none is readonly, so
 * any code can change them at run time.
 */
using System.Net.NetworkInformation;

namespace rtuin
{
	internal static class ddnjz
	{
		public static bool xipog = true;

		public static bool qzplj = true;

		public static bool qykya = false;

		public static bool qezxa = true;

		public static bool bpoei = true;

		public static bool mqlro = false;

		public static bool vbnhf = false;

		public static bool jtdox = false;

		public static bool rqheo = true;

		public static bool dlfyr = true;

		public static bool vzzge = true;
	}
}
