/*
 * Seven contiguous values from 0 to 6; the default is njhzf.
 */
namespace rpolm
{
    internal enum xfkjv
    {
        njhzf = 0,
        upnpl = 1,
        qymyi = 2,
        iizhh = 3,
        btgof = 4,
        fwgyx = 5,
        xwvgg = 6
    }
}
