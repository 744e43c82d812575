/*
 * Returns a new jmlce built from fixed Telnet identification values on each call.
 */
namespace qbmws
{
    static class rmulj
    {
        public static jmlce vuwgp()
        {
            return new jmlce(odnse.Telnet, "Telnet", 9673, "8.0.9673", ".NET Framework 4.0-4.8", xcqzz.Professional);
        }
    }
}
