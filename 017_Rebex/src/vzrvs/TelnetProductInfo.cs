/*
 * Creates a new object carrying the Telnet name, version strings and framework label.
 */
using Rebex;

namespace vzrvs;

internal static class TelnetProductInfo
{
	public static fzqmu Create()
	{
		return new fzqmu((jkiuz)8192, "Telnet", 9797, "8.0.9797", ".NET Standard 2.0", (yzmtq)1);
	}
}
