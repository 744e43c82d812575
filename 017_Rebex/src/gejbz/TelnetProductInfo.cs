/*
 * Creates a fuoem descriptor holding the Telnet name, build 9709, version string and framework
 * label.
 */
namespace gejbz
{
	internal static class TelnetProductInfo
	{
		public static fuoem Create()
		{
			return new fuoem(rlofe.ptlml, "Telnet", 9709, "8.0.9709", ".NET 6", etmtf.forum);
		}
	}
}
