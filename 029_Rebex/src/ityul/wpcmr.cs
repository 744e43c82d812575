/*
 * Extension methods that test whether a vywsq value has dszhg, vusvg or hgbni set.
 */
namespace ityul
{
    internal static class wpcmr
    {
        public static bool fmqtl(this vywsq p0)
        {
            return nqhwy(p0, vywsq.dszhg);
        }

        public static bool isibz(this vywsq p0)
        {
            return nqhwy(p0, vywsq.vusvg);
        }

        public static bool jugnz(this vywsq p0)
        {
            return nqhwy(p0, vywsq.hgbni);
        }

        private static bool nqhwy(vywsq p0,vywsq p1)
        {
            // True if any bit of p1 is set in p0, so a p1 with several bits also matches when only
            // some of them are set.
            return (p0 & p1) != 0;
        }
    }
}
