/*
 * Contract that accepts, returns or transforms an hhnbh, plus ykqbm and kxvum.
 */
using System;

namespace aymjo
{
    internal interface waxvl
    {
        void ykqbm();

        void buoaw(hhnbh p0);
        void hnplu(hhnbh p0);
        hhnbh olfsk();

        void vdvqq(Func<hhnbh, hhnbh> p0);

        oieff kxvum();
    }
}
