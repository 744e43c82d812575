/*
 * Returns a new descriptor of fixed constants on each call, naming "Common" version 7.0.9448.
 */
namespace fxdmr
{
    internal static class ComponentInfo
    {
        public static bhxsn GetInfo()
        {
            return new bhxsn(cbefo.qasbt, "Common", 9448, "7.0.9448", ".NET 8", jafwr.uxyhk);
        }
    }
}
