/*
 * Supplies fixed product details for the Time component, building a new zukxd on every call.
 */
namespace tvlvc
{
    static class TimeProductInfo
    {
        public static zukxd Get()
        {
            // The number 9673 repeats as the final part of the version string that follows it.
            return new zukxd(
                (hvuql)65536, 
                "Time", 
                9673, 
                "8.0.9673", 
                ".NET Compact Framework 3.5",
                (yedyh)1);
        }
    }
}
