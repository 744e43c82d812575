/*
 * Returns a fixed wtxxl descriptor naming Telnet, version 7.0.8943, on .NET 5.0.
 */
namespace pwpwv
{
    internal static class AssemblyProductInfo
    {
        public static wtxxl Create()
        {
            return new wtxxl((uslxd)8192, "Telnet", 8943, "7.0.8943", ".NET 5.0", (nkmyi)1);
        }
    }
}
