/*
 * Byte-backed enum with nine consecutive values from 0 to 8, with srxtg as the default zero.
 */
namespace cyveno
{
    internal enum tqanx : byte
    {
        #region Dependencies

        srxtg = 0,
        cdxwy = 1,
        jivrt = 2,
        njija = 3,
        bwnld = 4,
        jwrtd = 5,
        mqklb = 6,
        hfqab = 7,
        tclgc = 8

        #endregion
    }
}
