/*
 * Builds a wufeu from constant values labelled Telnet; each Create call returns a new instance.
 */
using ndnmx;

namespace ndnmx
{
    static internal class TelnetProductInfo
    {

        static public wufeu Create()
        {
            return new wufeu(jvzex.mcVt, "Telnet", 9050, "R5.17", ".NET Compact Framework 3.9", gbvfc.hi);
        }
    }
}
