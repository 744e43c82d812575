/*
 * Four constants numbered 1 through 4.
 */
namespace wvwnv
{
    internal enum owqrn
    {
        tivsg = 1,
        zgrfz,
        liqwn,
        llryr
    }
}
