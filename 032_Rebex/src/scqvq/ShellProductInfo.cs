/*
 * Builds a new product descriptor for SshShell, build 9147, targeting .NET 8.0, on each call.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace scqvq;

internal static class ShellProductInfo
{
	public static irgey GetInfo() => new irgey((vkqby)4096, "SshShell", 9147, "7.0.9147", ".NET 8.0", (jdogp)2);
}
