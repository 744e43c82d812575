/*
 * Six values 0, 1, 2, 4, 5 and 6; 3 is skipped.
 */
namespace rpolm
{
    internal enum qqkxh
    {
        wkdxk = 0,
        wklkt = 1,
        mimfg = 2,
        alpwf = 4,
        xmrnz = 5,
        nlrik = 6
    }
}
