/*
 * Returns a new rjxqj describing the Telnet product, build 7.0.9561, targeting .NET 8.
 */
namespace bbxbl
{
    internal static class bqfiu
    {
        public static rjxqj jysps()
        {
            return new rjxqj(iqerg.Telnet, "Telnet", 9561, "7.0.9561", ".NET 8", xoatk.NetCore);
        }
    }
}
