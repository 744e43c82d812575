/*
 * Returns a new lsufo holding the name "Telnet", build 9391, version "7.0.9391" and the ".NET
 * Standard 2.1" target.
 */
namespace igshx
{
    internal static class TelnetProductInfo
    {
        public static lsufo GetProductInfo()
        {
            return new lsufo((eefnc)8192, "Telnet", 9391, "7.0.9391", ".NET Standard 2.1", (qvrns)1);
        }
    }
}
