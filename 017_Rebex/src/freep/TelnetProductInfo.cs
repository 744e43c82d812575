/*
 * Returns fixed metadata for the Telnet product: build 9797, version "8.0.9797" and its target
 * framework.
 */
namespace freep
{
    internal static class TelnetProductInfo
    {
        public static vvlxg GetAssemblyInfo()
        {
            return new vvlxg(ulkjk.dwglm, "Telnet", 9797, "8.0.9797", ".NET Framework 3.5 SP1", synxw.fcayc);
        }
    }
}
