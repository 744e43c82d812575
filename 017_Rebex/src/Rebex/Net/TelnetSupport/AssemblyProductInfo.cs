/*
 * Returns the Telnet component's product descriptor, rebuilt from constant values on each call.
 */
namespace Rebex.Net.TelnetSupport;

using euyfk;

internal static class AssemblyProductInfo
{
    public static osgjz GetProductInfo()
    {
        return new osgjz((vpifm)8192, "Telnet", 9709,
            "8.0.9709", ".NET 10", (sukiq)1);
    }
}
