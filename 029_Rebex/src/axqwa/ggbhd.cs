/*
 * Extension methods that test single flags of a wpmle value.
 */
using Rebex.Net;

namespace axqwa
{
    internal static class ggbhd
    {
        public static bool kebrx(this wpmle value)
        {
            return hasFlag(value, wpmle.ybbco);
        }
    
        public static bool kjzvh(this wpmle value)
        {
            return hasFlag(value, wpmle.aaafd);
        }

        public static bool ahqxq(this wpmle value)
        {
            return hasFlag(value, wpmle.uaexe);
        }

        private static bool hasFlag(wpmle value, wpmle flag)
        {
            // The result is true when any bit of flag is set in value, so a flag made of several
            // bits counts as present if even one of them matches.
            return (value & flag) != 0;
        }
    }
}
