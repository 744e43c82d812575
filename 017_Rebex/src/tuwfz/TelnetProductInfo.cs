/*
 * Builds a new huzjg on every call from fixed Telnet identification values, so nothing is cached
 * or shared between callers.
 */
namespace tuwfz {
    using System.Runtime.CompilerServices;
    
    
    internal static class TelnetProductInfo {
        
        public static huzjg GetProductInfo() {
            return new huzjg(iqyya.Telnet, "Telnet", 9209, "7.0.9209", ".NET Framework 4.6-4.8", dbiyy.None);
        }
    }
}
