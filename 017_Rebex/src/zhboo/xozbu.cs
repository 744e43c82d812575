/*
 * Each call returns a new dvtdd built from fixed Telnet, version and framework values.
 */
using Rebex;

namespace zhboo
{
	internal static class xozbu
	{
		public static dvtdd synyo()
		{
			return new dvtdd(nbdbw.Telnet, "Telnet", 8865, "7.0.8865",
			".NET Framework 4.6-4.8",
			kykzh.Full);
		}
	}
}
