/*
 * Byte-sized enumeration with five values, 1 through 5.
 */
namespace wvwnv
{
    internal enum ggzfr : byte
    {
        gxhvl = 1,
        vjfgj,
        kivyo,
        qanoi,
        xjcvq
    }
}
