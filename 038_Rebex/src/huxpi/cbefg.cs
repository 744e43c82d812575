/*
 * Three-value enum numbered 0 to 2, so jipnk is its default.
 */
namespace huxpi
{
    internal enum cbefg
    {
        jipnk = 0,
        crmso = 1,
        tcgqc = 2,
    }
}
