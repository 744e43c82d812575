/*
 * Builds a fixed metadata record naming the Telnet library, its version, target framework and
 * edition.
 */
namespace hpeju
{
    internal static class LibraryInfo
    {
        /// <summary>
        /// Returns library metadata.
        /// </summary>
        public static jxtxq GetInfo()
        {
            return new jxtxq(ukotx.Telnet, "Telnet", 9673, "8.0.9673", ".NET Framework 4.6-4.8", agtpq.Professional);
        }
    }
}
