/*
 * Three byte values numbered from zero; the default is xylhw.
 */
namespace xaaom
{
    internal enum wnfqa : byte
    {
        xylhw = 0,
        tbvfn = 1,
        ujzhh = 2
    }
}
