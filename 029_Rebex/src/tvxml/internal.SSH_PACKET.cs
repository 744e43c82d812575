/*
 * Holds byte codes, the 'query' name, size constants and a lazy string in gkeoa, plus xsjia.oohhz,
 * which groups four pisht statuses.
 */
using System;

namespace tvxml
{
	internal static class gkeoa
	{
		public const byte kvirt = 5;
		public const byte iwqtw = 6;

		public const byte bllpl = 11;
		public const byte nzyko = 12;
		public const byte dkkyk = 13;
		public const byte azzpg = 14;

		public const byte nicrl = 18;
		public const byte rqtcz = 19;

		public const byte loabr = 22;
		public const byte zkqcq = 23;

		public const byte wkfog = 27;
		public const byte wkulj = 28;

		public const string kjbzz = "query";

		public const int plugj = 1;
		public const int urhcr = 4;
		public const int oqamu = 4;
		public const int fyyvv = 65540;

		public static System.Lazy<string> jzhyu = mypeg.gyocp.mgfvq;
	}

	internal static class xsjia
	{
		public static bool oohhz(this pisht status)
		{
			// True for exactly these four statuses and false for every other value.
			return (status == pisht.xqozu
				|| status == pisht.zlmyj
				|| status == pisht.xuzit
				|| status == pisht.mwhvv);
		}
	}
}
