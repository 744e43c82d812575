/*
 * Holds three objects and three flags given to the constructor; the private setters are used only
 * there, so the properties keep those values for the instance's lifetime.
 */
namespace ralridex
{
    internal class cjdyw
    {
        /// <summary>
        /// Arguments map in order to voszh, haaks and zjmcz, then the flags to zxabk, ejepo and
        /// zllbc; null arguments are stored as given.
        /// </summary>
        public cjdyw(aerbx first, bjbaa second, pzrcf third, bool firstFlag, bool secondFlag, bool thirdFlag)
        {
            voszh = first;
            haaks = second;
            zjmcz = third;
            zxabk = firstFlag;
            ejepo = secondFlag;
            zllbc = thirdFlag;
        }

        public aerbx voszh { get; private set; }

        public bjbaa haaks { get; private set; }

        public pzrcf zjmcz { get; private set; }

        public bool zxabk { get; private set; }

        public bool ejepo { get; private set; }

        public bool zllbc { get; private set; }
    }
}
