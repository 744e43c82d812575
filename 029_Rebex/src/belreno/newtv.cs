/*
 * Four values from 0 to 3; dhrvq is the default.
 */
namespace belreno
{
    enum newtv
    {
        dhrvq = 0,

        tkkmw = 1,

        nsejf = 2,

        ctaoh = 3
    }
}
