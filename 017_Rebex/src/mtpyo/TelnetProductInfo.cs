/*
 * Returns a new bzkcr holding fixed Telnet product name, build and version values.
 */
namespace mtpyo;

using Rebex.TerminalEmulation;
using Rebex.Net;

internal static class TelnetProductInfo
{
	public static bzkcr Create() => new bzkcr(dzjpv.UApi, "Telnet", 9448, "7.0.9448", ".NET 9", yalih.sfwye);
}
