/*
 * Creates a new Telnet product-information record each time it is called.
 */
namespace Rebex.TelnetInternal {
    internal static class TelnetProductInfo
    {
        public static pipya GetInfo() => new(mhpes.Telnet, "Telnet", 9561, "7.0.9561", ".NET 9", jpzkm.Default);
    }
}
